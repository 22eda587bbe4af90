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
		/// Writes the list page first, then one detail page per non-default laser. Ids order is
		/// enough here because each page is independent.
		/// </summary>
		public override void Save()
		{
			base.Save ();

			cLaser a;
			ushort[] b = Manager.Lasers.Ids;
			for (int c = 0; c < b.Length; c++)
			{
				a = Manager.Lasers[b[c]];
				if (a.Default)
					continue;

				new cWsLaser(a).Save();
			}
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame a = new cHtmlFrame();
			a.Float = tWebFloat._Left;
			ListDictionary b, c;
			{
				c = new ListDictionary();
				b = new ListDictionary();

				// Lasers with a faction go to the visible player tables in c. The rest go to the
				// hidden NPC tables in b, keyed by category number.
				AddCategory(c, a, "Conventional", 1, true);
				AddCategory(c, a, "Electro-Magnetic", 3, true);
				AddCategory(c, a, "Organic", 2, true);
				AddCategory(c, a, "Pardus", 4, true);
				AddCategory(b, a, "NPC Conventional", 1, false);
				AddCategory(b, a, "NPC Electro-Magnetic", 3, false);
				AddCategory(b, a, "NPC Organic", 2, false);
				AddCategory(b, a, "NPC Pardus", 4, false);
				// Category 0 exists only as an NPC table. Every category a laser can have on its
				// side needs a table here.
				AddCategory(b, a, "NPC Unknown", 0, false);
			}
			cLaser d;
			cHtmlTable e;
			cHtmlRow f;
			cHtmlImage g;
			cHtmlText h;
			ushort[] i = Manager.Lasers.IdsSorted;
			for (int j = 0; j < i.Length; j++)
			{
				d = Manager.Lasers[i[j]];
				if (d.Default)
					continue;

				// A laser without a faction is treated as NPC.
				if (d.Faction.Default)
					e = (cHtmlTable)b[d.Category];

				else
					e = (cHtmlTable)c[d.Category];

				f = e.Add();
				{
					g = new cHtmlImage();
					g.Url = d.Image;
					f[0].Add(g);

					h = new cHtmlText();
					h.LinkIcon = false;
					h.LinkUrl = d.HelpKey + ".html";
					h.Text = d.Name;
					f[1].Add(h);

					h = new cHtmlText();
					if (d.Damage > 0)
					{
						h.FontColor = Color.Pink;
						h.Text = d.Damage.ToString();
					}

					else
					{
						h.FontColor = Color.Yellow;
						h.Text = "???";
					}
					f[2].Add(h);

					h = new cHtmlText();
					if (d.Firerate > 0)
					{
						h.FontColor = Color.LightBlue;
						h.Text = d.Firerate.ToString();
					}

					else
					{
						h.FontColor = Color.Yellow;
						h.Text = "???";
					}
					f[3].Add(h);

					// Columns 4 to 6 are left empty when the value is zero or unknown; NPC tables have none.
					if (!d.Faction.Default && d.Mass > 0)
						f[4].AddText(d.Mass, Color.Magenta);

					if (!d.Faction.Default && d.PriceBuy > 0)
						RenderPrice(f[5], d.PriceBuy);

					if (!d.Faction.Default && !d.RequiredRank.Default)
						RenderItem(f[6], d.RequiredRank);

					if (!d.Faction.Default && d.RequiredCrystals > 0)
					{
						f[6].AddText(d.RequiredCrystals, Color.SeaGreen);
						RenderItem(f[6], Manager.Resources.GetByKey("exotic crystal"));
					}
				}
			}
			return a;
		}

		private void AddCategory(ListDictionary Tables, cHtmlFrame Frame, string Name, byte Category, bool Visible)
		{
			cHtmlTable a;
			// The table layout depends on the name prefix: "NPC" names get only the first four
			// columns. Name must have at least three characters.
			if (Name.Substring(0, 3) == "NPC")
				a = new cHtmlTable("", new string[] {"", "Name", "Damage", "Firerate"});
			else
				a = new cHtmlTable("", new string[] {"", "Name", "Damage", "Firerate", "Mass", "Price", "Requirements"});
			Tables.Add(Category, a);

			// The box id is 'e' plus the name with dashes and spaces removed, e.g. "NPC
			// Electro-Magnetic" becomes "eNPCElectroMagnetic".
			cHtmlBox b = new cHtmlBox('e' + Name.Replace("-", "").Replace(" ", ""));
			b.HeaderText = "Ships & Equipment - Lasers :: " + Name;
			b.SessionCookie = "las";
			b.Visible = Visible;
			b.Add(a);
			Frame.Add(b);
		}

		#endregion
	}
}
