using System;
using System.Drawing;
using System.Text;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;
using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Data;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	/// <summary>
	/// Start page. Writes three parallel script arrays, mCats, mKeys and mDats, that the "index"
	/// script searches on the client.
	/// </summary>
	public class cWsIndex : cWsPage
	{
		public cWsIndex(cManager Manager)
			: base(Manager, "index")
		{
		}

		#region Class awareness

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			// Order of the three arrays is fixed by the calls below. The arrays are added before
			// the script reference so they exist when it runs.
			Page.CodeBegin.Add(GetCats());
			Page.CodeBegin.Add(GetKeys());
			Page.CodeBegin.Add(GetDats());
			Page.Scripts.Add("index");

			cHtmlFrame a = new cHtmlFrame();
			a.Float = tWebFloat._Left;
			{
				cHtmlBox b = new cHtmlBox("nTitle");
				b.HeaderEnabled = true;
				b.HeaderText = "Welcome";
				b.SessionCookie = "index";
				a.Add(b);

				cHtmlText c = new cHtmlText();
				c.LinkIcon = false;
				c.LinkUrl = @"http://www.pardus.at";
				c.LinkTarget = "_blank";
				b.Add(c);

				cHtmlImage d = new cHtmlImage();
				d.AlignV = tWebAlignV.Text;
				d.Url = "banner.png";
				c.Add(d);

				c = new cHtmlText();
				c.FontColor = Color.Orange;
				c.FontHeadline = tWebFontHeadline._1;
				c.Text = "Brisavel Pardus Encyclopedia";
				b.Add(c);

				c = new cHtmlText();
				c.FontColor = Color.LightBlue;
				// Stamped at generation time in UTC, so the date changes on every regeneration
				// even if the data did not.
				c.Text = "This encyclodia was last modified on " + DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd") + ".\n\n";
				b.Add(c);

				c = new cHtmlText();
				c.FontColor = Color.DarkGray;
				c.Text = "All scripts and content hosted on this domain are copyright (c)2005-2007 by Jane Q. Sample.\nIf you find any errors or report any changes please contact my Orion character 'Sample Pilot'.";
				b.Add(c);
			}
			{
				cHtmlBox b = new cHtmlBox("nSearch");
				b.HeaderEnabled = true;
				b.HeaderText = "Seek & find !";
				b.SessionCookie = "index";
				a.Add(b);

				cHtmlForm c = new cHtmlForm();
				// The form never submits to a server. Submitting runs Search() in the page, which
				// fills the "eResult" frame.
				c.Action = "javascript:Search()";
				b.Add(c);

				cHtmlText d = new cHtmlText();
				d.FontColor = Color.Yellow;
				d.Text = "Please enter your search words here:\n";
				c.Add(d);

				cHtmlInput e = new cHtmlInput("eSearch");
				e.Type = tWebInputType.Text;
				e.Width = new cWebUnit(512f);
				c.Add(e);

				c.AddNewLine();
				c.AddNewLine();

				cHtmlButton f = new cHtmlButton();
				f.Text = "Search";
				f.Type = tWebButtonType.Submit;
				f.Value = "Search";
				c.Add(f);

				cHtmlFrame g = new cHtmlFrame("eResult");
				c.Add(g);
			}
			return a;
		}

		#endregion

		#region Utilities

		/// <summary>
		/// Writes one entry of the form "Topic - Title|Name", e.g. "Stellar - Fields|field".
		/// Delimiter adds the separating comma and is false only for the last call.
		/// </summary>
		private void AppendCat(StringBuilder Result, string Topic, string Title, string Name, bool Delimiter)
		{
			Result.Append('\"');
			Result.Append(Topic);
			Result.Append(" - ");
			Result.Append(Title);
			Result.Append('|');
			Result.Append(Name);
			Result.Append('\"');

			if (Delimiter)
				Result.Append(',');
		}

		/// <summary>
		/// Writes one "Category|Id|Name" entry per non-default item, in IdsSorted order. Category
		/// is the index of the matching entry in mCats.
		/// </summary>
		private void AppendDat(StringBuilder Result, int Category, cPardusItems Items, bool Delimiter)
		{
			cPardusItem a;
			ushort[] c = Items.IdsSorted;
			for (int b = 0; b < c.Length; b++)
			{
				a = Items[c[b]];
				// Default items are left out here and in AppendKey alike, which keeps mKeys and
				// mDats entry-for-entry aligned.
				if (a.Default)
					continue;

				if (Result[Result.Length - 1] == '\"') Result.Append(',');
				Result.Append('\"');
				Result.Append(Category);
				Result.Append('|');
				Result.Append(a.Id);
				Result.Append('|');
				Result.Append(a.Name);
				Result.Append('\"');
			}

			if (Delimiter && Result[Result.Length - 1] == '\"')
				Result.Append(',');
		}

		/// <summary>
		/// Writes only the search key of each item. Entry n here describes the same item as entry n
		/// in mDats.
		/// </summary>
		private void AppendKey(StringBuilder Result, cPardusItems Items, bool Delimiter)
		{
			cPardusItem a;
			ushort[] b = Items.IdsSorted;
			for (int c = 0; c < b.Length; c++)
			{
				a = Items[b[c]];
				if (a.Default)
					continue;

				if (Result[Result.Length - 1] == '\"') Result.Append(',');
				Result.Append('\"');
				Result.Append(a.SearchKey);
				Result.Append('\"');
			}

			if (Delimiter && Result[Result.Length - 1] == '\"')
				Result.Append(',');
		}

		/// <summary>
		/// Position in this list is the category number used by GetDats. Reordering or inserting an
		/// entry means renumbering GetDats as well.
		/// </summary>
		private string GetCats()
		{
			StringBuilder a = new StringBuilder(4096);
			a.Append("var mCats=new Array(");

			AppendCat(a, "Stellar", "Buildings", "building", true);
			AppendCat(a, "Stellar", "Fields", "field", true);
			AppendCat(a, "Stellar", "Monsters", "monster", true);
			AppendCat(a, "Stellar", "Planets", "planet", true);
			AppendCat(a, "Stellar", "Resources", "resource", true);
			AppendCat(a, "Stellar", "Starbases", "starbase", true);
			AppendCat(a, "Stellar", "Wormholes", "wormhole", true);
			AppendCat(a, "Stellar", "Wrecks", "wreck", true);
			AppendCat(a, "Ships & Equipment", "Ships", "ship", true);
			AppendCat(a, "Ships & Equipment", "Armors", "armor", true);
			AppendCat(a, "Ships & Equipment", "Drives", "drive", true);
			AppendCat(a, "Ships & Equipment", "Lasers", "laser", true);
			AppendCat(a, "Ships & Equipment", "Missiles", "missile", true);
			AppendCat(a, "Ships & Equipment", "Shields", "shield", true);
			AppendCat(a, "Ships & Equipment", "Specials", "special", true);
			AppendCat(a, "Political", "Clusters", "cluster", true);
			AppendCat(a, "Political", "Factions", "faction", true);
			AppendCat(a, "Political", "Races", "race", true);
			AppendCat(a, "Political", "Ranks", "rank", true);
			AppendCat(a, "Political", "Universes", "universe", false);

			a.Append(");");
			return a.ToString();
		}

		private string GetDats()
		{
			// Initial capacity only; the builder grows past 64 KB if needed.
			StringBuilder a = new StringBuilder(1024 * 64);
			a.Append("var mDats=new Array(");

			// Numbers 0 to 19 match the positions of the GetCats entries.
			AppendDat(a, 0, Manager.Buildings, true);
			AppendDat(a, 1, Manager.Fields, true);
			AppendDat(a, 2, Manager.Monsters, true);
			AppendDat(a, 3, Manager.Planets, true);
			AppendDat(a, 4, Manager.Resources, true);
			AppendDat(a, 5, Manager.Starbases, true);
			AppendDat(a, 6, Manager.Wormholes, true);
			AppendDat(a, 7, Manager.Wrecks, true);
			AppendDat(a, 8, Manager.Ships, true);
			AppendDat(a, 9, Manager.Armors, true);
			AppendDat(a, 10, Manager.Drives, true);
			AppendDat(a, 11, Manager.Lasers, true);
			AppendDat(a, 12, Manager.Missiles, true);
			AppendDat(a, 13, Manager.Shields, true);
			AppendDat(a, 14, Manager.Specials, true);
			AppendDat(a, 15, Manager.Clusters, true);
			AppendDat(a, 16, Manager.Factions, true);
			AppendDat(a, 17, Manager.Races, true);
			AppendDat(a, 18, Manager.Ranks, true);
			AppendDat(a, 19, Manager.Universes, false);

			if (a[a.Length - 1] == ',') a.Length--;
			a.Append(");");
			return a.ToString();
		}

		/// <summary>
		/// Collections must be listed in exactly the order used by GetDats so that the two arrays
		/// stay parallel.
		/// </summary>
		private string GetKeys()
		{
			StringBuilder a = new StringBuilder(1024 * 64);
			a.Append("var mKeys=new Array(");

			AppendKey(a, Manager.Buildings, true);
			AppendKey(a, Manager.Fields, true);
			AppendKey(a, Manager.Monsters, true);
			AppendKey(a, Manager.Planets, true);
			AppendKey(a, Manager.Resources, true);
			AppendKey(a, Manager.Starbases, true);
			AppendKey(a, Manager.Wormholes, true);
			AppendKey(a, Manager.Wrecks, true);
			AppendKey(a, Manager.Ships, true);
			AppendKey(a, Manager.Armors, true);
			AppendKey(a, Manager.Drives, true);
			AppendKey(a, Manager.Lasers, true);
			AppendKey(a, Manager.Missiles, true);
			AppendKey(a, Manager.Shields, true);
			AppendKey(a, Manager.Specials, true);
			AppendKey(a, Manager.Clusters, true);
			AppendKey(a, Manager.Factions, true);
			AppendKey(a, Manager.Races, true);
			AppendKey(a, Manager.Ranks, true);
			AppendKey(a, Manager.Universes, false);

			if (a[a.Length - 1] == ',') a.Length--;
			a.Append(");");
			return a.ToString();
		}

		#endregion
	}
}
