/*
 * Renders the start page: an information box followed by up to ten welcome announcements, newest
 * first. The information box shows either the configured custom news head or a default text. The
 * default text carries company and alliance banners and names, and each part is skipped when its
 * setting is empty.
 */
using System;
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsIndex : cWsPage
    {
	 public cWsIndex(cSbManager Manager)
	  : base(Manager, "index.html")
	 {
	 }

	 protected override void Render(cHtmlPage Page)
	 {
	  AddTitleFrame(Page);
	  AddMenuFrame(Page);

	  cHtmlFrame F;
	  F = new cHtmlFrame();
	  F.Float = tWebFloat.Center;

	  cSbAnnouncement A;
	  // Date-descending order makes the first ten welcome entries the newest ten.
	  Manager.SbAnnouncements.Sort(cSbAnnouncements.SORT_DATE_DESCENDING);

	  cHtmlImage I;
	  cHtmlText T;
	  cHtmlBox B = new cHtmlBox("eInfo");
	  B.AlignH = tWebAlignH.Center;
	  B.HeaderText = "Information";
	  B.SessionCookie = "index";
	  F.Add(B);

	  if (Manager.SbConfig.Publishing.WsNewsCustom)
	  {
	   T = new cHtmlText();
	   T.Text = Manager.SbConfig.Publishing.WsNewsHead;
	   T.Xtf = true;
	   B.Add(T);
	  }
	  else
	  {
	   T = new cHtmlText();
	   T.FontHeadline = tWebFontHeadline.H3;
	   T.Text = "This starbase is part of:\n";
	   B.Add(T);
	   if (Manager.SbConfig.CompanyBanner != "")
	   {
		I = new cHtmlImage();
		I.Url = Manager.SbConfig.CompanyBanner;
		B.Add(I);
	   }
	   if (Manager.SbConfig.CompanyName != "")
	   {
		T = new cHtmlText();
		T.FontColor = Color.Orange;
		T.FontBold = true;
		T.Text = "\n\n--- " + Manager.SbConfig.CompanyName + " ---";
		B.Add(T);
	   }
	   T = new cHtmlText();
	   T.FontHeadline = tWebFontHeadline.H3;
	   T.Text = "\nSafe business under jurisdiction of:\n";
	   B.Add(T);
	   if (Manager.SbConfig.AllianceBanner != "")
	   {
		I = new cHtmlImage();
		I.Url = Manager.SbConfig.AllianceBanner;
		B.Add(I);
	   }
	   if (Manager.SbConfig.AllianceName != "")
	   {
		T = new cHtmlText();
		T.FontColor = Color.Orange;
		T.FontBold = true;
		T.Text = "\n\n--- " + Manager.SbConfig.AllianceName + " ---";
		B.Add(T);
	   }
	  }

	  int n = 0;
	  int j = Manager.SbAnnouncements.Count;
	  for (int i = 0; i < j; i++)
	  {
	   // This check runs before the category test, so at most ten welcome boxes (eN0 to eN9) are
	   // added, however many announcements follow.
	   if (n > 9)
		break;
	   A = Manager.SbAnnouncements[i];
	   if (A.Category != cSbAnnouncement.CATEGORY_WELCOME)
		continue;
	   B = new cHtmlBox("eN" + n.ToString());
	   B.HeaderText = A.Date.ToString("yyyy-MM-dd") + ": " + A.Title;
	   B.Text = A.Text;
	   F.Add(B);
	   n++;
	  }

	  // The frame goes onto the page only after all its boxes are in it.
	  Page.Add(F);
	 }
    }
}
