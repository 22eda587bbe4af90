/*
 * Builds a price list for one equipment type, showing only buildable items that belong to the
 * configured faction or are neutral. Ships can also be hidden by size category. Two publishing
 * flags decide whether the stock and sold columns appear. The single byte c is reused for three
 * jobs in turn: first the column-layout bitmask, then the per-ship skip flag and the "category
 * still produced" flag, and finally the running column index. Each row holds the item image, a
 * rank icon, the linked name with an optional stop icon, the optional stock, the price with a
 * credits icon, and the optional sold count.
 */
using System;
using System.Drawing;

using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
	{
	public class cWsSales : cWsPage
		{
		#region Fields (1)

		/// <summary>
		/// Type key passed to GetSortedIds and the Equipments indexer. When it is 1, item images
		/// are forced to 24×24.
		/// </summary>
		private byte mType;

		#endregion Fields

		#region Constructors (1)

		public cWsSales(cSbManager Manager, byte Type, string Name) : base(Manager, Name)
			{
			mType = Type;
			}

		#endregion Constructors

		#region Methods (1)

		// Protected Methods (1) 

		protected override void Render(cHtmlPage Page)
			{
			cSbConfigPublishing n_SbPublishing = Manager.SbConfig.Publishing;

			this.AddTitleFrame(Page);
			this.AddMenuFrame(Page);

			cEquipment n_Equipment;
			cHtmlFrame n_Frame = new cHtmlFrame();
			n_Frame.Float = tWebFloat.Center;

			Page.Add(n_Frame);

			cHtmlTable n_Table;
			cHtmlImage n_Image;
			cHtmlText n_Text;
			cHtmlRow n_Row;

			cShip n_Ship;

			int n;
			int n_Stock;

			byte c = 0;

			// Stock sets bit 1 and sold sets bit 2. For example, both flags on give 3, which falls
			// to the default case with all seven columns.
			if (n_SbPublishing.WsEquipmentStock) c = 1;
			if (n_SbPublishing.WsEquipmentSold) c += 2;

			switch (c)
				{
				// Every layout starts with two unnamed columns for the item image and rank icon,
				// so the name always lands in column 2 and the first optional column in column 3.
				case 0:	n_Table = new cHtmlTable("", "", "Rank", "Name", "Price"); break;
				case 1:	n_Table = new cHtmlTable("", "", "Rank", "Name", "Stock", "Price"); break;
				case 2:	n_Table = new cHtmlTable("", "", "Rank", "Name", "Price", "Sold"); break;
				default:	n_Table = new cHtmlTable("", "", "Rank", "Name", "Stock", "Price", "Sold"); break;
				}

			n_Frame.Add(n_Table);
			this.AddUpdateDate(n_Frame);

			ushort[] n_Ids = Manager.Equipments.GetSortedIds(mType);

			for (n = 0; n < n_Ids.Length; n++)
				{
				// An id of 0 in the sorted list is skipped rather than looked up.
				if (n_Ids[n] == 0) continue;
				n_Equipment = Manager.Equipments[mType, n_Ids[n]];
				if (n_Equipment.Buildable == false) continue;
				if (n_Equipment.Faction != Manager.SbConfig.Faction && 
					n_Equipment.Faction != Manager.Factions.Neutral) continue;

				if (n_Equipment is cShip)
					{
					n_Ship = (cShip)n_Equipment;
// skip if ship type is disabled
					c = 1;
					switch (n_Ship.Category)
						{
						case 1:
							if (n_SbPublishing.WsShipsSmall == false) c = 0;
							break;
						case 2:
							if (n_SbPublishing.WsShipsMedium == false) c = 0;
							break;
						case 3:
							if (n_SbPublishing.WsShipsLarge == false) c = 0;
							break;
						}
					if (c==0) continue;
					}

				n_Row = n_Table.Add();

				n_Image = new cHtmlImage();
				n_Image.AlignV = tWebAlignV.Middle;

				n_Image.Url = n_Equipment.Image;
				if (mType == 1)
					{
					n_Image.Height = new cWebUnit(24f);
					n_Image.Width = new cWebUnit(24f);
					}
				n_Row[0].Add(n_Image);

				// Neutral items get no rank icon, so column 1 stays empty for them.
				if (n_Equipment.Faction != Manager.Factions.Neutral)
					{
					n_Image = new cHtmlImage();
					n_Image.AlignV = tWebAlignV.Middle;
					n_Image.Title = n_Equipment.RequiredRank.Name;
					n_Image.Url = n_Equipment.RequiredRank.Image;
					n_Row[1].Add(n_Image);
					}

				n_Text = new cHtmlText();
				n_Text.FontColor = Color.White;
				n_Text.LinkTarget = "_blank";
				n_Text.LinkUrl = "http://help.example/" + n_Equipment.HelpKey + ".html";
				n_Text.Text = n_Equipment.Name;
				n_Row[2].Add(n_Text);

				// From here c means "category exists in SbModules". Ships check their own category
				// 1–3, the other classes check 4–8, and lasers and missiles both check 8. A 0 adds
				// the stop icon beside the name.
				c = 1;
				if (n_Equipment is cShip)
					{
					n_Ship = (cShip)n_Equipment;
					switch (n_Ship.Category)
						{
						case 1:
							if (Manager.SbModules.ExistsCategory(1) == false) c = 0;
							break;
						case 2:
							if (Manager.SbModules.ExistsCategory(2) == false) c = 0;
							break;
						case 3:
							if (Manager.SbModules.ExistsCategory(3) == false) c = 0;
							break;
						}
					}
				if (n_Equipment is cArmor && Manager.SbModules.ExistsCategory(4) == false) c = 0;
				if (n_Equipment is cDrive && Manager.SbModules.ExistsCategory(5) == false) c = 0;
				if (n_Equipment is cLaser && Manager.SbModules.ExistsCategory(8) == false) c = 0;
				if (n_Equipment is cMissile && Manager.SbModules.ExistsCategory(8) == false) c = 0;
				if (n_Equipment is cShield && Manager.SbModules.ExistsCategory(6) == false) c = 0;
				if (n_Equipment is cSpecial && Manager.SbModules.ExistsCategory(7) == false) c = 0;
				if (c == 0)
					{
					n_Image = new cHtmlImage();
					n_Image.AlignV = tWebAlignV.Middle;
					n_Image.Title = "This type of ship is no longer produced.";
					n_Image.Url = "stop.png";
					n_Row[2].Add(n_Image);
					}
				
				// From here c is the column index. Stock takes column 3 and pushes the price to 4,
				// matching the header order chosen above.
				c = 3;
				if (n_SbPublishing.WsEquipmentStock)
					{
					// Available stock is inventory minus orders counted with codes 1, 2 and 3,
					// clamped at zero. For example, inventory 2 with three such orders gives −1,
					// which becomes 0 and is shown in red.
					n_Stock = Manager.SbEquipments[n_Equipment].Iventory;
					n_Stock -= Manager.SbOrders.Count(n_Equipment, 1, 2, 3);
					if (n_Stock < 0) n_Stock = 0;
					n_Text = new cHtmlText();
					switch (n_Stock)
						{
						case 0:
							n_Text.FontColor = Color.Red;
							break;
						case 1:
						case 2:
							n_Text.FontColor = Color.Yellow;
							break;
						default:
							n_Text.FontColor = Color.Lime;
							break;
						}
					n_Text.Text = n_Stock;
					n_Row[c++].Add(n_Text);
					}

				// mPrivate picks PriceAlly over PriceOpen. The c++ after the credits icon moves
				// the index to the sold column.
				n_Row[c].AddText(cManager.ConvertToPrice(mPrivate ? Manager.SbEquipments[n_Equipment].PriceAlly : Manager.SbEquipments[n_Equipment].PriceOpen), Color.LightYellow);
				n_Row[c].AddText(' ');
				this.AddCreditsImage(n_Row[c++]);
				if (n_SbPublishing.WsEquipmentSold)
					{
					n_Row[c].AddText(cManager.ConvertToPrice(Manager.SbOrders.Count(n_Equipment, 4)), Color.Magenta);
					}
				}
			}

		#endregion Methods
		}
	}
