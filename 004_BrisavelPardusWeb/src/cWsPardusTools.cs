/*
 * Builds the tools download page as one left-floated frame holding three boxes stacked in this
 * order: download, included applications, and about, with a line break after the first two.
 * Versions come from a single cApplicationVersions object loaded at the start of Render, so the
 * SDK line and every table row read the same loaded data. All three boxes use the same session
 * cookie name, "pt", and differ only in their ids. In debug mode the download box also reads the
 * setup file on disk to show its date and size.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

using Brisavel.Pardus;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Game;

namespace Brisavel.Pardus.Web
{
	public class cWsPardusTools : cWsPage
	{
		public cWsPardusTools(cManager Manager)
			: base(Manager, "pardustools") { }

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			// Loaded once here. The SDK version line and each application row below call
			// ToString(true) on members of this same instance, so Load has to run before any of
			// them.
			cApplicationVersions Versions = new cApplicationVersions();
			Versions.Load();

			cHtmlFrame Frame = new cHtmlFrame();
			Frame.Float = tWebFloat.Left;

			// These four locals are reused. Each new part is created into the variable and added
			// to its box before the variable is overwritten, so an Add must follow every new
			// assignment.
			cHtmlBox Box;
			cHtmlTable Table;
			cHtmlImage Image;
			cHtmlText Text;

			Box = new cHtmlBox("eDownload");
			Box.HeaderText = "Brisavel PardusTools 2 :: Download";
			Box.SessionCookie = "pt";

			Text = new cHtmlText();
			Text.FontColor = Color.LightYellow;
			Text.Text = "You can download Brisavel PardusTools 2 right from the link below:\n\n";
			Box.Add(Text);

			Image = new cHtmlImage();
			Image.AlignV = tWebAlignV.Middle;
			Image.Url = "mxpt.png";
			Box.Add(Image);

			Text = new cHtmlText();
			Text.LinkIcon = false;
			Text.LinkUrl = "http://downloads.example/pardustools2.exe";
			Text.Text = "http://downloads.example/pardustools2.exe";
			Box.Add(Text);

			Text = new cHtmlText();
			Text.FontColor = Color.LightBlue;
			// The version shown is the Sdk entry of the loaded versions, and the leading blank
			// lines separate it from the link above.
			Text.Text = "\n\nVersion: " + Versions.Sdk.ToString(true);
			Box.Add(Text);

			// Only in debug mode. The path is relative, so it resolves against the process's
			// current directory, two levels up, and the setup executable has to be there when the
			// page is rendered.
			if (cConfig.SdkDebugMode)
			{
				FileInfo Info = new FileInfo("../../pardustools2.exe");

				Text = new cHtmlText();
				Text.FontColor = Color.LightBlue;
				// The file's last write time is taken in UTC and formatted as four-digit year,
				// month and day joined by hyphens.
				Text.Text = "\nRelease date: " + Info.LastWriteTimeUtc.ToString("yyyy-MM-dd");
				Box.Add(Text);

				Text = new cHtmlText();
				Text.FontColor = Color.LightBlue;
				// The byte count is formatted with cManager.ConvertToPrice, the same helper the
				// rank pages use for mission counts, not with a plain ToString.
				Text.Text = "\nSize: " + cManager.ConvertToPrice(Info.Length) + " Bytes";
				Box.Add(Text);
			}

			Text = new cHtmlText();
			Text.FontBold = true;
			Text.FontItalic = true;
			Text.Text = "\n\nRequirements:";
			Box.Add(Text);

			Text = new cHtmlText();
			Text.FontItalic = true;
			Text.Text = "\n\nOS: Microsoft Windows 2000, Windows XP, Windows Vista." +
				"\nFramework: Microsoft NET 1.1." +
				"\nLegal: Freeware.";
			Box.Add(Text);

			Frame.Add(Box);
			Frame.Add(cHtmlText.NewLine);

			Box = new cHtmlBox("eApps");
			Box.HeaderText = "Brisavel PardusTools 2 :: Applications";
			Box.SessionCookie = "pt";

			Text = new cHtmlText();
			Text.Text = "Current downloadable setup package contains:\n\n";
			Box.Add(Text);

			// The empty first argument does not become a cell. The remaining four names line up
			// with Row[0] to Row[3] below, and the other tables in these pages follow the same
			// pattern.
			Table = new cHtmlTable("", "Name", "Discription", "Version", "Restrictions");

			cHtmlRow Row;

			// Each Table.Add returns a new row whose cells are reached by index. A restriction is
			// added as coloured text into Row[3], and rows with no restriction leave that cell
			// empty.
			Row = Table.Add();
			Row[0].Text = "Basizer";
			Row[1].Text = "Managment tool for starbases.";
			Row[2].Text = Versions.Basizer.ToString(true);
			Text = new cHtmlText();
			Text.FontColor = Color.Orange;
			Text.Text = "Alliance only **";
			Row[3].Add(Text);

			Row = Table.Add();
			Row[0].Text = "Confizer";
			Row[1].Text = "Configuration.";
			Row[2].Text = Versions.Confizer.ToString(true);

			Row = Table.Add();
			Row[0].Text = "Encyclopedia";
			Row[1].Text = "Offline version of this encyclopedia.";
			Row[2].Text = Versions.Encyclopedia.ToString(true);

			Row = Table.Add();
			Row[0].Text = "Gamizer";
			Row[1].Text = "Customized client for www.pardus.at.";
			Row[2].Text = Versions.Gamizer.ToString(true);
			Text = new cHtmlText();
			Text.FontColor = Color.LightCyan;
			Text.Text = "Experimental *";
			Row[3].Add(Text);

			Row = Table.Add();
			Row[0].Text = "Helpizer";
			Row[1].Text = "Creation tool for encyclopedia.";
			Row[2].Text = Versions.Helpizer.ToString(true);
			Text = new cHtmlText();
			Text.FontColor = Color.Orange;
			Text.Text = "Alliance only **";
			Row[3].Add(Text);

			Row = Table.Add();
			Row[0].Text = "Leadizer";
			Row[1].Text = "Alliance management tool.";
			Row[2].Text = Versions.Leadizer.ToString(true);
			Text = new cHtmlText();
			Text.FontColor = Color.Red;
			Text.Text = "Not released ***";
			Row[3].Add(Text);

			Row = Table.Add();
			Row[0].Text = "Mapizer";
			Row[1].Text = "Mapping tool and sector managment.";
			Row[2].Text = Versions.Mapizer.ToString(true);
			Text = new cHtmlText();
			Text.FontColor = Color.Red;
			Text.Text = "Not released ***";
			Row[3].Add(Text);

			Row = Table.Add();
			Row[0].Text = "Synchrizer";
			Row[1].Text = "Server for client tools.";
			Row[2].Text = Versions.Synchrizer.ToString(true);
			Text = new cHtmlText();
			Text.FontColor = Color.Red;
			Text.Text = "Not released ***";
			Row[3].Add(Text);

			Row = Table.Add();
			Row[0].Text = "Trayizer";
			Row[1].Text = "Quick launch application.";
			Row[2].Text = Versions.Trayizer.ToString(true);

			Box.Add(Table);

			// The legend's colours and star counts mirror the markers in the Restrictions column:
			// cyan with one star, orange with two, red with three. Changing a marker means
			// changing its legend line too.
			Text = new cHtmlText();
			Text.FontColor = Color.LightCyan;
			Text.Text = "\n* Development canceled, technology will be included as features.\n";
			Box.Add(Text);

			Text = new cHtmlText();
			Text.FontColor = Color.Orange;
			Text.Text = "** Activation key required (available only for alliance members).\n";
			Box.Add(Text);

			Text = new cHtmlText();
			Text.FontColor = Color.Red;
			Text.Text = "*** No release available for users (alpha state).\n\n";
			Box.Add(Text);

			Text = new cHtmlText();
			Text.FontColor = Color.LightGreen;
			Text.FontUnderline = true;
			Text.Text = "Bonus stuff:";
			Box.Add(Text);

			Text = new cHtmlText();
			Text.FontColor = Color.LightGreen;
			Text.Text = "\n\n- AP calculator" +
				"\n- Building maxes calculator." +
				"\n- Overskilling calculator." +
				"\n- Small web link collection." +
				"\n- Nova's wallpapers for splash window." +
				"\n- Offline imagepack packages." +
				"\n- Other stuffz.";
			Box.Add(Text);

			Frame.Add(Box);
			Frame.Add(cHtmlText.NewLine);

			Box = new cHtmlBox("eAbout");
			Box.HeaderText = "Brisavel PardusTools 2 :: About";
			Box.SessionCookie = "pt";

			cHtmlFrame Innerframe = new cHtmlFrame();
			Innerframe.Float = tWebFloat.Left;

			Image = new cHtmlImage();
			Image.AlignV = tWebAlignV.Middle;
			Image.Url = "maxi.jpg";
			Innerframe.Add(Image);

			Box.Add(Innerframe);

			Text = new cHtmlText();
			Text.FontColor = Color.Yellow;
			Text.Text = "Brisavel PardusTools 2" +
				"\nCopyright (c)2005-2007 by John Q. Sample." +
				"\n\nThis software is freeware.\nIt is forbidden to use its content for commercial products !";
			Box.Add(Text);

			Box.Add(new cHtmlFloatTerminator());

			Frame.Add(Box);

			return Frame;
		}
	}
}
