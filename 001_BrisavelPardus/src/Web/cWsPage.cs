/*
 * Runs the rendering pipeline shared by the web pages. Save builds a cHtmlPage, lets the virtual
 * Render fill it, rewrites catalogue image keys into URLs and writes the HTML as ASCII into a site
 * folder. Save sets mPrivate before each Render, so the title and menu helpers called from Render
 * add the stockholders' parts only in the private pass. Subclasses override Render and build on
 * the protected helpers for title, menu, update date and credits icon. CopyResources is a separate
 * static step that fills both site folders with static files.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
	/// <summary>
	/// Base of the starbase's web pages. Save renders a page once for the public site and once for
	/// the private site (mPrivate set); pages named "a_..." are for stockholders and go to the
	/// private site only. A page without a Render of its own lists the announcements of its
	/// category: customers information for "c_...", traders information for "t_...".
	/// </summary>
	public class cWsPage
	{
		/// <summary>
		/// Pages read this manager's collections and also sort them in place.
		/// </summary>
		public readonly cSbManager Manager;
		/// <summary>
		/// Meaningful only during Save. After Save returns it keeps the value of the last pass,
		/// which is always true.
		/// </summary>
		protected bool mPrivate;
		/// <summary>
		/// Output file name. Its prefix decides which sites get the page, which announcement
		/// category the default Render shows, and the info box cookie.
		/// </summary>
		private readonly string mName;

		public cWsPage(cSbManager Manager, string Name)
		{
			this.Manager = Manager;
			mName = Name;
		}

		/// <summary>
		/// Copies the shared web files and then Basizer's own into both site folders; Basizer's
		/// files overwrite shared ones of the same name.
		/// </summary>
		public static void CopyResources()
		{
			// Every file of every existing source goes into both folders.
			string[] Folders = new string[] { cConfig.BasizerWebPublicPath, cConfig.BasizerWebPrivatePath };
			string[] Sources = new string[] { cConfig.SdkWebResourcesPath, cConfig.BasizerWebResourcesPath };
			for (int s = 0; s < Sources.Length; s++)
			{
				// A missing source folder is skipped. The target folders must already exist,
				// because File.Copy does not create directories.
				if (!Directory.Exists(Sources[s]))
					continue;
				string[] Files = Directory.GetFiles(Sources[s]);
				for (int i = 0; i < Files.Length; i++)
					for (int f = 0; f < Folders.Length; f++)
						File.Copy(Files[i], Folders[f] + '/' + Path.GetFileName(Files[i]), true);
			}
		}

		public virtual void Save()
		{
			// For example, "a_votes.html" is written once, to the private site only, while
			// "c_info.html" is written twice, public first.
			if (!mName.StartsWith("a_"))
				Save(false, cConfig.BasizerWebPublicPath);
			Save(true, cConfig.BasizerWebPrivatePath);
		}

		private void Save(bool Private, string Folder)
		{
			// Must be set before Render, because AddTitleFrame and AddMenuFrame read it.
			mPrivate = Private;
			cHtmlPage Page = new cHtmlPage();
			Page.Title = GetBaseName();
			// With no account configured, the Author is left unset.
			if (Manager.SbConfig.Account != null)
				Page.Author = Manager.SbConfig.Account.Name;
			Render(Page);

			// Catalogue images are stored as "pi:" (images) and "pv:" (various) keys; the page gets
			// the full URLs, as cPardusItem.ImageUrl builds them.
			StringBuilder Html = new StringBuilder(Page.ToString());
			Html.Replace("src=\"pi:", "src=\"http://" + cConfig.PardusImagesUrl + '/');
			Html.Replace("src=\"pv:", "src=\"http://" + cConfig.PardusVariousUrl + '/');
			// Replaces any existing file. Encoding.ASCII writes any character above 127 as '?'.
			StreamWriter Writer = new StreamWriter(Folder + '/' + mName, false, Encoding.ASCII);
			// The finally block closes the writer even when Write throws.
			try { Writer.Write(Html.ToString()); }
			finally { Writer.Close(); }
		}

		protected virtual void Render(cHtmlPage Page)
		{
			AddTitleFrame(Page);
			AddMenuFrame(Page);

			cHtmlFrame F = new cHtmlFrame();
			F.Float = tWebFloat.Center;
			Page.Add(F);

			// Any name not starting with "t_" falls back to customers information.
			byte Category = mName.StartsWith("t_") ? cSbAnnouncement.CATEGORY_TRADERSINFO : cSbAnnouncement.CATEGORY_CUSTOMERSINFO;
			// Sorts the shared collection in place, so the new order stays for every later reader.
			Manager.SbAnnouncements.Sort(cSbAnnouncements.SORT_LEVEL_ASCENDING);
			for (int i = 0; i < Manager.SbAnnouncements.Count; i++)
			{
				cSbAnnouncement A = Manager.SbAnnouncements[i];
				if (A.Category != Category)
					continue;
				// The box id joins major and minor, for example "e3_1" for major 3 and minor 1.
				cHtmlBox B = new cHtmlBox("e" + A.Major + "_" + A.Minor);
				// For example, major 3, minor 0 and title "Fees" give "§3 Fees", while minor 2
				// gives "§3.2 Fees".
				B.HeaderText = "\u00a7" + A.Major + (A.Minor > 0 ? "." + A.Minor : "") + " " + A.Title;
				// Built from the first letter of the page name, for example "c_info" for
				// "c_info.html".
				B.SessionCookie = mName.Substring(0, 1) + "_info";
				B.AddText(A.Text, Color.LightGreen);
				cHtmlText T = new cHtmlText();
				T.FontSize = tWebFontSize.Tiny;
				T.FontItalic = true;
				T.Text = "\n\nUpdated on " + A.Date.ToString("yyyy-MM-dd") + ".";
				B.Add(T);
				F.Add(B);
			}
			AddUpdateDate(F);
		}

		protected void AddTitleFrame(cHtmlPage Page)
		{
			cHtmlBox B = new cHtmlBox();
			B.HeaderEnabled = false;
			B.Width = new cWebUnit(100f, tWebUnitType.Percent);

			cHtmlText T = new cHtmlText();
			T.FontHeadline = tWebFontHeadline.Header1;
			// The type icon appears only for a set, non-default type. With no type at all, the
			// subtitle starts with " at ".
			if (Manager.SbConfig.Type != null && !Manager.SbConfig.Type.Default)
			{
				cHtmlImage I = new cHtmlImage();
				I.AlignV = tWebAlignV.Middle;
				I.Url = Manager.SbConfig.Type.Image;
				T.Add(I);
			}
			T.AddText(' ');
			T.AddText(GetBaseName());
			B.Add(T);

			StringBuilder S = new StringBuilder(128);
			if (Manager.SbConfig.Type != null)
				S.Append(Manager.SbConfig.Type.Name);
			S.Append(" at ");
			S.Append(Manager.SbConfig.Location);
			// The universe is named only when an account exists and its universe is not the
			// default.
			if (Manager.SbConfig.Account != null && !Manager.SbConfig.Account.Universe.Default)
			{
				S.Append(" (");
				S.Append(Manager.SbConfig.Account.Universe.Name);
				S.Append(')');
			}
			if (mPrivate)
				S.Append(" - stockholders' pages");
			B.AddText(S.ToString(), Color.LightBlue);
			Page.Add(B);
		}

		/// <summary>
		/// Links only the pages the publishing options create; the stockholders' group is on the
		/// private site only.
		/// </summary>
		protected void AddMenuFrame(cHtmlPage Page)
		{
			cSbConfigPublishing P = Manager.SbConfig.Publishing;
			cHtmlFrame F = new cHtmlFrame();
			F.Float = tWebFloat.Right;
			F.Width = new cWebUnit(200f);

			// Each group box has its own id, but all of them share the "menu" session cookie.
			cHtmlBox B = AddMenu(F, "nG", "General");
			AddMenu(B, true, "News", "index.html");
			AddMenu(B, P.WsMap, "Map", "map.html");
			// Contact needs an account, because the link is built from its universe key and name.
			if (P.WsContact && Manager.SbConfig.Account != null)
			{
				cHtmlText T = new cHtmlText();
				T.LinkUrl = "#";
				// The account name is URL-escaped. The handler returns false so the browser does
				// not follow the "#" link after opening the window.
				T.OnClickSingle = "window.open('http://" + Manager.SbConfig.Account.Universe.Key + ".pardus.at/sendmsg.php?to=" + Uri.EscapeDataString(Manager.SbConfig.Account.Name) + "','_blank','width=540,height=434');return false;";
				T.Text = "Contact";
				B.Add(T);
				B.AddNewLine();
			}

			B = AddMenu(F, "nC", "Customers");
			AddMenu(B, P.WsCalculator, "Price calculator", "c_calculator.html");
			AddMenu(B, P.WsOrders, "Bookings", "c_bookings.html");
			AddMenu(B, P.WsCustomersHall, "Hall of customers", "c_hall.html");
			AddMenu(B, P.WsInfoCustomers, "Information", "c_info.html");

			B = AddMenu(F, "nI", "Inventory");
			AddMenu(B, P.WsShips, "Ships", "i_ships.html");
			AddMenu(B, P.WsArmors, "Armors", "i_armors.html");
			AddMenu(B, P.WsDrives, "Drives", "i_drives.html");
			AddMenu(B, P.WsLasers, "Lasers", "i_lasers.html");
			AddMenu(B, P.WsMissiles, "Missiles", "i_missiles.html");
			AddMenu(B, P.WsShields, "Shields", "i_shields.html");
			AddMenu(B, P.WsSpecials, "Specials", "i_specials.html");

			B = AddMenu(F, "nT", "Traders");
			AddMenu(B, P.WsResources, "Commodities", "t_commodities.html");
			AddMenu(B, P.WsInfoTraders, "Information", "t_info.html");

			if (mPrivate)
			{
				B = AddMenu(F, "nA", "Stockholders");
				AddMenu(B, P.WsStockholders, "Stockholders", "a_stockholders.html");
				AddMenu(B, P.WsVotes, "Votings", "a_votes.html");
				AddMenu(B, P.WsGuidelines, "Guidelines", "a_guidelines.html");
				AddMenu(B, P.WsAccountings, "Accountings", "a_accountings.html");
			}

			// A group with no page left is dropped.
			for (int i = F.Count - 1; i >= 0; i--)
				if (F[i].Count == 0)
					F.Delete(i);
			Page.Add(F);
		}

		protected void AddUpdateDate(cHtmlObject Parent)
		{
			cHtmlText T = new cHtmlText();
			T.FontSize = tWebFontSize.Tiny;
			T.FontItalic = true;
			T.FontColor = Color.Gray;
			// Uses the local machine time at render, not GMT.
			T.Text = "\nLast update: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			Parent.Add(T);
		}

		protected void AddCreditsImage(cHtmlObject Parent)
		{
			cHtmlImage I = new cHtmlImage();
			I.AlignV = tWebAlignV.Middle;
			I.Title = "Credits";
			// Save rewrites the "pi:" key to a full URL.
			I.Url = "pi:credits_16x16.png";
			Parent.Add(I);
		}

		private cHtmlBox AddMenu(cHtmlFrame Frame, string Id, string Text)
		{
			cHtmlBox B = new cHtmlBox(Id);
			B.HeaderText = Text;
			B.HeaderTitle = "Click to expand/collapse.";
			B.SessionCookie = "menu";
			Frame.Add(B);
			return B;
		}

		private void AddMenu(cHtmlBox Box, bool Visible, string Text, string Url)
		{
			// A disabled option adds nothing. A group left empty this way is removed by
			// AddMenuFrame.
			if (!Visible)
				return;
			Box.AddLink(Text, Url);
			Box.AddNewLine();
		}

		private string GetBaseName()
		{
			// A null or empty name falls back to the company name; for example, company "X" gives
			// "X starbase".
			if (Manager.SbConfig.Name != null && Manager.SbConfig.Name != "")
				return Manager.SbConfig.Name;
			return Manager.SbConfig.CompanyName + " starbase";
		}
	}
}
