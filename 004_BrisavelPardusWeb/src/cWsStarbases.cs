/*
 * Produces the starbases list page and, on save, one cWsStarbase detail page per non-default
 * starbase. Render first creates one box and table per non-default faction, in sorted faction
 * order, and shows only the Neutral box at first. Each table is recorded in a ListDictionary keyed
 * by its faction. It then walks the starbases in sorted order and appends each one's row to its
 * faction's table.
 */
using System.Collections.Specialized;
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
    public class cWsStarbases : cWsPage
    {
        public cWsStarbases(cManager Manager)
            : base(Manager,  "starbases")
        {
        }

        public override void Save()
        {
            base.Save();
            cStarbase item;
            foreach (ushort id in Manager.Starbases.Ids)
            {
                item = Manager.Starbases[id];
                if (item.Default)
                    continue;

                new cWsStarbase(item).Save();
            }
        }

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            ListDictionary cache;
            cHtmlFrame frame;
            cHtmlTable table;
            cHtmlRow row;
            cHtmlImage htmlImage;
            cHtmlText htmlText;
            cHtmlBox box;
            cStarbase item;
            cFaction faction;

            frame = new cHtmlFrame();
            frame.Float = tWebFloat.Right;
            // cache maps each faction object to its table, so the second loop finds the right
            // table directly.
            cache = new ListDictionary();

            // Create all the factions tables
            foreach (ushort id in Manager.Factions.IdsSorted)
            {
                faction = Manager.Factions[id];
                if (faction.Default) continue;

                box = new cHtmlBox("e" + faction.Name);
                box.HeaderText = "Stellar - Starbases :: " + faction.Name;
                box.SessionCookie = "sta";
                // All faction boxes share the session cookie sta; ListDictionary.Add below throws
                // ArgumentException if the same faction object were added twice.
                box.Visible = faction == Manager.Factions.Neutral;

                table = new cHtmlTable("", new[]
                {
                    "",
                    "Name",
                    "Stage",
                    "Upkeep",
                    "Production"
                });
                cache.Add(faction, table);
                box.Add(table);
                frame.Add(box);
            }

            foreach (ushort id in Manager.Starbases.IdsSorted)
            {
                item = Manager.Starbases[id];
                if (item.Default)
                    continue;

                // Precondition: each non-default starbase belongs to a non-default faction from
                // Manager.Factions; for any other faction the ListDictionary indexer returns null
                // and table.Add fails.
                table = (cHtmlTable)cache[item.Faction];
                row = table.Add();

                // Icon
                htmlImage = new cHtmlImage();
                htmlImage.Url = item.Image;
                row[0].Add(htmlImage);

                htmlText = new cHtmlText();
                htmlText.LinkIcon = false;
                htmlText.LinkUrl = item.HelpKey + ".html";
                htmlText.Text = item.Name;
                row[1].Add(htmlText);

                // The list shows the stage in yellow, while the detail page uses bold magenta;
                // upkeep and production go through the cell overloads of the render helpers.
                row[2].AddText(item.Stage, Color.Yellow);

                RenderUpkeep(row[3], item.Upkeep);
                RenderProduction(row[4], item.Production);
            }

            return frame;
        }
    }
}
