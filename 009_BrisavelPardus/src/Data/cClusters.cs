/*
 * Collection of cCluster items read from and written to Clusters.mxf under cConfig.SdkDataPath
 * through the cPardusItems helpers. Add(ushort) creates each cCluster with the shared Manager.
 */
using System;
using Brisavel.MX;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cClusters : cPardusItems
	{
		public cClusters( cManager Manager ) : base( Manager )
		{
		}
		//
		//
		public override void Load()
		{
			this.Load( cConfig.SdkDataPath+"/"+"Clusters.mxf","brisavel.pardus.sdk.clusters" );
		}
		//
		public override void  Save()
		{
			this.Save( cConfig.SdkDataPath+"/"+"Clusters.mxf","brisavel.pardus.sdk.clusters" );
		}
		//
		//
		public cCluster  this[ushort Id] { get { return (cCluster) this.Get( Id ); } }
		public cCluster  Default { get { return (cCluster) this.Get( 0 ); } }
		//
		//
		protected override cPardusItem  Add( ushort Id )
		{
			return new cCluster( this.Manager,Id );
		}
	}
}
