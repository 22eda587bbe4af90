/*
 * Stores each sector of a universe, keyed by a 32-bit id packed from its X and Y coordinates.
 * cUniSectors holds the sectors in a hashtable and keeps an index file that lists every sector's
 * id and update date. Each cUniSector saves its fields to its own file, whose name is built from
 * the universe key and the packed id. Loading reads the index first and then loads each listed
 * sector's file. The cached Ids array is cleared by Flush whenever the table changes, and rebuilt
 * the next time Ids is read.
 */
using System.IO;
using System.Text;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.Pardus;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Universes {
      public class cUniSector : cUniItem {
			public ushort X;
			public ushort Y;
			public readonly cUniDiplomacy Diplomacy;
			public readonly cUniFields Fields;

			public cUniSector( cUni Uni ) : base ( Uni ) {
				  Fields = new cUniFields( Uni );
			}

			#region " MIN "

			/// <summary>
			/// Reverses EncodeId: the high 16 bits become Y and the rest becomes X, so 131075 gives
			/// Y = 2 and X = 131075 - 131072 = 3.
			/// </summary>
			public static void DecodeId( uint Id, out ushort X, out ushort Y ) {
				  Y = (ushort)( Id >> 16 );
				  X = (ushort)( Id - ( Y << 16 ) );

			}
			/// <summary>
			/// Puts Y in the high 16 bits and X in the low 16 bits, so X = 3 and Y = 2 give 3 +
			/// 131072 = 131075; every pair maps to a distinct id.
			/// </summary>
			public static uint EncodeId( ushort X, ushort Y ) {
				  return ( X + ( ( (uint)Y ) << 16 ) );
			}
			public string GetFilename() {
				  return GetFilename( Uni.Public ? cConfig.UniWorkPublicPath : cConfig.UniWorkPrivatePath );
			}
			/// <summary>
			/// Produces Path + "/s_" + universe key + "_" + packed id + ".mxf", for example
			/// "/w/s_k_131075.mxf" for key k at (3,2).
			/// </summary>
			public string GetFilename( string Path ) {
				  StringBuilder SB = new StringBuilder( 128 );
				  SB.Append( Path );
				  SB.Append( "/s_" );
				  SB.Append( Uni.Universe.Key );
				  SB.Append( '_' );
				  SB.Append( EncodeId( X, Y ).ToString() );
				  SB.Append( ".mxf" );
				  return SB.ToString();
			}
			public void Load() {
				  // Sectors of the default universe are never read from or written to disk.
				  if ( Uni.Universe.Default ) return;
				  if ( Uni.Public ) Load( cConfig.UniWorkPublicPath );
				  else Load( cConfig.UniWorkPrivatePath );
			}
			public void Save() {
				  if ( Uni.Universe.Default ) return;
				  if ( Uni.Public ) Save( cConfig.UniWorkPublicPath );
				  else Save( cConfig.UniWorkPrivatePath );
			}
			public override string ToString() {
				  StringBuilder SB = new StringBuilder( 16 );
				  SB.Append( '(' );
				  SB.Append( X );
				  SB.Append( ',' );
				  SB.Append( Y );
				  SB.Append( ')' );
				  return SB.ToString();
			}

			#endregion

			#region " SET "

			public uint Id {
				  get { return EncodeId( X, Y ); }
				  set { DecodeId( value, out X, out Y ); }
			}
			/// <summary>
			/// Comes from the sector's fields, and cUniSectors.Save writes its Date into the index
			/// entry.
			/// </summary>
			public cUpdate Update {
				  get { return Fields.GetUpdate(); }
			}

			#endregion

			#region " INTERNAL "

			internal void Load( string Path ) {
				  string Filename = GetFilename( Path );
				  // When no file exists, the method returns quietly and Fields keeps whatever it
				  // already holds.
				  if ( !File.Exists( Filename ) ) return;
				  cNodeFile NodeFile = new cNodeFile( Filename );
				  NodeFile.Load();
				  cNode Node = NodeFile.Data;
				  Fields.Load( Node[ "fields" ] );
			}
			internal void Save( string Path ) {
				  cNodeFile NodeFile = new cNodeFile( GetFilename( Path ) );
				  NodeFile.Compression = tFileCompression.Block;
				  NodeFile.Checksum = tFileChecksum.None;
				  cNode Node = NodeFile.Data;
				  Node.Name = "brisavel.pardus.universes.sector";
				  Node.AddData( "x", X );
				  Node.AddData( "y", Y );
				  Fields.Save( Node.AddRoot( "fields" ) );
				  NodeFile.Save();
			}

			#endregion

      }
      public class cUniSectors : cUniItems {
			/// <summary>
			/// Caches the keys of mItems; it is null whenever the table has changed since the last
			/// read of Ids.
			/// </summary>
			private uint[] mIds;
			private System.Collections.Hashtable mItems;
			public cUniSectors( cUni Uni ) : base ( Uni ) {
				  mItems = new System.Collections.Hashtable();
			}


			#region " MIN "

			public cUniSector Add( ushort X, ushort Y ) {
				  cUniSector Sector = new cUniSector( Uni );
				  Sector.X = X;
				  Sector.Y = Y;
				  // Hashtable.Add throws if a sector with the same coordinates already exists.
				  mItems.Add( Sector.Id, Sector );
				  Flush();
				  return Sector;
			}
			public void Delete( uint Id ) {
				  // Removing an id that is not present does nothing.
				  mItems.Remove( Id );
				  Flush();
			}
			public bool Exists( uint Id ) {
				  return mItems.ContainsKey( Id );
			}
			public bool Exists( ushort X, ushort Y ) {
				  return mItems.ContainsKey( cUniSector.EncodeId( X, Y ) );
			}
			public void Flush() {
				  mIds = null;
			}

			#endregion

			#region " SET "

			public cUniSector this[ uint Id ] {
				  // Returns null for an unknown id, because the Hashtable indexer yields null for
				  // missing keys.
				  get { return (cUniSector)mItems[Id]; }
			}
			public cUniSector this[ ushort X, ushort Y ] {
				  get { return (cUniSector)mItems[cUniSector.EncodeId( X, Y )]; }
			}
			/// <summary>
			/// Filled in hashtable enumeration order, so the ids come in no particular order.
			/// </summary>
			public uint[] Ids {
				  get {
						if ( mIds == null ) RefreshIds();
						return mIds;
				  }
			}

			#endregion

			#region " INTERNAL METHODS "

			internal void Load( string Path ) {
				  // Existing sectors are discarded first, so a missing index file leaves the table
				  // empty.
				  mItems.Clear();
				  string Filename = Path + "/s_" + Uni.Universe.Key + ".mxf";
				  if ( !File.Exists( Filename ) ) return;
				  cNodeFile NodeFile = new cNodeFile( Filename );
				  NodeFile.Load();
				  int i, Count = NodeFile.Data.Count;
				  for ( i = 0; i < Count; i++ ) {
						cNode Node = NodeFile.Data[ i ];
						cUniSector Sector = new cUniSector( Uni );
						Sector.Id = Node[ "id" ].ToUint();
						Sector.Load( Path );
						mItems.Add( Sector.Id, Sector );
						// Percent progress is reported before the next item; with Count = 4 it
						// reports 0, 25, 50 and 75, and never 100 inside the loop.
						if ( Uni.OnProgress != null ) Uni.OnProgress( "", i * 100 / Count );
				  }
				  Flush();
			}
			internal void Save( string Path ) {
				  cNodeFile NodeFile = new cNodeFile( Path + "/s_" + Uni.Universe.Key + ".mxf" );
				  NodeFile.Compression = tFileCompression.Block;
				  NodeFile.Checksum = tFileChecksum.None;
				  NodeFile.Data.Value = "brisavel.pardus.universes.sectors";
				  System.Collections.IDictionaryEnumerator E = mItems.GetEnumerator();
				  while ( E.MoveNext() ) {
						cUniSector Sector = (cUniSector)E.Value;
						// Every sector writes its own file here, and then a matching index entry
						// is added below.
						Sector.Save( Path );
						cNode Node = NodeFile.Data.AddRoot( "item" );
						Node.AddData( "id", Sector.Id );
						Node.AddData( "update", Sector.Update.Date );
				  }
				  NodeFile.Save();
			}

			#endregion

			#region " PRIVATE METHODS "

			private void RefreshIds() {
				  mIds = new uint[ mItems.Count ];
				  System.Collections.IDictionaryEnumerator E = mItems.GetEnumerator();
				  int i = 0;
				  while ( E.MoveNext() )
						mIds[ i++ ] = (uint)E.Key;
			}

			#endregion

      }
}
