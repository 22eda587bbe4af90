/*
 * Builds the skin pack page: a form with one box per skin, each listing downloadable image packs
 * and stylesheets. File dates and sizes for each entry are read from disk under
 * cConfig.SdkHelpPath. Render calls AddBox to create a box and get its two tables back through out
 * parameters, then fills those tables with AddImages and AddStyle rows. AddStyle embeds each
 * stylesheet's text in a hidden input and adds a PatchPaths call naming that input to the page's
 * end code. A hidden, empty eCode box is added last.
 */
using System;
using System.IO;
using System.Drawing;

using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.MX.Converters;
using Brisavel.MX;

namespace Brisavel.Pardus.Web
{
    public class cWsSkinpacks:cWsPage
    {
        public cWsSkinpacks(cManager Manager)
            :base(Manager, "skinpacks")
        {
        }

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            Page.Scripts.Add("spck");
            Page.Stylesheets.Add("spck");

            cHtmlFrame Frame = new cHtmlFrame();
            Frame.Float = tWebFloat.Right;
            cHtmlBox Box;
            cHtmlTable TableImages;
            cHtmlTable TableStyles;
            cHtmlForm Form = new cHtmlForm();
            Frame.Add(Form);

            // AddBox hands back this box's image and stylesheet tables; the calls that follow must
            // use those tables so their rows land inside this box.
            AddBox(Form, "Artisan", "Standard", "b1", out TableImages, out TableStyles);
            AddImages("artisan_standard", "Standard", TableImages);
            // Each style row's Id (e1a, e1b) names a hidden input and is passed to Copy, Code and
            // PatchPaths, so it has to be distinct across the page.
            AddStyle("artisan_standard1", "General", "e1a", "http://skinart.example/general.css", TableStyles, Page);
            AddStyle("artisan_standard2", "Menu", "e1b", "http://skinart.example/menu.css", TableStyles, Page);

            // Starts hidden and empty, placed 10% from the left and top with 80% width, after the
            // form.
            Box = new cHtmlBox("eCode");
            Box.Class = "skincode";
            Box.Visible = false;

            Box.Left = new cWebUnit(10, tWebUnitType.Percent);
            Box.Top = new cWebUnit(10, tWebUnitType.Percent);
            Box.Width = new cWebUnit(80, tWebUnitType.Percent);
            Frame.Add(Box);
            return Frame;
        }
        /// <summary>
        /// Adds one box to the form with a headline and table for image packs, then a headline and
        /// table for stylesheets, and returns both tables to the caller.
        /// </summary>
        private void AddBox(cHtmlForm Parent, string Author, string Title, string Id, out cHtmlTable Images, out cHtmlTable Styles)
        {
            cHtmlBox Box = new cHtmlBox(Id);
            Box.HeaderText = Author + " :: " + Title;
            Box.SessionCookie = "skinpacks";
            Parent.Add(Box);

            cHtmlText Text = new cHtmlText();
            Text.FontHeadline = tWebFontHeadline.H3;
            Text.Text = "Available imagepacks for skin:";
            Box.Add(Text);

            Images = new cHtmlTable("", "Preview", "Content", "Date", "Size");
            Box.Add(Images);

            Text = new cHtmlText();
            Text.FontHeadline = tWebFontHeadline.H3;
            Text.Text = "Available stylesheets for skin:";
            Box.Add(Text);

            Styles = new cHtmlTable("", "Actions", "Content", "Date", "Size");
            Box.Add(Styles);
        }
        private void AddImages(string Name, string Title, cHtmlTable Table)
        {
            FileInfo File;
            cHtmlImage Image;
            // Each call adds exactly one row: a preview image, a ZIP icon with the download link,
            // the file date and the file size.
            cHtmlRow Row = Table.Add();

            Row[0].AddImage("sp_" + Name + ".png");
            Image = new cHtmlImage();
            Image.AlignV = tWebAlignV.Middle;
            Image.Url = "comp.png";
            Image.Title = "ZIP file";
            Row[1].Add(Image);
            Row[1].AddText(' ');
            string sFile;

            sFile = "sp_" + Name + ".zip";
            Row[1].AddLink(Title, "http://helper.example/" + sFile);

            // Date and size come from the local zip under SdkHelpPath; if that file is missing,
            // Length throws FileNotFoundException, so each listed pack must exist there.
            File = new FileInfo(cConfig.SdkHelpPath + '/' + sFile);
            DateTime LastWrite = File.LastWriteTimeUtc, Now = DateTime.UtcNow;
            // Date colour by age: green up to 30 days, light blue above 30, pink above 180. At 200
            // days both tests pass and the later one wins, giving pink.
            Color C = Color.LightGreen;
            if (Now.Subtract(LastWrite).TotalDays > 30)
                C = Color.LightBlue;
            if (Now.Subtract(LastWrite).TotalDays > 180)
                C = Color.Pink;
            Row[2].AddText(LastWrite.ToString("yyyy-MM-dd"), C);
            // Size uses integer division, so 1500 bytes shows as 1 kB and any file under 1024
            // bytes shows 0 kB.
            Row[3].AddText(cManager.ConvertToPrice(File.Length / 1024) + " kB", Color.LightYellow);
        }
        private void AddStyle(string Name, string Title, string Id, string Url, cHtmlTable Table, cHtmlPage Page)
        {
            // The CSS is read before any row is added, so a missing file throws from the
            // StreamReader constructor without leaving a partial row. The finally block closes the
            // reader even if reading fails.
            StreamReader R = new StreamReader(cConfig.SdkHelpPath + "/sp_" + Name + ".css");
            string Code;
            try
            {
                Code = R.ReadToEnd();
            }
            finally
            {
                R.Close();
            }

            cHtmlRow Row = Table.Add();
            Row[0].AddImage("copy.png");
            Row[0].AddText(' ');
            Row[0].AddLink("Copy to clipboard", "javascript:Copy('" + Id + "')");
            Row[0].AddNewLine();
            Row[0].AddImage("code.png");
            Row[0].AddText(' ');
            Row[0].AddLink("View code", "javascript:Code('" + Id + "')");
            // The hidden input's id is the same Id passed to Copy and Code above. Its value is the
            // trimmed CSS escaped with EncodeEsc.
            cHtmlInput Input = new cHtmlInput(Id);
            Input.Type = tWebInputType.Hidden;
            Input.Value = cConvertWeb.EncodeEsc(Code.Trim());
            Row[0].Add(Input);

            string sFile;
            sFile = "sp_" + Name + ".css";
            // The title links to the given Url in a new window, while the date and size below come
            // from the local copy of the file.
            Row[1].AddLink(Title, Url, "_blank");

            FileInfo File = new FileInfo(cConfig.SdkHelpPath + '/' + sFile);
            DateTime LastWrite = File.LastWriteTimeUtc, Now = DateTime.UtcNow;
            Color C = Color.LightGreen;
            if (Now.Subtract(LastWrite).TotalDays > 30)
                C = Color.LightBlue;
            if (Now.Subtract(LastWrite).TotalDays > 180)
                C = Color.Pink;
            Row[2].AddText(LastWrite.ToString("yyyy-MM-dd"), C);
            Row[3].AddText(cManager.ConvertToPrice(File.Length / 1024) + " kB", Color.LightYellow);
            // Adds one PatchPaths call per stylesheet row to the page's end code, carrying the
            // input id and the style name.
            Page.CodeEnd.Add("PatchPaths('" + Id + "','" + Name + "');");
        }
    }
}
