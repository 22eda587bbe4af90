/*
 * Builds the ship overview page and, on save, each ship's own page. Render first creates one box
 * per faction in sorted faction order, each holding an empty table, and keeps the faction-to-table
 * pairs in a ListDictionary. It then walks the ships in sorted order and appends one row to the
 * table of each ship's faction. Ships with the Default flag set are skipped both when saving and
 * when listing.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;

using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX;
using Brisavel.MX.Converters;

namespace Brisavel.Pardus.Web
{
    public class cWsShips:cWsPage
    {
        public cWsShips(cManager Manager):base(Manager, "ships")
        {
        }

        /// <summary>
        /// Saves the overview through the base class first, then writes a cWsShip page for every
        /// non-default ship in Manager.Ships.
        /// </summary>
        public override void Save()
        {
            base.Save();
            Brisavel.Pardus.Data.cShip Item;
            foreach (ushort Id in Manager.Ships.Ids)
            {
                Item = Manager.Ships[Id];
                if (Item.Default) continue;
                new cWsShip(Item).Save();
            }
        }

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame Frame = new cHtmlFrame();
            Frame.Float = tWebFloat.Right;

            cHtmlBox Box;
            cHtmlTable Table;
            cHtmlRow Row;
            cHtmlImage Image;
            cHtmlText Text;

            Brisavel.Pardus.Data.cShip Item;
            Brisavel.Pardus.Data.cFaction Faction;

            ushort[] Ids;
            ListDictionary FactionList;

            // Factions
            Ids = Manager.Factions.IdsSorted;
            FactionList = new ListDictionary();

            for (int i = 0; i < Ids.Length; i++)
            {
                Faction = Manager.Factions[Ids[i]];
                // The box id is e followed by the faction name with spaces removed, so a faction
                // named Some Faction gets eSomeFaction.
                Box = new cHtmlBox("e" + Faction.Name.Replace(" ", ""));
                Box.HeaderText = "Ships & Equipment - Ships :: " + Faction.Name;
                // All faction boxes share one session cookie value, and only the neutral faction's
                // box starts out visible.
                Box.SessionCookie = "shi";
                Box.Visible = Faction == Manager.Factions.Neutral;
                Table = new cHtmlTable("", "", "Name", "Dimensions", "Defenses", "Weaponry", "Price", "Requirements");
                // Pairs each faction object with its table so the ship loop can route each row to
                // the right box.
                FactionList.Add(Faction, Table);
                Box.Add(Table);
                Frame.Add(Box);
            }

            // Ships
            Ids = Manager.Ships.IdsSorted;

            for (int i = 0; i < Ids.Length; i++)
            {
                Item = Manager.Ships[Ids[i]];
                if (Item.Default) continue;

                // ListDictionary returns null for a key that was never added, so every listed
                // ship's Faction must be one of the Manager.Factions entries added above.
                Table = (cHtmlTable)FactionList[Item.Faction];
                // Cells 0 to 6 of the new row hold the image, name with class bar, dimensions,
                // defenses, weaponry, price and requirements.
                Row = Table.Add();

                // Image
                Image = new cHtmlImage();
                Image.Url = Item.Image;
                Row[0].Add(Image);

                // Name
                Text = new cHtmlText();
                Text.LinkIcon = false;
                // The name links to a page named after the ship's HelpKey plus .html.
                Text.LinkUrl = Item.HelpKey + ".html";
                Text.Text = Item.Name;
                Row[1].Add(Text);

                // A blank line separates the name from the six-icon class bar, which follows the
                // same rule as on the ship detail page.
                Row[1].AddText("\n\n");
                // Class
                for (int j = 0; j < 6; j++)
                    if (Item.Class > j)
                        Row[1].AddImage("pi:credits_16x16.png");
                    else
                        Row[1].AddImage("pi:piracy_16x16.png");

                // Dimensions
                Row[2].AddText("Size: ");
                // As on the detail page, zero or less is shown as a yellow ???.
                if (Item.Size > 0)
                    Row[2].AddText(Item.Size, Color.LightBlue);
                else
                    Row[2].AddText("???", Color.Yellow);
                Row[2].AddText("\nCargo: ");
                if (Item.Capacity > 0)
                    Row[2].AddText(Item.Capacity, Color.LightBlue);
                else
                    Row[2].AddText("???", Color.Yellow);

                // Defenses
                Row[3].AddText("Hull: ");
                if (Item.Hull > 0)
                    Row[3].AddText(Item.Hull, Color.LightGreen);
                else
                    Row[3].AddText("???", Color.Yellow);
                Row[3].AddText("\nArmor: ");
                if (Item.Armor > 0)
                    Row[3].AddText(Item.Armor, Color.LightGreen);
                else
                    Row[3].AddText("???", Color.Yellow);

                // Weaponry
                if (Item.PodsLaser > 0)
                {
                    Row[4].AddText("Lasers: ");
                    Row[4].AddText(Item.PodsLaser, Color.Pink);
                }
                // Only the pod types a ship has are listed; with neither kind, the weaponry cell
                // stays empty.
                if (Item.PodsMissile > 0)
                {
                    Row[4].AddText("\nMissiles: ");
                    Row[4].AddText(Item.PodsMissile, Color.Pink);
                }

                // Price
                if (Item.PriceBuy > 0)
                    RenderPrice(Row[5], Item.PriceBuy);
                else
                    Row[5].AddText("???", Color.Yellow);

                // Requirements
                if (Item.RequiredXp > 0)
                    Row[6].AddText(cManager.ConvertToPrice(Item.RequiredXp) + " XP", Color.White);
                // The rank is added after the XP text and only when it is not default; a ship with
                // neither leaves the requirements cell empty.
                if (!Item.RequiredRank.Default)
                    RenderItem(Row[6], Item.RequiredRank);
            }

            return Frame;
        }
    }
}
