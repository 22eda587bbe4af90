/*
 * Records who last changed something and when. Now stamps the current local time and the current
 * account's name and sets Revision. Load restores date and name and clears Revision, so Revision
 * marks a change made since loading. Save writes only the date and the name.
 */
using System;
using Brisavel.MX.Data;
namespace Brisavel.Pardus
{
	[CLSCompliant( true )]
	public class cUpdate
	{
		public     DateTime Date;
		public     string    Name;
		public     bool     Revision;
		//
		public readonly cManager Manager;
		//
		private static readonly DateTime INITIAL_DATE;
		//
		public cUpdate( cManager Manager )
		{
			this.Manager=Manager;
			Clear();
		}
		//
		public void  Clear()
		{
			this.Date         =INITIAL_DATE;
			// Empty tests only Name, so a cleared record counts as empty whatever Date holds.
			this.Name         ="";
			this.Revision     =false;
		}
		//
		public void   Now()
		{
			this.Date        =System.DateTime.Now;
			// Manager.Accounts.Current must be set before this is called.
			this.Name        =this.Manager.Accounts.Current.Name;
			this.Revision    =true;
		}
		//
		//
		public bool  Empty { get { return this.Name==""; } }
		//
		//
		internal void  Load( cNode Node )
		{
			Date       =Node["date"].ToDateTime();
			Name       =Node["name"].ToString();
			Revision   =false;
		}
		//
		internal void  Save( cNode Node )
		{
			Node.AddData( "date",this.Date );
			Node.AddData( "name",this.Name );
		}
	}
}
