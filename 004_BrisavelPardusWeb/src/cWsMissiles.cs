/*
 * Builds the missiles index page and writes one detail page per missile. Save first calls the base
 * Save, then creates and saves a cWsMissile for each non-default missile. Render sorts missiles
 * into three tables by faction: the manager's Empire, no faction (NPC), and any other faction
 * (neutral). Each row has an image, a link to the item's HelpKey page, and its attributes. The
 * three boxes share the session cookie "mis", and the NPC box starts hidden.
 */
using System.Drawing;

using System.Windows.Forms;

using Brisavel.MX;
using Brisavel.MX.Windows;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
	{
	/// <summary>
	/// Missiles Page
	/// </summary>
	public class cWsMissiles : cWsPage
		{
		public cWsMissiles(cManager Manager) : base(Manager, "missiles") {}

		public override void Save()
			{
			base.Save();

			cMissile Missile;
			// Default entries are skipped here and in Render, so they get neither a detail page
			// nor an index row.
			foreach (ushort Id in Manager.Missiles.Ids)
				{
				Missile = Manager.Missiles[Id];
				if (Missile.Default) continue;

				new cWsMissile(Missile).Save();
				}
			}

		protected override cHtmlObject Render(cHtmlPage Page)
			{
			//page
			cHtmlFrame RootFrame = new cHtmlFrame();
			RootFrame.Float = tWebFloat.Right;

			//boxes
			cHtmlBox Box;

			//neutral
			cHtmlTable TableN = new cHtmlTable("", "", "Name", "Damage", "Intelligence", "ART", "Mass", "Price");

			//faction empire
			cHtmlTable TableU = new cHtmlTable("", "", "Name", "Damage", "Intelligence", "ART", "Mass", "Price", "Requirements");

			//npc
			cHtmlTable TableM = new cHtmlTable("", "", "Name", "Damage", "Intelligence", "ART");

			Box = new cHtmlBox("eN");
			Box.HeaderText = "Ships & Equipment - Missiles :: Neutral";
			Box.SessionCookie = "mis";
			Box.Add(TableN);
			RootFrame.Add(Box);

			Box = new cHtmlBox("eU");
			Box.HeaderText = "Ships & Equipment - Missiles :: Empire";
			Box.SessionCookie = "mis";
			Box.Add(TableU);
			RootFrame.Add(Box);

			Box = new cHtmlBox("eM");
			Box.HeaderText = "Ships & Equipment - Missiles :: NPC";
			Box.SessionCookie = "mis";
			// Only the NPC box starts hidden; the neutral and Empire boxes keep their default
			// visibility.
			Box.Visible = false;
			Box.Add(TableM);
			RootFrame.Add(Box);

			//preparing tables
			cHtmlRow Row;
			cHtmlImage Image;
			cHtmlText Link;
			cMissile Item;

			// IdsSorted fixes the row order within each table, while Save iterates the unsorted
			// Ids.
			foreach (ushort Id in Manager.Missiles.IdsSorted)
				{
				Item = Manager.Missiles[Id];
				if (Item.Default) continue;

				//pick table
				if (Item.Faction == Manager.Factions.Empire) Row = TableU.Add();
				else if (Item.Faction.Default) Row = TableM.Add();
				else Row = TableN.Add();

				//image
				Image = new cHtmlImage();
				Image.Url = Item.Image;
				Row[0].Add(Image);

				//link
				Link = new cHtmlText();
				Link.LinkIcon = false;
				// The link target is built from HelpKey plus ".html", not from the name shown.
				Link.LinkUrl = Item.HelpKey + ".html";
				Link.Text = Item.Name;
				Row[1].Add(Link);

				//attributes
				if (Item.Damage > 0) Row[2].AddText(cManager.ConvertToPrice(Item.Damage), Color.Pink); else Row[2].AddText("???", Color.Yellow);
				// Damage is formatted by cManager.ConvertToPrice, while intelligence and ART use
				// plain ToString; any non-positive value shows a yellow "???".
				if (Item.Intelligence > 0) Row[3].AddText(Item.Intelligence.ToString(), Color.LightGreen); else Row[3].AddText("???", Color.Yellow);
				if (Item.ART > 0) Row[4].AddText(Item.ART.ToString(), Color.LightBlue); else Row[4].AddText("???", Color.Yellow);
				// Mass, price and requirement cells are filled only for items with a faction,
				// since the NPC table has no such columns.
				if (!Item.Faction.Default && Item.Mass > 0) Row[5].AddText(Item.Mass, Color.Magenta);

				//buying price
				if (!Item.Faction.Default && Item.PriceBuy > 0) RenderPrice(Row[6], Item.PriceBuy);

				//buying requirements
				if (!Item.Faction.Default && !Item.RequiredRank.Default) RenderItem(Row[7], Item.RequiredRank);
				}

			return RootFrame;
			}
		}
	}
