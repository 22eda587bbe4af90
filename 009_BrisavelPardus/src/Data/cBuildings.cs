/*
 * Collection of cBuilding items backed by Buildings.mxf under cConfig.SdkDataPath. Loading, saving
 * and lookup come from cPardusItems, and Add(ushort) supplies the cBuilding instances that loading
 * fills.
 */
using System;
using Brisavel.MX;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cBuildings : cPardusItems
	{
		public cBuildings( cManager Manager ) : base( Manager )
		{
		}
		//
		//
		public override void  Load()
		{
			this.Load( cConfig.SdkDataPath+"/"+"Buildings.mxf","brisavel.pardus.sdk.buildings" );
		}
		//
		public override void  Save()
		{
			this.Save( cConfig.SdkDataPath+"/"+"Buildings.mxf","brisavel.pardus.sdk.buildings" );
		}
		//
		//
		public cBuilding  this[ushort Id] { get { return (cBuilding) this.Get( Id ); } }
		public cBuilding  Default { get { return (cBuilding) this.Get( 0 ); } }
		//
		//
		protected override cPardusItem  Add( ushort Id )
		{
			return new cBuilding( Manager,Id );
		}
	}
}
