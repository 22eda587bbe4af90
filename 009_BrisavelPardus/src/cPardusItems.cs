/*
 * Abstract collection of cPardusItem objects held in a Hashtable keyed by ushort Id. Subclasses
 * override Load and Save to pass a file path and header to the protected file helpers. They also
 * override Add(ushort) as the factory for the right item type. Two id arrays are built on demand
 * and cached: one unsorted and one sorted by SortOrder. Add, Delete and Clear call Flush, which
 * drops both arrays and asks each item to drop its own cached data. The display methods fill tree
 * nodes and combo boxes from the sorted ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
namespace Brisavel.Pardus
{
	[CLSCompliant( true )]
	public abstract class cPardusItems
	{
		public readonly cManager  Manager;
		/// <summary>
		/// Keys are boxed ushort ids, so lookups must also use ushort; a boxed int with the same
		/// value is a different key.
		/// </summary>
		protected Hashtable       mItems;
		/// <summary>
		/// Cached id arrays that are rebuilt on demand; null means they must be recomputed.
		/// </summary>
		private   ushort[]        mIds;
		private   ushort[]        mIdsSorted;
		//
		public cPardusItems( cManager Manager )
		{
			this.Manager    =Manager;
			this.mItems     =new Hashtable();
		}
		//
		public void  Add( TreeNode Node )
		{
			// Node must already belong to a TreeView.
			Node.TreeView.BeginUpdate();
			try
			{
				cPardusItem  vItem;
				TreeNode     vNode;
				//
				vItem                 =this.Add( GetNewId() );
				vItem.SortOrder       =(ushort) ( vItem.Id+1 );
				this.mItems.Add( vItem.Id,vItem );
				//
				vNode                 =new TreeNode( vItem.ToString() );
				vNode.Tag             =vItem;
				vNode.ImageIndex      =this.Manager.Images16[vItem.Image];
				vNode.SelectedImageIndex=vNode.ImageIndex;
				Node.Nodes.Add( vNode );
			}
			finally { Node.TreeView.EndUpdate(); }
			//
			this.Flush();
		}
		//
		public void  Add( cPardusItem Item )
		{
			// Hashtable.Add throws ArgumentException when the Id is already present, so an item
			// never quietly replaces another.
			this.mItems.Add( Item.Id,Item );
			this.Flush();
		}
		//
		public void  Clear()
		{
			this.mItems.Clear();
			this.Flush();
		}
		//
		public void  Delete( ushort Id )
		{
			this.mItems.Remove( Id );
			this.Flush();
		}
		//
		public void  Display( TreeNode Node,string[] SearchPattern,bool NoDefaults )
		{
			// Rebuilds the sorted id cache only after a Flush has cleared it.
			if ( this.mIdsSorted==null ) this.mIdsSorted=this.GetIdsSorted();
			//
			Node.TreeView.BeginUpdate();
			try
			{
				// The parent node's Tag points back to this collection. Child nodes are appended
				// without removing the existing ones.
				Node.Tag              =this;
				Node.ImageIndex       =this.Manager.Images16["mx:Folder.png"];
				Node.SelectedImageIndex=Node.ImageIndex;
				//
				foreach ( ushort  vId in this.mIdsSorted )
				{
					cPardusItem  vItem;
					TreeNode     vNode;
					//
					vItem=(cPardusItem) this.mItems[vId];
					//
					if ( NoDefaults&&vItem.Default ) continue;
					//
					if ( SearchPattern!=null )
					{
						int    vI;
						bool  vIsMatch;
						//
						vIsMatch=false;
						for ( vI=0;vI<SearchPattern.Length;vI++ )
							if ( vItem.SearchKeys.IndexOf( SearchPattern[vI] )>=0 )
							{
								vIsMatch=true;
								break;
							}
						//
						if ( !vIsMatch ) continue;
					}
					//
					vNode=Node.Nodes.Add( vItem.ToString() );
					vNode.Tag          =vItem;
					vNode.ImageIndex   =this.Manager.Images16[vItem.Image];
					vNode.SelectedImageIndex=vNode.ImageIndex;
				}//foreach
			}
			finally { Node.TreeView.EndUpdate(); }
		}
		//
		public void  Display( ComboBox Box,cPardusItem Selected,bool NoDefaults )
		{
			if ( this.mIdsSorted==null ) this.mIdsSorted=this.GetIdsSorted();
			//
			Box.BeginUpdate();
			try
			{
				cPardusItem    vItem;
				cNamedObject  vObject;
				//
				Box.Items.Clear();
				//
				foreach ( ushort  vId in this.mIdsSorted )
				{
					vItem=(cPardusItem) this.mItems[vId];
					//
					if ( NoDefaults&&vItem.Default ) continue;
					//
					vObject=new cNamedObject( vItem.ToString(),vItem );
					Box.Items.Add( vObject );
					// Selection is by reference. If Selected is absent or skipped by NoDefaults,
					// the cleared box ends with no selection.
					if ( vItem==Selected ) Box.SelectedItem=vObject;
				}//foreach
			}
			finally { Box.EndUpdate(); }
		}
		//
		public virtual void  Flush()
		{
			// Clearing both caches here keeps Ids and IdsSorted from returning arrays out of step
			// with mItems.
			this.mIds           =null;
			this.mIdsSorted     =null;
			//
			foreach ( DictionaryEntry  vEntry in this.mItems )
				((cPardusItem) vEntry.Value).Flush();
		}
		//
		public cPardusItem  GetByKey( string Key )
		{
			// Only the argument is lowercased, so a match requires the item's Key to be stored in
			// lowercase. Hashtable order decides which of several equal keys is returned, and no
			// match throws.
			Key=Key.ToLower();
			foreach ( DictionaryEntry  vEntry in this.mItems )
				if ( ((cPardusItem) vEntry.Value).Key==Key )
					return (cPardusItem) vEntry.Value;
			//
			throw new Exception( "Invalid key (Value='"+Key+"') !" );
		}
		//
		public cPardusItem  GetByName( string Name )
		{
			// Uses an exact, case-sensitive comparison; no match throws.
			foreach ( DictionaryEntry  vEntry in this.mItems )
				if ( ((cPardusItem) vEntry.Value).Name==Name )
					return (cPardusItem) vEntry.Value;
			//
			throw new Exception( "Invalid name (Value='"+Name+"') !" );
		}
		//
		public virtual void  Load()
		{
			// The base versions throw eNotImplemented; collections that read and write files
			// override them with their own file name and header.
			throw new eNotImplemented();
		}
		//
		public virtual void  Save()
		{
			throw new eNotImplemented();
		}
		//
		//
		public cPardusItem  this[ushort Id] { get { return this.Get( Id ); } }
		/// <summary>
		/// Id 0 is the default item. Like the Hashtable lookup behind it, this returns null when
		/// the id is absent.
		/// </summary>
		public cPardusItem     Default { get { return this.Get( 0 ); } }
		public ushort[]       Ids { get { if ( this.mIds==null ) this.mIds=this.GetIds(); return this.mIds; } }
		public ushort[]       IdsSorted { get { if ( this.mIdsSorted==null ) this.mIdsSorted=this.GetIdsSorted(); return this.mIdsSorted; } }
		//
		//
		protected virtual cPardusItem  Add( ushort Id )
		{
			throw new eNotImplemented();
		}
		//
		protected cPardusItem  Get( ushort Id )
		{
			return (cPardusItem) this.mItems[Id];
		}
		//
		protected ushort  GetNewId()
		{
			IDictionaryEnumerator  vEnumerator;
			ushort                       vValue;
			//
			vValue        =0;
			//
			vEnumerator   =this.mItems.GetEnumerator();
			while ( vEnumerator.MoveNext() )
				if ( (ushort) vEnumerator.Key>=vValue )
					vValue=(ushort) ( (ushort) vEnumerator.Key+1 );
			//
			return vValue;
		}
		//
		protected void  Load( string Filename,string Head )
		{
			int        vI;
			cNode      vNode;
			cPardusItem  vItem;
			//
			this.Clear();
			//
			if ( !System.IO.File.Exists( Filename ) ) return;
			//
			cNodeFile vFile=new cNodeFile( Filename );
			vFile.Load();
			if ( vFile.Data.Name!=Head ) throw new eInvalidFileType( Filename,Head,vFile.Data.Name );
			//
			for ( vI=0;vI<vFile.Data.Count;vI++ )
			{
				vNode     =vFile.Data[vI];
				// Every child of the root is read as an item, whatever its node name. Its id
				// becomes the key and Add(ushort) creates the concrete type. The earlier Clear
				// already reset the caches.
				ushort vId     =vNode["id"].ToUshort();
				//
				vItem     =this.Add( vId );
				// A duplicate id in the file makes the Hashtable.Add below throw, which leaves the
				// items read so far in place.
				vItem.Load( vNode );
				//
				mItems.Add( vItem.Id,vItem );
			}//for
			if ( cConfig.SdkDataPresort ) this.GetIdsSorted();
		}
		//
		protected void  Save( string Filename,string Head )
		{
			IDictionaryEnumerator  vEnumerator;
			cPardusItem   vItem;
			cNode          vNode;
			//
			cNodeFile vFile=new cNodeFile( Filename );
			// Written without compression or a checksum. Items go out in Hashtable order, each as
			// an "item" child with its id written before the item's own fields.
			vFile.Compression  =tFileCompression.None;
			vFile.Checksum     =tFileChecksum.None;
			vFile.Data.Name    =Head;
			//
			vEnumerator        =this.mItems.GetEnumerator();
			while ( vEnumerator.MoveNext() )
			{
				vItem          =(cPardusItem) vEnumerator.Value;
				//
				vNode          =vFile.Data.AddRoot( "item" );
				vNode.AddData( "id",vItem.Id );
				vItem.Save( vNode );
			}//while
			//
			vFile.Save();
		}
		//
		//
		//
		private ushort[]  GetIds()
		{
			ushort[]                 vValues;
			IDictionaryEnumerator  vEnumerator;
			ArrayList                vArray;
			int                      vI;
			//
			vArray     =new ArrayList();
			//
			vEnumerator=this.mItems.GetEnumerator();
			// Keys are copied in Hashtable enumeration order, which is unspecified, so Ids is not
			// sorted.
			while ( vEnumerator.MoveNext() )
				vArray.Add( vEnumerator.Key );
			//
			vValues    =new ushort[vArray.Count];
			//
			for ( vI=0;vI<vValues.Length;vI++ )
				vValues[vI]=(ushort) vArray[vI];
			//
			return vValues;
		}
		//
		private ushort[]  GetIdsSorted()
		{
			// Sorts a clone, so the cached unsorted Ids stays as it was.
			if ( this.mIds==null ) this.mIds=this.GetIds();
			//
			ushort[]   vValues=(ushort[]) this.mIds.Clone();
			//
			for ( int  vI=0;vI<vValues.Length;vI++ )
				for ( int vJ=vI;vJ<vValues.Length;vJ++ )
				{
					cPardusItem  vItem1,vItem2;
					ushort       vValue;
					//
					vItem1     =(cPardusItem) mItems[vValues[vI]];
					vItem2     =(cPardusItem) mItems[vValues[vJ]];
					//
					if ( vItem1.SortOrder>vItem2.SortOrder )
					{
						vValue      =vValues[vI];
						vValues[vI] =vValues[vJ];
						vValues[vJ] =vValue;
					}
				}//for
			//
			return vValues;
		}
	}
}
