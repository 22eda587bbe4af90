/*
 * Set of cField references kept in an ArrayList. Display shows every field from Manager.Fields, in
 * sort order, as a checkbox row. DisplayUpdate rebuilds the set from the rows that are checked.
 * Load and Save convert between the set and a list of field-id nodes, so Manager.Fields must
 * already be loaded when Load runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Brisavel.MX;
using Brisavel.MX.Data;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cBuildFields
	{
		public readonly cManager  Manager;
		//
		private ArrayList       mItems;
		//
		public cBuildFields( cManager Manager )
		{
			this.Manager=Manager;
			this.mItems=new ArrayList();
		}
		//
		public void  Clear()
		{
			this.mItems.Clear();
		}
		//
		public void  Display( ListView List )
		{
			List.BeginUpdate();
			//
			try
			{
				cField    vField;
				ListViewItem  vItem;
				int            vI;
				ushort[]      vIds;
				//
				List.Items.Clear();
				// Row images come from the shared Images16 list. Each row's Tag holds its cField
				// so that DisplayUpdate can read the field back.
				List.SmallImageList=this.Manager.Images16.Images;
				//
				vIds=this.Manager.Fields.IdsSorted;
				for ( vI=0;vI<vIds.Length;vI++ )
				{
					vField              =this.Manager.Fields[vIds[vI]];
					//
					vItem               =new ListViewItem( vField.Name );
					vItem.ImageIndex    =this.Manager.Images16[vField.Image];
					vItem.Tag           =vField;
					vItem.Checked       =false;
					// The checkbox shows current membership, which is tested by reference.
					vItem.Checked       =this.mItems.Contains(vField);
					//
					List.Items.Add( vItem );
				}//for
			}
			finally { List.EndUpdate(); }
		}
		//
		public void  DisplayUpdate( ListView List )
		{
			// Drops the old set and keeps only the checked rows, so it relies on rows built by
			// Display, whose Tags are cField objects.
			int  vI;
			//
			this.mItems.Clear();
			//
			for ( vI=0;vI<List.Items.Count;vI++ )
				if ( List.Items[vI].Checked )
					mItems.Add( List.Items[vI].Tag );
		}
		//
		//
		public bool  this[cField Field]  { get { return this.mItems.Contains( Field ); } set { this.Set( Field,value ); } }
		/// <summary>
		/// Returns a new array copy, so changing it does not change the set.
		/// </summary>
		public cField[]  Fields { get { return this.GetFields(); } }
		//
		//
		internal void  Load( cNode Node )
		{
			// Each child node's value is read as a field id and resolved through Manager.Fields.
			// Unlike Set, this makes no duplicate check.
			int  vI;
			//
			this.mItems.Clear();
			//
			for ( vI=0;vI<Node.Count;vI++ )
				this.mItems.Add( this.Manager.Fields[Node[vI].ToUshort()] );
		}
		//
		internal void  Save( cNode Node )
		{
			// Writes one "id" entry per field, in the order the fields were added.
			int  vI;
			//
			for(vI=0;vI<mItems.Count;vI++)
				Node.AddData( "id",((cField)mItems[vI]).Id );
		}
		//
		//
		private cField[]  GetFields()
		{
			cField[]   vValues;
			int         vI;
			//
			vValues    =new cField[mItems.Count];
			for(vI=0;vI<mItems.Count;vI++) vValues[vI]=(cField) mItems[vI];
			//
			return vValues;
		}
		//
		private void  Set( cField Field,bool Value )
		{
			// Adding a field already present or removing one that is absent does nothing, so this
			// path never stores a field twice.
			if(Value)
			{ if(!mItems.Contains(Field))   mItems.Add(Field); }
			else
			{ if( mItems.Contains(Field)) mItems.Remove(Field); }
		}
	}
}
