/*
 * Builds the detail content for one shield. The box overload writes the faction, plus a warning
 * when players can't build it. The frame overload adds left-floating 250-wide boxes for
 * dimensions, prices and requirements, then construction sections for buildable shields only. The
 * Dimensions box is always added and shows "???" for unknown points or recharge. The Prices and
 * Requirements boxes appear only when their data exists.
 */
using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;
using Brisavel.MX.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsShield : cWsItem
    {
        public cWsShield(cShield Item)
            : base(Item, "Ships & Equipment - Shields")
        { }

        protected override void Render(cHtmlBox Box)
        {
            cShield tItem = (cShield)Item;

            // The faction line is skipped when the faction is the default entry.
            if (!tItem.Faction.Default)
            {
                Box.AddText("Faction: ");
                RenderItem(Box, tItem.Faction);
            }

            if (!tItem.Buildable)
            {
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", Color.Red);
            }
            // A line break always closes the box content, whether or not faction or warning text
            // was written.
            Box.AddNewLine();
        }

        protected override void Render(cHtmlFrame Frame)
        {
            // tBox is reused for each box. Each box is added to the frame right after it is
            // created, so reassigning tBox keeps the earlier boxes in place.
            cHtmlBox tBox;
            cShield tItem = (cShield)Item;

            #region Dimensions

            tBox = new cHtmlBox("eDimensions");
            tBox.Float = tWebFloat.Left;
            tBox.HeaderText = "Dimensions";
            tBox.SessionCookie = this.SessionCookie;
            tBox.Width = new cWebUnit(250);
            Frame.Add(tBox);

            // Mass is written only when positive, followed by a blank line. Points and Recharge
            // are always written, with a yellow "???" when zero.
            if (tItem.Mass > 0)
            {
                tBox.AddText("Mass: ");
                tBox.AddText(tItem.Mass, Color.Magenta);
                tBox.AddText("\n\n");
            }

            tBox.AddText("Points: ");
            if (tItem.Points > 0) tBox.AddText(tItem.Points);
            else tBox.AddText("???", Color.Yellow);
            tBox.AddText("\nRecharge: ");
            if (tItem.Recharge > 0) tBox.AddText(tItem.Recharge, Color.LightYellow);
            else tBox.AddText("???", Color.Yellow);
            #endregion

            #region Prices

            // The box is added when either price is positive, and the missing one shows "???".
            // Example: PriceBuy 0 and PriceSell 500 give "Planet sales: ???" and then a scrap
            // value of 500.
            if (tItem.PriceBuy > 0 || tItem.PriceSell > 0)
            {
                tBox = new cHtmlBox("ePrices");
                tBox.Float = tWebFloat.Left;
                tBox.HeaderText = "Prices";
                tBox.SessionCookie = this.SessionCookie;
                tBox.Width = new cWebUnit(250);
                Frame.Add(tBox);

                // "Planet sales" shows PriceBuy and "Scrap value" shows PriceSell.
                tBox.AddText("Planet sales: ");
                if (tItem.PriceBuy > 0) RenderPrice(tBox, tItem.PriceBuy, Color.Pink);
                else tBox.AddText("???", Color.Yellow);
                tBox.AddText("\nScrap value: ");
                if (tItem.PriceSell > 0) RenderPrice(tBox, tItem.PriceSell, Color.LightGreen);
                else tBox.AddText("???", Color.Yellow);
            }

            #endregion

            #region Requirements

            // The box is added if a non-default rank or positive XP is required. When both are
            // present, the rank comes first, on its own line.
            if ((!tItem.RequiredRank.Default) || (tItem.RequiredXp > 0))
            {
                tBox = new cHtmlBox("eRequirements");
                tBox.Float = tWebFloat.Left;
                tBox.HeaderText = "Requirements";
                tBox.SessionCookie = this.SessionCookie;
                tBox.Width = new cWebUnit(250);
                Frame.Add(tBox);

                if (!tItem.RequiredRank.Default)
                {
                    RenderItem(tBox, tItem.RequiredRank);
                    tBox.AddNewLine();
                }
                if (tItem.RequiredXp > 0)
                    tBox.AddText(cManager.ConvertToPrice(tItem.RequiredXp) + " XP", Color.White);
            }

            #endregion

            if (tItem.Buildable)
            {
                // Only buildable shields get construction and construction-total sections, placed
                // after a float terminator that follows the floating boxes.
                Frame.AddFloatTerminator();
                RenderConstruction(Frame, tItem.Construction, true);
                RenderConstructionTotal(Frame, tItem.Construction, true);
            }
        }
    }
}
