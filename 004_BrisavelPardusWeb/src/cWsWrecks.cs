/*
 * Produces the wrecks list page and, on save, one cWsWreck detail page for each non-default wreck.
 * Render builds a single right-floated box with its header turned off, holding a two-column table
 * of icon and linked name, and returns that box.
 */
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;
using Brisavel.MX.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsWrecks : cWsPage
    {
        public cWsWrecks(cManager Manager)
            : base(Manager,  "wrecks")
        {
        }

        public override void Save()
        {
            base.Save();
            cWreck item;
            // Ids gives the set of pages to write; Render uses IdsSorted only to order the rows.
            foreach (ushort id in Manager.Wrecks.Ids)
            {
                item = Manager.Wrecks[id];
                if (item.Default)
                    continue;

                new cWsWreck(item).Save();
            }
        }

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlTable table;
            cHtmlImage htmlImage;
            cHtmlText htmlText;
            cHtmlRow row;
            cHtmlBox box;
            cWreck item;

            table = new cHtmlTable("", new[]
            {
                "",
                "Name"
            });

            box = new cHtmlBox();
            box.Float = tWebFloat.Right;
            box.HeaderEnabled = false;
            box.HeaderText = "Stellar - Wrecks";
            box.Add(table);

            // Default wrecks are skipped here as in Save, so every row has a matching saved detail
            // page.
            foreach (ushort id in Manager.Wrecks.IdsSorted)
            {
                item = Manager.Wrecks[id];
                if (item.Default)
                    continue;

                row = table.Add();
                htmlImage = new cHtmlImage();
                htmlImage.Url = item.Image;
                row[0].Add(htmlImage);

                htmlText = new cHtmlText();
                htmlText.LinkIcon = false;
                // The link target is HelpKey with .html appended; the name text is the link,
                // without a link icon.
                htmlText.LinkUrl = item.HelpKey + ".html";
                htmlText.Text = item.Name;
                row[1].Add(htmlText);
            }

            return box;
        }
    }
}
