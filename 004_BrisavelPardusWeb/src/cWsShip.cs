/*
 * Renders the detail page for one ship in two parts. The summary box shows the category, a
 * six-slot class bar, the faction and a warning when the ship can't be built. The frame holds
 * right-floated boxes for dimensions, defenses, weaponry, prices and requirements, then the
 * construction sections for buildable ships. Both overrides cast the stored Item back to cShip.
 * Any stat at zero or below prints as a yellow ???, so an unknown value and a real zero look the
 * same.
 */
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
    /// <summary>
    /// Page for a single ship; cWsShips.Save creates and saves one of these for each non-default
    /// ship.
    /// </summary>
    public class cWsShip : cWsItem
    {
        /// <summary>
        /// The second argument is the section title handed to the base page along with the ship.
        /// </summary>
        public cWsShip(Brisavel.Pardus.Data.cShip Item)
            : base(Item, "Ships & Equipment - Ships")
        {
        }

        protected override void Render(cHtmlBox Box)
        {
            cShip Item = (cShip)this.Item;
            Box.AddText("Category: ");
            Box.AddText(Item.CategoryName, Color.Magenta);
            Box.AddText(" (");
            // Always draws six icons: one kind for each slot below Class and the other kind for
            // the rest. Class 4 gives four of the first and two of the second, and any Class of 6
            // or more fills all six slots.
            for(int i = 0;i<6;i++)
                if (Item.Class > i)
                    Box.AddImage("pi:credits_16x16.png");
                else
                    Box.AddImage("pi:piracy_16x16.png");
            Box.AddText(')');
            // The faction is named only when it is not the default entry, so ships without a
            // specific faction get no Faction line.
            if (!Item.Faction.Default)
            {
                Box.AddText("\n\nFaction: ");
                RenderItem(Box, Item.Faction);
            }
            Box.AddNewLine();

            // Unbuildable ships get a red warning here, and the frame render leaves out their
            // construction sections on the same flag.
            if (!Item.Buildable)
            {
                Box.AddNewLine();
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", Color.Red);
            }
        }

        protected override void Render(cHtmlFrame Frame)
        {
            cHtmlBox Box;

            Data.cShip Ship = (Data.cShip)Item;
            // Each box is created, configured and added to the frame before it is filled, reusing
            // the Box variable. All boxes share the page's session cookie and a width of 250.
            Box = new cHtmlBox("eDimensions");
            Box.Float = tWebFloat.Right;
            Box.HeaderText = "Dimensions";
            Box.SessionCookie = this.SessionCookie;
            Box.Width = new cWebUnit(250);
            Frame.Add(Box);
            Box.AddText("Size: ");
            // Zero or negative counts as unknown and prints ??? in yellow; the same rule holds for
            // every stat below.
            if (Ship.Size > 0)
                Box.AddText(Ship.Size, Color.LightBlue);
            else
                Box.AddText("???", Color.Yellow);
            Box.AddText("\nCapacity: ");
            if (Ship.Capacity > 0)
                Box.AddText(Ship.Capacity, Color.LightBlue);
            else
                Box.AddText("???", Color.Yellow);

            Box = new cHtmlBox("eDefenses");
            Box.Float = tWebFloat.Right;
            Box.HeaderText = "Defenses";
            Box.SessionCookie = this.SessionCookie;
            Box.Width = new cWebUnit(250);
            Frame.Add(Box);
            Box.AddText("Hull: ");
            if (Ship.Hull > 0)
                Box.AddText(Ship.Hull, Color.Lime);
            else
                Box.AddText("???", Color.Yellow);
            Box.AddText("\nArmor: ");
            if (Ship.Armor > 0)
                Box.AddText(Ship.Armor, Color.Lime);
            else
                Box.AddText("???", Color.Yellow);

            // The weaponry box is created only when the ship has at least one laser or missile
            // pod, so unarmed ships show no weaponry box at all.
            if (Ship.PodsLaser>0 || Ship.PodsMissile>0)
            {
                Box = new cHtmlBox("eWeaponry");
                Box.Float = tWebFloat.Right;
                Box.HeaderText = "Weaponry";
                Box.SessionCookie = this.SessionCookie;
                Box.Width = new cWebUnit(250);
                Frame.Add(Box);
                if (Ship.PodsLaser > 0)
                {
                    Box.AddText("Laser pods: ");
                    Box.AddText(Ship.PodsLaser, Color.Red);
                }
                if (Ship.PodsMissile > 0)
                {
                    Box.AddText("\nMissile pods: ");
                    Box.AddText(Ship.PodsMissile, Color.Red);
                }
            }
            // Separates the dimension, defense and weaponry boxes from the price and requirement
            // boxes added after it.
            Frame.AddFloatTerminator();

            Box = new cHtmlBox("ePrices");
            Box.Float = tWebFloat.Right;
            Box.HeaderText = "Prices";
            Box.SessionCookie = this.SessionCookie;
            Box.Width = new cWebUnit(250);
            Frame.Add(Box);
            Box.AddText("Planet sales: ");
            if (Ship.PriceBuy > 0)
                RenderPrice(Box, Ship.PriceBuy, Color.Pink);
            else
                Box.AddText("???", Color.Yellow);
            Box.AddText("\nScrap value: ");
            if (Ship.PriceSell > 0)
                RenderPrice(Box, Ship.PriceSell, Color.LightGreen);
            else
                Box.AddText("???", Color.Yellow);

            // The requirements box appears when either a non-default rank or a positive XP amount
            // is set. Each part inside is checked again on its own.
            if (!Ship.RequiredRank.Default || Ship.RequiredXp>0)
            {
                Box = new cHtmlBox("eRequirements");
                Box.Float = tWebFloat.Right;
                Box.HeaderText = "Requirements";
                Box.SessionCookie = this.SessionCookie;
                Box.Width = new cWebUnit(250);
                Frame.Add(Box);

                if (!Ship.RequiredRank.Default)
                {
                    RenderItem(Box, Ship.RequiredRank);
                    Box.AddNewLine();
                }
                // XP is formatted with the same ConvertToPrice helper used for prices, then given
                // an XP suffix.
                if (Ship.RequiredXp>0)
                    Box.AddText(cManager.ConvertToPrice(Ship.RequiredXp) + " XP", Color.White);
            }

            // The construction list and its total are rendered only for buildable ships, after
            // another float terminator.
            if (Ship.Buildable)
            {
                Frame.AddFloatTerminator();
                RenderConstruction(Frame, Ship.Construction, true);
                RenderConstructionTotal(Frame, Ship.Construction, true);
            }
        }
    }
}
