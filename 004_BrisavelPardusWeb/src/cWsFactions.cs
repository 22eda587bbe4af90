/*
 * Builds and saves the factions index page. Save saves the page, then saves a cWsFaction for each
 * non-default faction. Render fills one two-column table with each faction's image and a name
 * linked to its HelpKey plus ".html". The table sits in a left-floated box whose header is
 * disabled.
 */
namespace Brisavel.Pardus.Web
{
    using System.Windows.Forms;
    using System.Drawing;
    using Brisavel.Pardus.Web;
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;
    using Brisavel.Pardus.Data;


    public class cWsFactions : cWsPage
    {
        #region Public Methods (2)

        public cWsFactions(cManager Manager) : base(Manager, "factions")
        {

        }

        public override void Save()
        {
            cFaction f;

            base.Save();
            // Default factions are skipped in both Save and Render, so placeholders get neither a
            // page nor a row.
            foreach (ushort l_Id in Manager.Factions.Ids)
            {
                f = Manager.Factions[l_Id];
                if (f.Default) continue;
                new cWsFaction(f).Save();
            }
        }

        #endregion Public Methods

        #region Protected Methods (1)

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlTable t = new cHtmlTable("", new string[] { "", "Name" });
            cHtmlImage i;
            cHtmlText o;
            cHtmlRow r;
            cHtmlBox b;
            cFaction f;

            b = new cHtmlBox();
            b.Float = tWebFloat.Left;
            b.HeaderEnabled = false;
            b.HeaderText = "Politcal - Factions";
            b.Add(t);
            // IdsSorted sets row order here, while Save walks the unsorted Ids.
            foreach (ushort l_Id in Manager.Factions.IdsSorted)
            {
                f = Manager.Factions[l_Id];
                if (f.Default) continue;
                // Each new row exposes cells 0 and 1, which match the two headers declared above.
                r = t.Add();
                i = new cHtmlImage();
                i.Url = f.Image;
                r[0].Add(i);
                o = new cHtmlText();
                o.LinkIcon = false;
                o.LinkUrl = f.HelpKey + ".html";
                o.Text = f.Name;
                r[1].Add(o);
            }

            return b;
        }

        #endregion Protected Methods
    }
}
