/*
 * Builds the detail page of one special item: a summary box with its faction and a red warning
 * when players can't build it, then a frame of right-floated boxes for mass, prices and
 * requirements, and finally its construction cost when it is buildable. Both Render overrides cast
 * the inherited Item back to cSpecial, and the constructor only accepts a cSpecial, so the cast
 * holds.
 */
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
    public class cWsSpecial : cWsItem
    {
        /// <summary>
        /// The title passed to cWsItem is also the prefix of the Neutral and Union box headers on
        /// the specials list page.
        /// </summary>
        public cWsSpecial(cSpecial Item)
            : base(Item, "Ships & Equipment - Specials")
        {
        }

        protected override void Render(cHtmlBox Box)
        {
            var item = (cSpecial)Item;

            // Specials whose faction is the default one get no faction line at all.
            if (!item.Faction.Default)
            {
                Box.AddText("Faction: ");
                RenderItem(Box, item.Faction);
            }

            // Only non-buildable specials get the caution icon and red warning; buildable ones get
            // the construction boxes in the frame render instead.
            if (!item.Buildable)
            {
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", Color.Red);
            }

            Box.AddNewLine();
        }

        protected override void Render(cHtmlFrame Frame)
        {
            cHtmlBox box;
            var item = (cSpecial)Item;

            box = new cHtmlBox("eDimensions");
            box.Float = tWebFloat.Right;
            box.HeaderText = "Dimensions";
            box.SessionCookie = SessionCookie;
            box.Width = new cWebUnit(250.0F);
            Frame.Add(box);

            box.AddText("Mass: ");
            box.AddText(item.Mass, Color.Magenta);

            // The Prices box appears when at least one price is positive, and then both lines are
            // always written, with ??? in yellow for the missing one. Example: PriceBuy 0 and
            // PriceSell 1200 gives ??? for planet sales and a light green scrap value.
            if (item.PriceBuy > 0L || item.PriceSell > 0L)
            {
                box = new cHtmlBox("ePrices");
                box.Float = tWebFloat.Right;
                box.HeaderText = "Prices";
                box.SessionCookie = SessionCookie;
                box.Width = new cWebUnit(250.0F);
                Frame.Add(box);

                box.AddText("Planet sales: ");
                if (item.PriceBuy > 0L)
                {
                    RenderPrice(box, item.PriceBuy, Color.Pink);
                }
                else
                {
                    box.AddText("???", Color.Yellow);
                }
                box.AddText("\n" + "Scrap value: ");
                if (item.PriceSell > 0L)
                {
                    RenderPrice(box, item.PriceSell, Color.LightGreen);
                }
                else
                {
                    box.AddText("???", Color.Yellow);
                }
            }

            // The box appears when there is a rank or a positive XP amount; the checks below then
            // add whichever is present, with the rank first on its own line.
            if (!item.RequiredRank.Default | item.RequiredXp > 0L)
            {
                box = new cHtmlBox("eRequirements");
                box.Float = tWebFloat.Right;
                box.HeaderText = "Requirements";
                box.SessionCookie = SessionCookie;
                box.Width = new cWebUnit(250.0F);
                Frame.Add(box);

                if (!item.RequiredRank.Default)
                {
                    RenderItem(box, item.RequiredRank);
                    box.AddNewLine();
                }
                if (item.RequiredXp > 0L)
                {
                    // XP reuses cManager.ConvertToPrice for its number format, with the XP suffix
                    // added here.
                    box.AddText(cManager.ConvertToPrice(item.RequiredXp) + " XP", Color.White);
                }
            }

            // The terminator is added after all the floated boxes, so the construction and total
            // tables follow them in the frame.
            if (item.Buildable)
            {
                Frame.AddFloatTerminator();
                RenderConstruction(Frame, item.Construction, true);
                RenderConstructionTotal(Frame, item.Construction, true);
            }
        }
    }
}
