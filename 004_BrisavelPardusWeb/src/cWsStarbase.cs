/*
 * Builds the detail page of one starbase: a summary box with its stage in bold magenta, its
 * faction, and a warning when it isn't player owned. The frame then gets upkeep, production and
 * build-field boxes, the upkeep and production calculators, and two trading sections.
 */
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
    public class cWsStarbase : cWsItem
    {
        public cWsStarbase(cStarbase Item)
            : base(Item, "Stellar - Starbases")
        {
        }

        protected override void Render(cHtmlBox Box)
        {
            var item = (cStarbase)Item;

            Box.AddText("Stage: ");
            var text = new cHtmlText();
            text.FontColor = Color.Magenta;
            text.FontBold = true;
            text.Text = item.Stage;
            Box.Add(text);

            Box.AddText("\n\nFaction:");
            RenderItem(Box, item.Faction);
            Box.AddNewLine();

            if (!item.PlayerOwned)
            {
                Box.AddNewLine();
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", Color.Red);
            }
        }

        protected override void Render(cHtmlFrame Frame)
        {
            var item = (cStarbase)Item;

            RenderUpkeep(Frame, item.Upkeep, true);
            RenderProduction(Frame, item.Production, true);
            RenderBuildFields(Frame, item.BuildFields, true);

            // The two terminators split the frame into three groups in order: resource boxes,
            // calculators, then trading. RenderProductionCalc also receives the upkeep, not just
            // the production.
            Frame.AddFloatTerminator();
            RenderUpkeepCalc(Frame, item.Upkeep);
            RenderProductionCalc(Frame, item.Upkeep, item.Production);

            Frame.AddFloatTerminator();
            RenderTrading(Frame, true, false, false, true);
            RenderTrading(Frame, false, true, false, true);
        }
    }
}
