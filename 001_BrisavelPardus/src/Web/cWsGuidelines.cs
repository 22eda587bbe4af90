/*
 * Renders the guidelines page from announcements of the confidential rules category, in level
 * order. Each entry with Minor 0 opens a new box headed like "§3 Title", holding its text and
 * update date. Every other entry is appended to the most recently opened box with a heading like
 * "§3.2 Title", whatever its Major.
 */
using System;
using System.Drawing;
using System.Text;
using Brisavel.MX.Web;
using Brisavel.Pardus.Data;
using Brisavel.Pardus;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsGuidelines : cWsPage
    {
	 public cWsGuidelines(cSbManager Manager)
	  : base(Manager, "a_guidelines.html")
	 {
	 }

	 protected override void Render(cHtmlPage Page)
	 {
	  AddTitleFrame(Page);
	  AddMenuFrame(Page);

	  cHtmlFrame F;
	  F = new cHtmlFrame();
	  F.Float = tWebFloat.Center;
	  Page.Add(F);

	  cSbAnnouncement A;
	  // Relies on the level sort putting each major entry before its minors, as minors are appended to
	  // the last major box.
	  Manager.SbAnnouncements.Sort(cSbAnnouncements.SORT_LEVEL_ASCENDING);

	  StringBuilder S;
	  S = new StringBuilder(256);
	  cHtmlBox B = null;
	  cHtmlText T;
	  int i, j;
	  j = Manager.SbAnnouncements.Count;
	  for (i = 0; i < j; i++)
	  {
	   A = Manager.SbAnnouncements[i];
	   if (A.Category != cSbAnnouncement.CATEGORY_CONFIDENTIALRULES) // Guidelines announcements only
		continue;
	   if (A.Minor == 0) // Major
	   {
		// S is cleared and reused for every header and date line.
		S.Length = 0;
		S.Append('§');
		S.Append(A.Major);
		S.Append(' ');
		S.Append(A.Title);

		// Box ids are 'e' plus the major number, e.g. e3.
		B = new cHtmlBox('e' + A.Major.ToString());
		B.HeaderText = S.ToString();
		B.SessionCookie = "a_guidelines";
		B.AddText(A.Text, Color.LightGreen);
		F.Add(B);
		B.AddNewLine();

		S.Length = 0;
		S.Append("\nUpdated on ");
		S.Append(A.Date.ToString("yyyy-MM-dd"));
		S.Append('.');
		T = new cHtmlText();
		T.FontSize = tWebFontSize.Tiny;
		T.FontItalic = true;
		T.Text = S.ToString();
		B.Add(T);
		B.AddNewLine();
	   }
	   else // Minor
	   {
		S.Length = 0;
		S.Append('§');
		S.Append(A.Major);
		S.Append('.');
		S.Append(A.Minor);
		S.Append(' ');
		S.Append(A.Title);

		// A minor met before any major box has been opened is dropped.
		if (B == null)
		 continue;
		B.AddNewLine();
		T = new cHtmlText();
		T.FontColor = Color.LightYellow;
		T.FontHeadline = tWebFontHeadline.H3;
		T.Text = S.ToString();
		B.Add(T);
		B.AddNewLine();

		B.AddText(A.Text, Color.LightBlue);
		B.AddNewLine();

		S.Length = 0;
		S.Append("\nUpdated on ");
		S.Append(A.Date.ToString("yyyy-MM-dd"));
		S.Append('.');
		T = new cHtmlText();
		T.FontSize = tWebFontSize.Tiny;
		T.FontItalic = true;
		T.Text = S.ToString();
		B.Add(T);
		B.AddNewLine();
	   }
	  }
	 }
    }
}
