/*
 * Collection of cArmor items kept in Armors.mxf under cConfig.SdkDataPath. Loading, saving and id
 * bookkeeping come from cPardusItems, and Add(ushort) supplies the cArmor instances. Its own
 * Display fills an equipment combo box filtered by faction. An extra indexer finds an armor by
 * category and strength.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Brisavel.MX;
using Brisavel.MX.Data;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cArmors : cPardusItems
	{
		public cArmors( cManager Manager ) : base( Manager )
		{
		}
		//
		public void  Display( ComboBox Box,cEquipment Equipment,cFaction Faction )
		{
			this.Display( Box,Equipment,Faction,false );
		}
		//
		public void  Display( ComboBox Box,cEquipment Equipment,cFaction Faction,bool DisplayNone )
		{
			cEquipment   vEquipment;
			ushort[]      vIds;
			uint          vI;
			int            vIndex;
			//
			if ( DisplayNone )
			{
				// With DisplayNone set, the id 0 default armor is added first and selected when
				// Equipment has id 0, so Equipment must not be null. Items are appended, because
				// the box is not cleared here.
				vEquipment      =this.Manager.Armors.Default;
				vIndex          =Box.Items.Add( new cNamedObject( vEquipment.ToString(),vEquipment ) );
				if ( Equipment.Id==0 ) Box.SelectedIndex=vIndex;
			}
			//
			vIds=this.IdsSorted;
			for ( vI=0;vI<vIds.Length;vI++ )
			{
				// A non-null Faction keeps only armors of that faction or of
				// Manager.Factions.Neutral; a null Faction shows every armor in sort order.
				vEquipment      =(cEquipment)  this.mItems[vIds[vI]];
				//
				if ( Faction!=null &&
				     vEquipment.Faction!=Faction &&
				     vEquipment.Faction!=this.Manager.Factions.Neutral )
					continue;
				//
				vIndex          =Box.Items.Add( new cNamedObject( vEquipment.ToString(),vEquipment ) );
				// Selection is by reference, so Equipment must be the same instance the collection
				// holds.
				if ( vEquipment==Equipment ) Box.SelectedIndex=vIndex;
			}//for
		}
		//
		public override void  Load()
		{
			this.Load( cConfig.SdkDataPath+"/"+"Armors.mxf","brisavel.pardus.sdk.armors" );
		}
		//
		public override void  Save()
		{
			this.Save( cConfig.SdkDataPath+"/"+"Armors.mxf","brisavel.pardus.sdk.armors" );
		}
		//
		//
		public cArmor  this[ushort Id] { get { return (cArmor) this.Get( Id ); } }
		public cArmor  this[byte Category,byte Strength] { get { return this.Get( Category,Strength ); } }
		public cArmor  Default { get { return (cArmor) this.Get( 0 ); } }
		//
		//
		protected override cPardusItem  Add( ushort Id )
		{
			return new cArmor( Manager,Id );
		}
		//
		private cArmor  Get( byte Category,byte Strength )
		{
			// Scans every armor in Hashtable order, so when several armors share a category and
			// strength, which one is returned is unspecified. With no match it returns the id 0
			// item, which is null when that id is absent.
			IDictionaryEnumerator  vEnumerator;
			cArmor                     vArmor;
			//
			vEnumerator   =this.mItems.GetEnumerator();
			while ( vEnumerator.MoveNext() )
			{
				vArmor=(cArmor) vEnumerator.Value;
				if ( vArmor.Category==Category&&vArmor.Strength==Strength ) return vArmor;
			}
			//
			return (cArmor) this.Get( 0 );
		}
	}
}
