/*
 * Builds the encyclopedia's start page, which has a welcome box and a search form, and writes
 * three JavaScript array literals into the page's opening code before the visible markup. GetCats
 * lists twenty category labels. GetDats lists every non-default item of the manager's twenty
 * collections, tagged with the collection's position in that category list. GetKeys lists those
 * same items' search keys in the same order, so the n-th entries of mKeys and mDats describe one
 * item as long as IdsSorted returns a stable order. Render attaches the arrays and the "index"
 * script, then returns a left-floating frame whose form calls Search() and holds an empty
 * "eResult" frame.
 */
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
	public class cWsIndex : cWsPage
	{
		public cWsIndex(cManager Manager)
			: base(Manager, "index")
		{
		}

		#region Class awareness

		/// <summary>
		/// The three code strings go into Page.CodeBegin in the order categories, keys, data, and
		/// the frame returned here becomes the page body.
		/// </summary>
		protected override cHtmlObject Render(cHtmlPage Page)
		{
			Page.CodeBegin.Add(GetCats());
			Page.CodeBegin.Add(GetKeys());
			Page.CodeBegin.Add(GetDats());
			Page.Scripts.Add("index");

			cHtmlFrame Frame = new cHtmlFrame();
			Frame.Float = tWebFloat._Left;
			{
				cHtmlBox Box = new cHtmlBox("nTitle");
				Box.HeaderEnabled = true;
				Box.HeaderText = "Welcome";
				Box.SessionCookie = "index";
				Frame.Add(Box);

				cHtmlText Text = new cHtmlText();
				Text.LinkIcon = false;
				Text.LinkUrl = @"http://www.pardus.at";
				Text.LinkTarget = "_blank";
				Box.Add(Text);

				cHtmlImage Image = new cHtmlImage();
				Image.AlignV = tWebAlignV.Text;
				Image.Url = "banner.png";
				Text.Add(Image);

				Text = new cHtmlText();
				Text.FontColor = Color.Orange;
				Text.FontHeadline = tWebFontHeadline._1;
				Text.Text = "Brisavel Pardus Encyclopedia";
				Box.Add(Text);

				Text = new cHtmlText();
				Text.FontColor = Color.LightBlue;
				// The shown date is the UTC date at the moment the page is rendered, written as
				// year-month-day with hyphens; it is not read from the item data.
				Text.Text = "This encyclodia was last modified on " + DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd") + ".\n\n";
				Box.Add(Text);

				Text = new cHtmlText();
				Text.FontColor = Color.DarkGray;
				Text.Text = "All scripts and content hosted on this domain are copyright (c)2005-2007 by Jane Q. Sample.\nIf you find any errors or report any changes please contact my Orion character 'Sample Pilot'.";
				Box.Add(Text);
			}
			{
				cHtmlBox Box = new cHtmlBox("nSearch");
				Box.HeaderEnabled = true;
				Box.HeaderText = "Seek & find !";
				Box.SessionCookie = "index";
				Frame.Add(Box);

				cHtmlForm Form = new cHtmlForm();
				// A javascript: action makes the browser run Search() from the page script on
				// submit rather than send the form anywhere.
				Form.Action = "javascript:Search()";
				Box.Add(Form);

				cHtmlText Text = new cHtmlText();
				Text.FontColor = Color.Yellow;
				Text.Text = "Please enter your search words here:\n";
				Form.Add(Text);

				cHtmlInput Input = new cHtmlInput("eSearch");
				Input.Type = tWebInputType.Text;
				Input.Width = new cWebUnit(512f);
				Form.Add(Input);

				Form.AddNewLine();
				Form.AddNewLine();

				cHtmlButton Button = new cHtmlButton();
				Button.Text = "Search";
				Button.Type = tWebButtonType.Submit;
				Button.Value = "Search";
				Form.Add(Button);

				// The result frame starts empty; nothing is rendered into it on the server side.
				cHtmlFrame ResultFrame = new cHtmlFrame("eResult");
				Form.Add(ResultFrame);
			}
			return Frame;
		}

		#endregion

		#region Utilities

		/// <summary>
		/// Writes one quoted "Topic - Title|Name" entry and then a comma when Delimiter is true;
		/// for example Stellar, Buildings, building gives "Stellar - Buildings|building",. Nothing
		/// is escaped, so the arguments must not contain a double quote.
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
		/// Appends one quoted "Category|Id|Name" entry for each non-default item, in IdsSorted
		/// order; category 8 with an item of id 12 named Gun gives "8|12|Gun". A comma goes before
		/// an entry only when the buffer ends in a quote, meaning right after an earlier entry, so
		/// the first entry after "new Array(" or after a trailing comma gets none.
		/// </summary>
		private void AppendDat(StringBuilder Result, int Category, cPardusItems Items, bool Delimiter)
		{
			cPardusItem Item;
			ushort[] Ids = Items.IdsSorted;
			for (int Index = 0; Index < Ids.Length; Index++)
			{
				Item = Items[Ids[Index]];
				if (Item.Default)
					continue;

				if (Result[Result.Length - 1] == '\"') Result.Append(',');
				Result.Append('\"');
				Result.Append(Category);
				Result.Append('|');
				Result.Append(Item.Id);
				Result.Append('|');
				Result.Append(Item.Name);
				Result.Append('\"');
			}

			// The trailing comma is added only when the buffer ends in an entry; an all-default
			// collection leaves the buffer ending in "(" or ",", so empty collections never
			// produce ",,".
			if (Delimiter && Result[Result.Length - 1] == '\"')
				Result.Append(',');
		}

		/// <summary>
		/// Uses the same skip and comma rules as AppendDat, but writes only each item's SearchKey,
		/// so keys line up with the data entries.
		/// </summary>
		private void AppendKey(StringBuilder Result, cPardusItems Items, bool Delimiter)
		{
			cPardusItem Item;
			ushort[] Ids = Items.IdsSorted;
			for (int Index = 0; Index < Ids.Length; Index++)
			{
				Item = Items[Ids[Index]];
				if (Item.Default)
					continue;

				if (Result[Result.Length - 1] == '\"') Result.Append(',');
				Result.Append('\"');
				Result.Append(Item.SearchKey);
				Result.Append('\"');
			}

			if (Delimiter && Result[Result.Length - 1] == '\"')
				Result.Append(',');
		}

		/// <summary>
		/// The call order fixes positions 0 to 19, which are the category numbers GetDats writes,
		/// so reordering here means renumbering there. Only the last call passes false, so no
		/// trailing comma is left to trim.
		/// </summary>
		private string GetCats()
		{
			StringBuilder Result = new StringBuilder(4096);
			Result.Append("var mCats=new Array(");

			AppendCat(Result, "Stellar", "Buildings", "building", true);
			AppendCat(Result, "Stellar", "Fields", "field", true);
			AppendCat(Result, "Stellar", "Monsters", "monster", true);
			AppendCat(Result, "Stellar", "Planets", "planet", true);
			AppendCat(Result, "Stellar", "Resources", "resource", true);
			AppendCat(Result, "Stellar", "Starbases", "starbase", true);
			AppendCat(Result, "Stellar", "Wormholes", "wormhole", true);
			AppendCat(Result, "Stellar", "Wrecks", "wreck", true);
			AppendCat(Result, "Ships & Equipment", "Ships", "ship", true);
			AppendCat(Result, "Ships & Equipment", "Armors", "armor", true);
			AppendCat(Result, "Ships & Equipment", "Drives", "drive", true);
			AppendCat(Result, "Ships & Equipment", "Lasers", "laser", true);
			AppendCat(Result, "Ships & Equipment", "Missiles", "missile", true);
			AppendCat(Result, "Ships & Equipment", "Shields", "shield", true);
			AppendCat(Result, "Ships & Equipment", "Specials", "special", true);
			AppendCat(Result, "Political", "Clusters", "cluster", true);
			AppendCat(Result, "Political", "Factions", "faction", true);
			AppendCat(Result, "Political", "Races", "race", true);
			AppendCat(Result, "Political", "Ranks", "rank", true);
			AppendCat(Result, "Political", "Universes", "universe", false);

			Result.Append(");");
			return Result.ToString();
		}

		private string GetDats()
		{
			StringBuilder Result = new StringBuilder(1024 * 64);
			Result.Append("var mDats=new Array(");

			AppendDat(Result, 0, Manager.Buildings, true);
			AppendDat(Result, 1, Manager.Fields, true);
			AppendDat(Result, 2, Manager.Monsters, true);
			AppendDat(Result, 3, Manager.Planets, true);
			AppendDat(Result, 4, Manager.Resources, true);
			AppendDat(Result, 5, Manager.Starbases, true);
			AppendDat(Result, 6, Manager.Wormholes, true);
			AppendDat(Result, 7, Manager.Wrecks, true);
			AppendDat(Result, 8, Manager.Ships, true);
			AppendDat(Result, 9, Manager.Armors, true);
			AppendDat(Result, 10, Manager.Drives, true);
			AppendDat(Result, 11, Manager.Lasers, true);
			AppendDat(Result, 12, Manager.Missiles, true);
			AppendDat(Result, 13, Manager.Shields, true);
			AppendDat(Result, 14, Manager.Specials, true);
			AppendDat(Result, 15, Manager.Clusters, true);
			AppendDat(Result, 16, Manager.Factions, true);
			AppendDat(Result, 17, Manager.Races, true);
			AppendDat(Result, 18, Manager.Ranks, true);
			AppendDat(Result, 19, Manager.Universes, false);

			// This is needed when Universes has no non-default items. The last entry then comes
			// from an earlier collection that left a trailing comma, for example Ranks ending in
			// "," followed by nothing from Universes, and that comma is removed before ");".
			if (Result[Result.Length - 1] == ',') Result.Length--;
			Result.Append(");");
			return Result.ToString();
		}

		private string GetKeys()
		{
			StringBuilder Result = new StringBuilder(1024 * 64);
			Result.Append("var mKeys=new Array(");

			AppendKey(Result, Manager.Buildings, true);
			AppendKey(Result, Manager.Fields, true);
			AppendKey(Result, Manager.Monsters, true);
			AppendKey(Result, Manager.Planets, true);
			AppendKey(Result, Manager.Resources, true);
			AppendKey(Result, Manager.Starbases, true);
			AppendKey(Result, Manager.Wormholes, true);
			AppendKey(Result, Manager.Wrecks, true);
			AppendKey(Result, Manager.Ships, true);
			AppendKey(Result, Manager.Armors, true);
			AppendKey(Result, Manager.Drives, true);
			AppendKey(Result, Manager.Lasers, true);
			AppendKey(Result, Manager.Missiles, true);
			AppendKey(Result, Manager.Shields, true);
			AppendKey(Result, Manager.Specials, true);
			AppendKey(Result, Manager.Clusters, true);
			AppendKey(Result, Manager.Factions, true);
			AppendKey(Result, Manager.Races, true);
			AppendKey(Result, Manager.Ranks, true);
			AppendKey(Result, Manager.Universes, false);

			if (Result[Result.Length - 1] == ',') Result.Length--;
			Result.Append(");");
			return Result.ToString();
		}

		#endregion
	}
}
