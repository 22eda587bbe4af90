/*
 * Renders the detail content for one drive. The box override adds the drive's faction and a
 * warning when players can't build it. The frame override adds side-by-side boxes for dimensions,
 * prices and optional requirements, then construction details for buildable drives only. Both
 * overrides cast the inherited Item to cDrive, which the constructor's parameter type guarantees.
 */
namespace Brisavel.Pardus.Web
{
    using System.Windows.Forms;
    using System.Drawing;
    using Brisavel.Pardus.Web;
    using Brisavel.Pardus.Data;
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;


    public class cWsDrive : cWsItem
    {

        #region Public Methods (1)

        /// <summary>
        /// The second argument is the section title handed to the item base class; the drive itself
        /// becomes Item.
        /// </summary>
        public cWsDrive(cDrive Item) : base(Item, "Ship & Equipments - Drives")
        {

        }

        #endregion Public Methods

        #region Protected Methods (2)

        protected override void Render(cHtmlBox Box)
        {
            cDrive d = (cDrive)Item;

            // The faction line is written only when the faction is not the Default placeholder, so
            // neutral-placeholder drives show no faction.
            if (!d.Faction.Default)
            {
                Box.AddText("Faction: ");
                RenderItem(Box, d.Faction);
                Box.AddNewLine();
            }

            // The leading new line separates the warning from the faction line above, or from
            // earlier box content when no faction was written.
            if (!d.Buildable)
            {
                Box.AddNewLine();
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", Color.Red);
            }
        }

        protected override void Render(cHtmlFrame Frame)
        {
            cDrive d = (cDrive)Item;
            cHtmlBox b;

            // Each box gets its own name, floats left at width 250, and reuses this page's session
            // cookie.
            b = new cHtmlBox("eDimensions");
            b.Float = tWebFloat.Left;
            b.HeaderText = "Dimensions";
            b.SessionCookie = SessionCookie;
            b.Width = 250;
            Frame.Add(b);
            b.AddText("Mass: ");
            b.AddText(d.Mass);
            b.AddText("\n\nSpeed: ");
            b.AddText(d.Speed, Color.LightGreen);
            b.AddText("\n\nTank: ");
            b.AddText(d.Tank, Color.LightBlue);
            b.AddText("\nFuel: ");
            b.AddText(d.Fuel, Color.Pink);
            b.AddText(" (for 100 tiles movement)");

            // Evasion appears only when it is positive. For example, 5 is written as "+5%" in
            // light yellow.
            if (d.Evasion > 0)
            {
                b.AddText("\n\nEvasion Bonus: ");
                b.AddText('+', Color.LightYellow);
                b.AddText(d.Evasion, Color.LightYellow);
                b.AddText('%', Color.LightYellow);
            }

            b = new cHtmlBox("ePrices");
            b.Float = tWebFloat.Left;
            b.HeaderText = "Prices";
            b.SessionCookie = SessionCookie;
            b.Width = 250;
            Frame.Add(b);
            b.AddText("Planet sales: ");
            RenderPrice(b, d.PriceBuy, Color.Pink);
            b.AddText("\nScrap value: ");
            RenderPrice(b, d.PriceSell, Color.LightGreen);

            // The requirements box is created only when at least one requirement exists: a
            // non-default rank or a positive XP amount.
            if (!d.RequiredRank.Default || d.RequiredXp > 0)
            {
                b = new cHtmlBox("eRequirements");
                b.Float = tWebFloat.Left;
                b.HeaderText = "Requirements";
                b.SessionCookie = SessionCookie;
                b.Width = 250;
                Frame.Add(b);
                if (!d.RequiredRank.Default)
                {
                    RenderItem(b, d.RequiredRank);
                    b.AddNewLine();
                }
                // XP goes through the same ConvertToPrice formatting used for money values,
                // followed by " XP".
                if (d.RequiredXp > 0) b.AddText(cManager.ConvertToPrice(d.RequiredXp) + " XP", Color.White);
            }

            // The float terminator ends the row of left-floated boxes before the construction
            // sections are added.
            if (d.Buildable)
            {
                Frame.AddFloatTerminator();
                RenderConstruction(Frame, d.Construction, true);
                RenderConstructionTotal(Frame, d.Construction, true);
            }
        }

        #endregion Protected Methods
    }
}
