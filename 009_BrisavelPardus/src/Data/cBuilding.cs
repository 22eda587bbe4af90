/*
 * Building item with a category, an illegal flag and three owned parts: its build fields,
 * production and upkeep. Each part is loaded from and saved to its own child node. Load also adds
 * search keys for the word building, the lowercase category name and, only when Illegal is set,
 * the word illegal. DisplayCategories and GetCategoryName use the same five labels.
 */
using System;
using System.Windows.Forms;
using Brisavel.MX.Data;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cBuilding : cPardusItem
	{
		public const  byte CATEGORY_NONE        =0;
		public const  byte CATEGORY_LOW         =1;
		public const  byte CATEGORY_MEDIUM      =2;
		public const  byte CATEGORY_HIGH        =3;
		public const  byte CATEGORY_NPC         =4;
		//
		public     cBuildFields  BuildFields;
		public     byte           Category;
		public     bool          Illegal;
		public     cProduction   Production;
		public     cUpkeep        Upkeep;
		//
		public cBuilding( cManager Manager,ushort Id ) : base( Manager,Id )
		{
			// The sub-objects are created here, so Load and Save always find them ready to fill or
			// write.
			this.BuildFields=new cBuildFields( Manager );
			this.Production =new cProduction( Manager );
			this.Upkeep     =new cUpkeep( Manager );
		}
		//
		//
		public static void  DisplayCategories( ComboBox Box,byte Category )
		{
			Box.BeginUpdate();
			//
			try
			{
				// The box is refilled from scratch, with "(none)" added last. A Category with no
				// matching entry leaves the box with no selection.
				Box.Items.Clear();
				Box.Items.Add( new cNamedObject( "Low",CATEGORY_LOW ) );
				Box.Items.Add( new cNamedObject( "Medium",CATEGORY_MEDIUM ) );
				Box.Items.Add( new cNamedObject( "High",CATEGORY_HIGH ) );
				Box.Items.Add( new cNamedObject( "Non-player",CATEGORY_NPC ) );
				Box.Items.Add( new cNamedObject( "(none)",CATEGORY_NONE ) );
				//
				for(int vI=0; vI<Box.Items.Count; vI++)
					if ( (byte)((cNamedObject) Box.Items[vI]).Object==Category ) ((ListControl)Box).SelectedIndex    =vI;
			}
			finally { Box.EndUpdate(); }
		}
		//
		//
		public string  CategoryName { get { return this.GetCategoryName(); } }
		public override string  HelpKey { get { return "building"+Id; } }
		//
		//
		internal override void  Load( cNode Node )
		{
			base.Load( Node );
			//
			this.BuildFields.Load( Node["build.fields"] );
			this.Category      =Node["category"].ToByte();
			this.Illegal       =Node["illegal"].ToBool();
			this.Production.Load( Node["production"] );
			this.Upkeep.Load( Node["upkeep"] );
			//
			this.AddSearchKey( "building" );
			this.AddSearchKey( this.GetCategoryName().ToLower() );
			// The "illegal" key is added only to illegal buildings, so searching for it finds just
			// those.
			if ( this.Illegal ) this.AddSearchKey( "illegal" );
		}
		//
		internal override void  Save( cNode Node )
		{
			base.Save( Node );
			//
			this.BuildFields.Save( Node.AddRoot( "build.fields" ) );
			Node.AddData(          "category",this.Category );
			Node.AddData(          "illegal",this.Illegal );
			this.Production.Save(  Node.AddRoot( "production" ) );
			this.Upkeep.Save(      Node.AddRoot( "upkeep" ) );
		}
		//
		//
		private string GetCategoryName()
		{
			// Any code outside the four named categories gives "(none)".
			switch ( Category )
			{
				case CATEGORY_LOW:     return "Low";
				case CATEGORY_MEDIUM:  return "Medium";
				case CATEGORY_HIGH:    return "High";
				case CATEGORY_NPC:     return "Non-player";
				default:               return "(none)";
			}
		}
	}
}
