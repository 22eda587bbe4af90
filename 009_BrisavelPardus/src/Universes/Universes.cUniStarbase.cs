/*
 * Keeps a starbase's name, type and worker count, and reads and writes them to a data node after
 * the base object's own data.
 */
using System;
using Brisavel;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Universes {
      public class cUniStarbase : cUniObject {
			public string Name;
			public cStarbase Type;
			public uint Workers;

			public cUniStarbase( cUni Uni ) : base ( Uni ) {
				  Name = "";
				  Type = Manager.Starbases.Default;
			}

			internal override void Load( cNode Node ) {
				  base.Load( Node );
				  Name = Node[ "name" ].ToString();
				  // The type is looked up in the manager's starbase table by the stored ushort id.
				  Type = Manager.Starbases[ Node[ "type" ].ToUshort() ];
				  // Older or zero-worker nodes have no "workers" entry, so Workers keeps its
				  // current value, which is 0 for a new object.
				  if ( Node.Exists( "workers" ) )
						Workers = Node[ "workers" ].ToUint();
			}
			internal override void Save( cNode Node ) {
				  base.Save( Node );
				  Node.AddData( "name", Name );
				  Node.AddData( "type", Type.Id );
				  if ( Workers > 0 )
						Node.AddData( "workers", Workers );
			}
      }
}
