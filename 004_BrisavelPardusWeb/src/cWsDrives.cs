/*
 * Builds and saves the drives index page. Save first saves the page itself, then creates a
 * cWsDrive for every non-default drive and saves it. Render places drives into one of two tables,
 * Neutral or Federation, each wrapped in a box. The columns of each row follow the header order
 * set in RenderTable.
 */
namespace Brisavel.Pardus.Web
{
    using System.Windows.Forms;
    using System.Drawing;
    using Brisavel.Pardus.Web;
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;
    using Brisavel.Pardus.Data;


    public class cWsDrives : cWsPage
    {
        #region Public Methods (2)

        /// <summary>
        /// "drives" is the page name passed to the page base class.
        /// </summary>
        public cWsDrives(cManager Manager) : base(Manager, "drives")
        {

        }

        public override void Save()
        {
            cDrive d;

            base.Save();
            // Drives are saved in Ids order; Default entries are skipped here and in Render alike.
            foreach (ushort l_Id in Manager.Drives.Ids)
            {
                d = Manager.Drives[l_Id];
                if (d.Default) continue;
                new cWsDrive(d).Save();
            }
        }

        #endregion Public Methods

        #region Protected Methods (1)

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame f = new cHtmlFrame();
            cHtmlTable tn = RenderTable();
            cHtmlTable tf = RenderTable();
            cHtmlImage i;
            cHtmlText t;
            cHtmlRow r;
            cDrive d;

            f.Float = tWebFloat.Left;
            // Only the Neutral box starts visible. Both boxes carry the same session cookie,
            // "dri".
            f.Add(RenderBox(tn, "Neutral", "eNeutral", true));
            f.Add(RenderBox(tf, "Federation", "eFederation", false));
            // IdsSorted fixes the row order within each table.
            foreach (ushort l_Id in Manager.Drives.IdsSorted)
            {
                d = Manager.Drives[l_Id];
                if (d.Default) continue;
                // Any faction other than Neutral lands in the Federation table, including factions
                // not named Federation.
                if (d.Faction == Manager.Factions.Neutral) r = tn.Add();
                else r = tf.Add();

                i = new cHtmlImage();
                i.Url = d.Image;
                // Cell indexes 0 to 7 match the header array in RenderTable: image, Name, Speed,
                // Tank, Evasion, Mass, Price, Requirements.
                r[0].Add(i);
                t = new cHtmlText();
                t.LinkIcon = false;
                // The name links to the drive's HelpKey with ".html" appended, for example "x"
                // becomes "x.html".
                t.LinkUrl = d.HelpKey + ".html";
                t.Text = d.Name;
                r[1].Add(t);
                r[2].AddText(d.Speed, Color.LightGreen);
                r[3].AddText(d.Tank, Color.LightBlue);
                // The char-plus-string concatenation gives text such as "+10%" for an evasion of
                // 10. The cell stays empty when evasion is zero.
                if (d.Evasion > 0) r[4].AddText('+' + d.Evasion.ToString() + '%', Color.Pink);
                r[5].AddText(d.Mass, Color.Magenta);
                
                // The price cell is left empty when PriceBuy is not positive.
                if(d.PriceBuy > 0) RenderPrice(r[6], d.PriceBuy);

                // Only the rank is listed here, as an icon centred vertically plus a linked name;
                // required XP is shown only on the detail page.
                if (!d.RequiredRank.Default)
                {
                    i = new cHtmlImage();
                    i.AlignV = tWebAlignV.Middle;
                    i.Url = d.RequiredRank.Image;
                    r[7].Add(i);
                    t = new cHtmlText();
                    t.LinkIcon = false;
                    t.LinkUrl = d.RequiredRank.HelpKey + ".html";
                    t.Text = d.RequiredRank.Name;
                    r[7].Add(t);
                }
            }
            return f;
        }

        #endregion Protected Methods

        #region Private Methods (2)

        /// <summary>
        /// Wraps a table in a box titled with the drives section plus Title. Name identifies the
        /// box and Visible sets its initial visibility.
        /// </summary>
        private cHtmlBox RenderBox(cHtmlTable Table, string Title, string Name, bool Visible)
        {
            cHtmlBox b = new cHtmlBox(Name);
            b.HeaderText = "Ship & Equipments - Drives :: " + Title;
            b.SessionCookie = "dri";
            b.Visible = Visible;
            b.Add(Table);

            return b;
        }

        /// <summary>
        /// Changing this header order requires updating the r[n] indexes used in Render.
        /// </summary>
        private cHtmlTable RenderTable()
        {
            return new cHtmlTable("", new string[] { "", "Name", "Speed", "Tank", "Evasion", "Mass", "Price", "Requirements" });
        }

        #endregion Private Methods
    }

}
