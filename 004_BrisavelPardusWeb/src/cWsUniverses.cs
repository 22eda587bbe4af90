/*
 * Produces the universes list page and, on save, a cWsUniverse detail page for each non-default
 * universe. Render returns a single right-floated box with its header turned off, holding a
 * three-column table filled in sorted id order.
 */
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;
using Brisavel.MX.Web;
using System.Drawing;

namespace Brisavel.Pardus.Web
{
    public class cWsUniverses : cWsPage
    {
        public cWsUniverses(cManager Manager)
            : base(Manager,  "universes")
        {
        }

        public override void Save()
        {
            base.Save();
            cUniverse item;
            foreach (ushort id in Manager.Universes.Ids)
            {
                item = Manager.Universes[id];
                if (item.Default)
                    continue;

                new cWsUniverse(item).Save();
            }
        }

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlTable table;
            cHtmlImage htmlImage;
            cHtmlText htmlText;
            cHtmlRow row;

            cHtmlBox box;
            cUniverse item;

            // The Requirements cell stays empty unless the universe is premium, in which case it
            // gets an orange Premium only note.
            table = new cHtmlTable("", new[] { "", "Name","Requirements" });

            box = new cHtmlBox();
            box.Float = tWebFloat.Right;
            box.HeaderEnabled = false;
            box.HeaderText = "Politcal - Universes";
            box.Add(table);

            // Default entries are skipped both here and in Save, so the list rows and the saved
            // detail pages cover the same universes.
            foreach (ushort id in Manager.Universes.IdsSorted)
            {
                item = Manager.Universes[id];
                if (item.Default)
                    continue;

                row = table.Add();
                htmlImage = new cHtmlImage();
                htmlImage.Url = item.Image;
                row[0].Add(htmlImage);

                htmlText = new cHtmlText();
                htmlText.LinkIcon = false;
                // The link target is HelpKey with .html appended, the same pattern every list page
                // here uses.
                htmlText.LinkUrl = item.HelpKey + ".html";
                htmlText.Text = item.Name;
                row[1].Add(htmlText);

                if (item.Premium)
                {
                    htmlText = new cHtmlText();
                    htmlText.FontColor = Color.Orange;
                    htmlText.Text = "Premium only";
                    row[2].Add(htmlText);
                }
            }

            return box;
        }
    }
}
