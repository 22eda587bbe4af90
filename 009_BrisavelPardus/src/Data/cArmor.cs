/*
 * Armor equipment that adds a category and a strength to the cEquipment data. Both are saved to
 * the item's node after the base fields and added as search keys. GetDamage scales a laser's
 * damage points through a table indexed first by the laser's category and then by this armor's
 * category. DisplayCategories fills a combo box with the same five category labels that
 * GetCategoryName returns.
 */
using System;
using System.Windows.Forms;
using Brisavel.MX.Data;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cArmor : cEquipment
	{
		/// <summary>
		/// Category codes used by the Category field, by DisplayCategories and by both switch
		/// levels of GetDamage; GetCategoryName names any code outside these five "(none)".
		/// </summary>
		public const  byte CATEGORY_NONE             =0;
		public const  byte CATEGORY_CONVENTIONAL     =1;
		public const  byte CATEGORY_ORGANIC          =2;
		public const  byte CATEGORY_EM               =3;
		public const  byte CATEGORY_PARDUS           =4;
		//
		public     byte  Category;
		public     byte  Strength;
		//
		public cArmor( cManager Manager,ushort Id ) : base( Manager,Id )
		{
		}
		//
		//
		public static void  DisplayCategories( ComboBox Box,byte Category )
		{
			// BeginUpdate with EndUpdate in the finally block stops the box from redrawing for
			// each added item, and updates resume even if filling throws.
			Box.BeginUpdate();
			//
			try
			{
				// The box is refilled from scratch, with "(none)" added last. If no entry matches
				// Category, the cleared box is left with no selection.
				Box.Items.Clear();
				Box.Items.Add( new cNamedObject( "Conventional",CATEGORY_CONVENTIONAL ) );
				Box.Items.Add( new cNamedObject( "Organic",CATEGORY_ORGANIC ) );
				Box.Items.Add( new cNamedObject( "Electro-Magnetic",CATEGORY_EM ) );
				Box.Items.Add( new cNamedObject( "Pardus",CATEGORY_PARDUS ) );
				Box.Items.Add( new cNamedObject( "(none)",CATEGORY_NONE ) );
				//
				for ( int vI=0;vI<Box.Items.Count;vI++ )
					if ( (byte)((cNamedObject) Box.Items[vI]).Object==Category )
						Box.SelectedIndex=vI;
			}
			finally { Box.EndUpdate(); }
		}
		//
		//
		public int  GetDamage( int Points,byte LaserCategory )
		{
			// The outer switch picks the laser's category and the inner one picks this armor's.
			// The multiplication happens in int and the division truncates. Example: 15 points
			// from an EM laser on organic armor gives 15*8=120 and 120/10=12; on CATEGORY_PARDUS
			// armor it gives 15*133=1995 and 1995/100=19.
			switch ( LaserCategory )
			{
				case CATEGORY_EM:
				switch ( this.Category )
				{
					case CATEGORY_EM:        return ((int) Points)*2;
					case CATEGORY_ORGANIC:   return (int) ( ((int) Points)*8)/10;
					case CATEGORY_PARDUS:    return (int) ( ((int) Points)*133)/100;
					default:                 return (int) ( ((int) Points)*91)/100;
				}//switch
				//
				case CATEGORY_ORGANIC:
				switch ( this.Category )
				{
					case CATEGORY_EM:        return (int) Points;
					case CATEGORY_ORGANIC:   return ((int) Points)*2;
					case CATEGORY_PARDUS:    return (int) ( ((int) Points)*182)/100;
					default:                 return (int) Points;
				}//switch
				//
				case CATEGORY_PARDUS:
				switch ( this.Category )
				{
					case CATEGORY_EM:        return (int) ( ((int) Points)*8)/10;
					case CATEGORY_ORGANIC:   return (int) Points;
					case CATEGORY_PARDUS:    return (int) Points;
					default:                 return (int) Points;
				}//switch
				//
				default:
				// Any laser category other than EM, organic or CATEGORY_PARDUS ends up here,
				// including conventional and none. Example: 15 points against EM armor gives
				// 15*167=2505 and 2505/100=25.
				switch ( this.Category )
				{
					case CATEGORY_EM:        return (int) ( ((int) Points)*167)/100;
					case CATEGORY_ORGANIC:   return (int) ( ((int) Points)*167)/100;
					case CATEGORY_PARDUS:    return (int) ( ((int) Points)*222)/100;
					default:                 return Points;
				}//switch
			}//switch
		}
		//
		//
		public string  CategoryName { get { return this.GetCategoryName(); } }
		//
		//
		public override string  HelpKey { get { return "armor"+Id; } }
		//
		//
		internal override void  Load( cNode Node )
		{
			// The base equipment data is read first from the same node; category and strength are
			// plain children of that node.
			base.Load( Node );
			//
			this.Category        =Node["category"].ToByte();
			this.Strength        =Node["strength"].ToByte();
			//
			this.AddSearchKey( "x"+this.Strength );
			this.AddSearchKey( this.GetCategoryName().ToLower() );
		}
		//
		internal override void  Save( cNode Node )
		{
			// Writes after the base fields into the same node, in the same layout Load reads.
			base.Save( Node );
			//
			Node.AddData( "category",Category );
			Node.AddData( "strength",Strength );
		}
		//
		//
		private string  GetCategoryName()
		{
			// Uses the same labels as DisplayCategories; any unknown code falls through to
			// "(none)".
			switch ( Category )
			{
				case CATEGORY_CONVENTIONAL:  return "Conventional";
				case CATEGORY_ORGANIC:       return "Organic";
				case CATEGORY_EM:            return "Electro-Magnetic";
				case CATEGORY_PARDUS:        return "Pardus";
				default:                     return "(none)";
			}
		}
	}
}
