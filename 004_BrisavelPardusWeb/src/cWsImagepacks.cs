/*
 * Builds a page listing downloadable image packs, one box with a table per contributor. Render
 * calls GetTable for each box and then AddRow for each pack in it. GetTable's Visible flag must
 * match AddRow's Info flag, because the two kinds of row fill different columns. The short AddRow
 * form derives preview and archive names from a creator key and a pack name, then reads the
 * archive's date and size from disk for the last two columns.
 */
namespace Brisavel.Pardus.Web
{
    using System.Drawing;
    using System.Text;
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;

    /// <summary>
    /// Page registered under the key "imagepacks" through the cWsPage base.
    /// </summary>
    public class cWsImagepacks : cWsPage
    {
        public cWsImagepacks(cManager Manager)
            : base(Manager, "imagepacks")
        {
        }

        /// <summary>
        /// Creates a new frame on each call and does not read Page; boxes appear in call order.
        /// </summary>
        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame Result;
            cHtmlTable Table;

            Result = new cHtmlFrame();
            Result.Float = tWebFloat.LR;


            // Only the first box is Visible: its header is hidden and its three-column table takes
            // the one Info=false row below.
            Table = GetTable(Result, "Pardus", "Official image pack", "e1", true);
            // Passes absolute URLs and Info=false, so the link is used as given, no file is read
            // from disk, and the title "Complete" suppresses the partial-pack note.
            AddRow(Table, "http://static.pardus.at/various/logo/pardus_logo64.png", "Complete", "http://static.pardus.at/downloads/images.zip", false);

            // Every other box is collapsible, uses the four-column layout and gets rows from the
            // short AddRow form, which always sets Info=true. The 15 box ids are all distinct.
            Table = GetTable(Result, "Quillon", "Ship pack", "e9", false);
            AddRow(Table, "quillon", "ships", "Ships (incomplete)");

            Table = GetTable(Result, "Brennik", "Ship pack", "e8", false);
            AddRow(Table, "brennik", "ships", "Ships");

            Table = GetTable(Result, "Sandor", "Neon ship pack", "e11", false);
            AddRow(Table, "sandor", "ships", "Ships (Halvard mod)");

            Table = GetTable(Result, "Orrin Vale", "Ribbon pack", "e14", false);
            AddRow(Table, "orrin_vale", "ribbons", "Ribbons");

            Table = GetTable(Result, "Morlen", "Traders pack", "e2", false);
            AddRow(Table, "morlen", "resources", "Commodities");

            Table = GetTable(Result, "Velra", "Ship pack", "e3", false);
            // A box takes several rows when a creator has several packs; each name part must match
            // files stored on disk.
            AddRow(Table, "velra", "ships", "Ships");
            AddRow(Table, "velra", "ships_xmas", "Ships (X-mas)");

            Table = GetTable(Result, "Tavro KB", "Various packs", "e6", false);
            AddRow(Table, "tavrokb", "resources", "Resources (soft)");
            AddRow(Table, "tavrokb", "ui", "User Interface");

            Table = GetTable(Result, "Celdrin", "Environment", "e15", false);
            AddRow(Table, "celdrin", "environment", "Environment (Planets)");

            Table = GetTable(Result, "Ostra", "UI pack", "e13", false);
            AddRow(Table, "ostra", "ui_syndicate_logos", "UI (Syndicate logos)");

            Table = GetTable(Result, "Fenwick", "UI packs", "e7", false);
            AddRow(Table, "fenwick", "ui_fed_blue", "User Interface (Federation)");
            AddRow(Table, "fenwick", "ui_emp_red", "User Interface (Empire)");
            AddRow(Table, "fenwick", "ui_uni_yellow", "User Interface (Union)");
            AddRow(Table, "fenwick", "ui_gray", "User Interface (Neutral)");
            AddRow(Table, "fenwick", "ui_green", "User Interface (Lucidi)");
            AddRow(Table, "fenwick", "ui_nhd_blue", "User Interface (Nighthawk Deluxe)");
            AddRow(Table, "fenwick", "ui_rad_yellow", "User Interface (Radioactive)");
            AddRow(Table, "fenwick", "ui_pink", "User Interface (Pink)");
            AddRow(Table, "fenwick", "ui_aqua", "User Interface (Aqua)");

            Table = GetTable(Result, "Halvard", "Various packs", "e4", false);
            AddRow(Table, "halvard", "buildings", "Buildings");
            AddRow(Table, "halvard", "environment", "Environment");
            AddRow(Table, "halvard", "equipment", "Equipment");
            AddRow(Table, "halvard", "monsters1", "Monsters");
            AddRow(Table, "halvard", "monsters2", "Monsters (numbered)");
            AddRow(Table, "halvard", "ships", "Ships");
            AddRow(Table, "halvard", "ships_xmas", "Ships (X-mas)");

            Table = GetTable(Result, "Pemberlo", "Ship pack", "e10", false);
            AddRow(Table, "pemberlo", "ships", "Ships");
            AddRow(Table, "pemberlo", "ships_xmas", "Ships (X-mas)");

            Table = GetTable(Result, "Corvane", "Fanart pack", "e12", false);
            AddRow(Table, "corvane", "ui", "User interface");

            Table = GetTable(Result, "Ilmari", "Toon pack", "e5", false);
            AddRow(Table, "ilmari", "environment", "Environment");
            AddRow(Table, "ilmari", "ships", "Ships");
            AddRow(Table, "ilmari", "ui", "User interface");

            return Result;
        }

        /// <summary>
        /// Derives both file names from the same prefix, so a preview image and its archive differ
        /// only in extension.
        /// </summary>
        private void AddRow(cHtmlTable Table, string Creator, string Name, string Title)
        {
            StringBuilder Image;
            StringBuilder File;

            // Example: Creator "velra", Name "ships" gives ip_velra_ships.png and
            // ip_velra_ships.zip.
            Image = new StringBuilder(128);
            Image.Append("ip_");
            Image.Append(Creator);
            Image.Append('_');
            Image.Append(Name);
            Image.Append(".png");

            File = new StringBuilder(128);
            File.Append("ip_");
            File.Append(Creator);
            File.Append('_');
            File.Append(Name);
            File.Append(".zip");

            AddRow(Table, Image.ToString(), Title, File.ToString(), true);
        }

        /// <summary>
        /// Fills column 0 with the preview and column 1 with the download link; Info decides
        /// whether columns 2 and 3 show file date and size or the fixed comment text.
        /// </summary>
        private void AddRow(cHtmlTable Table, string Image, string Title, string File, bool Info)
        {
            System.IO.FileInfo FI;
            System.DateTime D;
            System.DateTime Now;
            cHtmlRow Row;
            cHtmlImage Link;
            cHtmlText T;

            Row = Table.Add();

            Row[0].AddImage(Image);

            Link = new cHtmlImage();
            Link.AlignV = tWebAlignV.Middle;
            Link.Url = "comp.png";
            Link.Title = "ZIP file";
            Row[1].Add(Link);
            Row[1].AddText(' ');
            // With Info the bare file name gets a fixed download host prefixed; without it, File
            // already holds a full URL.
            Row[1].AddLink(Title, Info ? "http://imagepacks.example/" + File : File);
            // Every title other than exactly "Complete" gets the red note, so all packs built by
            // the short form carry it.
            if (Title != "Complete")
            {
                T = new cHtmlText();
                T.FontColor = Color.Red;
                T.FontSize = tWebFontSize.L;
                T.Text = "\n\n(partial imagepack)";
                Row[1].Add(T);
            }

            if (Info)
            {
                Color C;
                // Reads the archive from the cConfig.SdkHelpPath folder. If it is missing,
                // FileInfo.Length throws FileNotFoundException, so every listed archive has to
                // exist there.
                FI = new System.IO.FileInfo(cConfig.SdkHelpPath + '/' + File);

                D = FI.LastWriteTimeUtc;
                Now = System.DateTime.UtcNow;
                C = Color.LightGreen;
                // The later check overrides the earlier one: up to 30 days gives LightGreen, 45
                // days LightBlue, 200 days Pink.
                if (Now.Subtract(D).TotalDays > 30.0)
                    C = Color.LightBlue;
                if (Now.Subtract(D).TotalDays > 180.0)
                    C = Color.Pink;
                Row[2].AddText(D.ToString("yyyy-MM-dd"), C);


                // Integer division drops the remainder before formatting: 2,500,000 bytes gives
                // 2441, then formatted by cManager.ConvertToPrice and followed by kB.
                Row[3].AddText(cManager.ConvertToPrice(FI.Length / 1024L) + " kB", Color.LightYellow);
            }
            else
            {
                // Column 2 is the Comment column of the three-column table, holding an intro with
                // two links that open in a new window.
                Row[2].AddText("This is the official image pack of ");
                Row[2].AddLink("Pardus", "http://pardus.at", "_blank");
                Row[2].AddText(".\n\n");
                Row[2].AddText("Please read the ", Color.LightGreen);
                Row[2].AddLink("FAQ", "http://www.pardus.at/index.php?section=faq_technical", "_blank");
                Row[2].AddText(" for help !", Color.LightGreen);
            }
        }

        /// <summary>
        /// Creates the box, adds it to the frame and returns its empty table for AddRow to fill.
        /// </summary>
        private cHtmlTable GetTable(cHtmlFrame Frame, string Creator, string Title, string Id, bool Visible)
        {
            cHtmlBox Box;
            cHtmlTable Result;

            Box = new cHtmlBox(Id);
            Box.HeaderText = Creator + " :: " + Title;
            // Hiding the header leaves the box always shown; the others share the session cookie
            // name ipck.
            if (Visible)
                Box.HeaderEnabled = false;
            else
                Box.SessionCookie = "ipck";
            Frame.Add(Box);

            // Column count follows Visible: three for the comment row, four for date and size,
            // matching the Row indexes AddRow writes.
            if (Visible)
                Result = new cHtmlTable("", new string[] { "Preview", "Content", "Comment" });
            else
                Result = new cHtmlTable("", new string[] { "Preview", "Content", "Date", "Size" });
            Box.Add(Result);

            return Result;
        }
    }
}
