/*
 * Produces the specials list page and, on save, one detail page per special. Save runs the base
 * save and then writes a cWsSpecial for every non-default id in Manager.Specials. Render builds a
 * right-floated frame with two boxes, Neutral and Union, each holding its own five-column table,
 * and walks the specials in sorted id order so each table's rows follow that order. Default
 * entries are skipped in both paths.
 */
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
    public class cWsSpecials : cWsPage
    {
        public cWsSpecials(cManager Manager)
            : base(Manager,  "specials")
        {
            
        }

        public override void Save()
        {
            base.Save();

            cSpecial item;
            // Save walks Ids while Render walks IdsSorted; both skip the same default entries, so
            // the list and the saved detail pages cover the same specials.
            foreach (ushort id in Manager.Specials.Ids)
            {
                item = Manager.Specials[id];
                if (item.Default)
                    continue;

                new cWsSpecial(item).Save();
            }
        }

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame frame;
            cHtmlTable table;
            cHtmlTable tableU;
            cHtmlRow row;
            cHtmlBox box;
            cSpecial item;
            cHtmlText htmlText;
            cHtmlImage htmlImage;

            frame = new cHtmlFrame();
            frame.Float = tWebFloat.Right;

            // Both tables use the same five headers, and the rows below fill cells 0 to 4 in that
            // header order: icon, name, mass, price, requirements.
            table = new cHtmlTable("", new[]
            {
                "",
                "Name",
                "Mass",
                "Price",
                "Requirements"
            });
            tableU = new cHtmlTable("", new[]
            {
                "",
                "Name",
                "Mass",
                "Price",
                "Requirements"
            });

            box = new cHtmlBox("eN");
            box.HeaderText = "Ships & Equipment - Specials :: Neutral";
            box.SessionCookie = "spe";
            box.Add(table);
            frame.Add(box);

            // Both boxes share the session cookie spe, and only the Neutral box starts visible, so
            // the Union table is hidden at first.
            box = new cHtmlBox("eU");
            box.HeaderText = "Ships & Equipment - Specials :: Union";
            box.SessionCookie = "spe";
            box.Visible = false;
            box.Add(tableU);
            frame.Add(box);

            foreach (ushort id in Manager.Specials.IdsSorted)
            {
                item = Manager.Specials[id];
                if (item.Default)
                    continue;

                // Any faction other than Neutral lands in the Union table, so the split has just
                // two sides whatever factions exist.
                if (item.Faction == Manager.Factions.Neutral)
                {
                    row = table.Add();
                }
                else
                {
                    row = tableU.Add();
                }

                // Icon
                htmlImage = new cHtmlImage();
                htmlImage.Url = item.Image;
                row[0].Add(htmlImage);

                htmlText = new cHtmlText();
                htmlText.LinkIcon = false;
                htmlText.LinkUrl = item.HelpKey + ".html";
                htmlText.Text = item.Name;
                row[1].Add(htmlText);

                // Sensitive specials get a small icon with the tooltip Sensitive after the name,
                // separated by a space.
                if (item.Sensitive)
                {
                    htmlImage = new cHtmlImage();
                    htmlImage.Title = "Sensitive";
                    htmlImage.Url = "sens.png";

                    row[1].AddText(' ');
                    row[1].Add(htmlImage);
                }

                // The price cell is filled only for a positive buy price and otherwise stays
                // empty, whereas the detail page prints ??? in that case.
                row[2].AddText(item.Mass, Color.Magenta);

                // Prices
                if (item.PriceBuy > 0L)
                    RenderPrice(row[3], item.PriceBuy);

                // Requirements
                if (!item.RequiredRank.Default)
                {
                    // The Requirements column shows only the rank icon and linked rank name; an XP
                    // requirement appears only on the detail page.
                    htmlImage = new cHtmlImage();
                    htmlImage.AlignV = tWebAlignV.Middle;
                    htmlImage.Url = item.RequiredRank.Image;
                    row[4].Add(htmlImage);

                    htmlText = new cHtmlText();
                    htmlText.LinkIcon = false;
                    htmlText.LinkUrl = item.RequiredRank.HelpKey + ".html";
                    htmlText.Text = item.RequiredRank.Name;
                    row[4].Add(htmlText);
                }
            }

            return frame;
        }
    }
}
