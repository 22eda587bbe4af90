/*
 * Produces the lasers list page and, through Save, each laser's own detail page. Render first
 * creates nine boxed tables and keys them by category number in two ListDictionary instances: four
 * visible player tables and five hidden NPC tables. It then walks every non-default laser in
 * IdsSorted order and adds a row to the table picked by the laser's faction and category.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;
using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsLasers : cWsPage
	{
		public cWsLasers(cManager Manager)
			: base(Manager, "lasers")
		{
		}

		#region Class awareness

		/// <summary>
		/// Saves this list page first, then builds and saves a cWsLaser page for each non-default
		/// laser, walking Ids rather than IdsSorted.
		/// </summary>
		public override void Save()
		{
			base.Save ();

			cLaser Laser;
			ushort[] Ids = Manager.Lasers.Ids;
			for (int Index = 0; Index < Ids.Length; Index++)
			{
				Laser = Manager.Lasers[Ids[Index]];
				if (Laser.Default)
					continue;

				new cWsLaser(Laser).Save();
			}
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame Frame = new cHtmlFrame();
			Frame.Float = tWebFloat._Left;
			ListDictionary NpcTables, Tables;
			{
				Tables = new ListDictionary();
				NpcTables = new ListDictionary();

				// Lasers with a faction go to the visible player tables in Tables. The rest go to
				// the hidden NPC tables in NpcTables, keyed by category number.
				AddCategory(Tables, Frame, "Conventional", 1, true);
				AddCategory(Tables, Frame, "Electro-Magnetic", 3, true);
				AddCategory(Tables, Frame, "Organic", 2, true);
				AddCategory(Tables, Frame, "Pardus", 4, true);
				AddCategory(NpcTables, Frame, "NPC Conventional", 1, false);
				AddCategory(NpcTables, Frame, "NPC Electro-Magnetic", 3, false);
				AddCategory(NpcTables, Frame, "NPC Organic", 2, false);
				AddCategory(NpcTables, Frame, "NPC Pardus", 4, false);
				AddCategory(NpcTables, Frame, "NPC Unknown", 0, false);
			}
			cLaser Laser;
			cHtmlTable Table;
			cHtmlRow Row;
			cHtmlImage Image;
			cHtmlText Text;
			ushort[] Ids = Manager.Lasers.IdsSorted;
			for (int Index = 0; Index < Ids.Length; Index++)
			{
				Laser = Manager.Lasers[Ids[Index]];
				if (Laser.Default)
					continue;

				// The chosen dictionary must hold a table for the laser's category. Lasers with a
				// faction need 1 to 4, and those without need 0 to 4.
				if (Laser.Faction.Default)
					Table = (cHtmlTable)NpcTables[Laser.Category];

				else
					Table = (cHtmlTable)Tables[Laser.Category];

				Row = Table.Add();
				{
					Image = new cHtmlImage();
					Image.Url = Laser.Image;
					Row[0].Add(Image);

					Text = new cHtmlText();
					Text.LinkIcon = false;
					// The name links to a page named after the laser's HelpKey.
					Text.LinkUrl = Laser.HelpKey + ".html";
					Text.Text = Laser.Name;
					Row[1].Add(Text);

					Text = new cHtmlText();
					// Here damage is pink for every category, unlike the category-based colours on
					// the detail page.
					if (Laser.Damage > 0)
					{
						Text.FontColor = Color.Pink;
						Text.Text = Laser.Damage.ToString();
					}

					else
					{
						Text.FontColor = Color.Yellow;
						Text.Text = "???";
					}
					Row[2].Add(Text);

					Text = new cHtmlText();
					if (Laser.Firerate > 0)
					{
						Text.FontColor = Color.LightBlue;
						Text.Text = Laser.Firerate.ToString();
					}

					else
					{
						Text.FontColor = Color.Yellow;
						Text.Text = "???";
					}
					Row[3].Add(Text);

					// Columns 4 to 6 are left empty when the value is zero or unknown; NPC tables have none.
					if (!Laser.Faction.Default && Laser.Mass > 0)
						Row[4].AddText(Laser.Mass, Color.Magenta);

					if (!Laser.Faction.Default && Laser.PriceBuy > 0)
						RenderPrice(Row[5], Laser.PriceBuy);

					if (!Laser.Faction.Default && !Laser.RequiredRank.Default)
						RenderItem(Row[6], Laser.RequiredRank);

					if (!Laser.Faction.Default && Laser.RequiredCrystals > 0)
					{
						Row[6].AddText(Laser.RequiredCrystals, Color.SeaGreen);
						RenderItem(Row[6], Manager.Resources.GetByKey("exotic crystal"));
					}
				}
			}
			return Frame;
		}

		/// <summary>
		/// A name starting with "NPC" gets the four-column layout, and any other name gets the
		/// seven columns that faction rows fill. The box id drops hyphens and spaces, so
		/// "Electro-Magnetic" becomes "eElectroMagnetic" and "NPC Pardus" becomes "eNPCPardus".
		/// Substring needs names of at least three characters.
		/// </summary>
		private void AddCategory(ListDictionary Tables, cHtmlFrame Frame, string Name, byte Category, bool Visible)
		{
			cHtmlTable Table;
			if (Name.Substring(0, 3) == "NPC")
				Table = new cHtmlTable("", new string[] {"", "Name", "Damage", "Firerate"});
			else
				Table = new cHtmlTable("", new string[] {"", "Name", "Damage", "Firerate", "Mass", "Price", "Requirements"});
			// ListDictionary.Add throws on a duplicate key, so each category can be registered
			// only once per dictionary.
			Tables.Add(Category, Table);

			cHtmlBox Box = new cHtmlBox('e' + Name.Replace("-", "").Replace(" ", ""));
			Box.HeaderText = "Ships & Equipment - Lasers :: " + Name;
			Box.SessionCookie = "las";
			Box.Visible = Visible;
			Box.Add(Table);
			Frame.Add(Box);
		}

		#endregion
	}
}
