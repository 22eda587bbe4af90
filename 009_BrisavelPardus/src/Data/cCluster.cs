/*
 * Cluster item that holds a background colour, a text colour, an owning faction and an optional
 * homeworld name. Brushes for the two colours are built on first access and cached until Flush
 * clears them. Load calls Flush after reading new colours, so the next brush access uses them.
 */
using System;
using System.Drawing;
using Brisavel.MX.Data;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cCluster : cPardusItem
	{
		public     Color      BackColor;
		public     cFaction  Faction;
		public     string      Homeworld;
		public     Color      TextColor;
		//
		private Brush mBackBrush;
		private Brush mTextBrush;
		//
		public cCluster( cManager Manager,ushort Id ) : base( Manager,Id )
		{
			this.BackColor  =Color.Black;
			// Faction starts as Manager.Factions.Default, so factions must exist before clusters
			// are created.
			this.Faction    =Manager.Factions.Default;
			this.Homeworld  ="";
			this.TextColor  =Color.Black;
		}
		//
		//
		public override void  Flush()
		{
			this.mBackBrush    =null;
			this.mTextBrush    =null;
		}
		//
		//
		public override string  HelpKey { get { return "cluster"+Id; } }
		//
		public Brush  BackBrush { get { if ( this.mBackBrush==null ) this.mBackBrush=new SolidBrush( this.BackColor ); return this.mBackBrush; } }
		/// <summary>
		/// Each brush is created from the current colour only when its cached value is null.
		/// </summary>
		public Brush  TextBrush { get { if ( this.mTextBrush==null ) this.mTextBrush=new SolidBrush( this.TextColor ); return this.mTextBrush; } }
		//
		//
		internal override void  Load( cNode Node )
		{
			base.Load( Node );
			//
			this.BackColor     =Node["back.color"].ToColor();
			this.Faction       =this.Manager.Factions[Node["faction"].ToUshort()];
			// homeworld is optional in the file. Without it the field keeps its previous value,
			// which is "" for a new cluster.
			if ( Node.Exists( "homeworld" ) )
				this.Homeworld     =Node["homeworld"].ToString();
			this.TextColor     =Node["text.color"].ToColor();
			//
			this.AddSearchKey( "cluster" );
			// The search keys are the word cluster and the owning faction's lowercase name.
			this.AddSearchKey( this.Faction.Name.ToLower() );
			//
			this.Flush();
		}
		//
		internal override void  Save( cNode Node )
		{
			base.Save( Node );
			//
			Node.AddData( "back.color",this.BackColor );
			Node.AddData( "faction",this.Faction.Id );
			// homeworld is always written, even when it is empty.
			Node.AddData( "homeworld",this.Homeworld );
			Node.AddData( "text.color",this.TextColor );
		}
	}
}
