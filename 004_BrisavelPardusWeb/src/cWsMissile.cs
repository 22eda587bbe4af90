/*
 * Builds the detail page for a single missile through two Render overrides of cWsItem. One
 * override adds faction and buildability notes to a given box. The other adds right-floated boxes
 * to a frame: dimensions, then prices and requirements when they have data, then construction
 * costs for buildable missiles. Every added box uses this page's SessionCookie and a width of 250.
 * A non-positive damage, intelligence, ART or price shows as a yellow "???", so missing data reads
 * as unknown rather than zero.
 */
using System.Drawing;

using System.Windows.Forms;

using Brisavel.MX;
using Brisavel.MX.Windows;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
	{
	/// <summary>
	/// cPardusMissile Website
	/// </summary>
	public class cWsMissile : cWsItem
		{
		/// <summary>
		/// The section title passed to the base is the same for every missile page.
		/// </summary>
		public cWsMissile(cMissile Item) : base(Item, "Ships & Equipment - Missiles") {}

		protected override void Render(cHtmlBox Box)
			{
			// The cast holds because the constructor only accepts a cMissile.
			cMissile Item = (cMissile)this.Item;
			// A default faction counts as no faction, so the faction line is left out.
			if (!Item.Faction.Default)
				{
				Box.AddText("Faction: ");
				RenderItem(Box, Item.Faction);
				}

			// The same Buildable flag later decides whether construction costs appear in the
			// frame.
			if (!Item.Buildable)
				{
				Box.AddImage("caut.png");
				Box.AddText("This can't be built by players !\n", Color.Red);
				}

			Box.AddNewLine();
			}

		protected override void Render(cHtmlFrame Frame)
			{
			cMissile Item = (cMissile)this.Item;

			// This box is always added, even when Mass is zero, because damage, intelligence and
			// ART are always listed in it.
			cHtmlBox Box = new cHtmlBox("eDimensions");
			Box.Float = tWebFloat.Right;
			Box.HeaderText = "Dimensions";
			Box.SessionCookie = this.SessionCookie;
			Box.Width = new cWebUnit(250);
			Frame.Add(Box);

			if (Item.Mass > 0)
				{
				Box.AddText("Mass: ");
				Box.AddText(Item.Mass, Color.Magenta);
				Box.AddText("\n\n");
				}

			//attributes
			Box.AddText("Damage: ");
			if (Item.Damage > 0) Box.AddText(Item.Damage); else Box.AddText("???", Color.Yellow);

			Box.AddText("\nIntelligence: ");
			if (Item.Intelligence > 0) Box.AddText(Item.Intelligence, Color.LightYellow); else Box.AddText("???", Color.Yellow);

			Box.AddText("\nART: ");
			if (Item.ART > 0) Box.AddText(Item.ART, Color.LightGreen); else Box.AddText("???", Color.Yellow);

			//sell prices
			if (Item.PriceBuy > 0 || Item.PriceSell > 0)
				{
				// Reassigning Box leaves the dimensions box in the frame and sends later text to
				// the new box. With PriceBuy 0 and PriceSell 500, this box shows "???" for planet
				// sales and the rendered scrap price.
				Box = new cHtmlBox("ePrices");
				Box.Float = tWebFloat.Right;
				Box.HeaderText = "Prices";
				Box.SessionCookie = this.SessionCookie;
				Box.Width = new cWebUnit(250);
				Frame.Add(Box);

				Box.AddText("Planet sales: ");
				if (Item.PriceBuy > 0) RenderPrice(Box, Item.PriceBuy, Color.Pink); else Box.AddText("???", Color.Yellow);

				Box.AddText("\nScrap value: ");
				if (Item.PriceSell > 0) RenderPrice(Box, Item.PriceSell, Color.LightGreen); else Box.AddText("???", Color.Yellow);
				}

			//building requirements
			if (!Item.RequiredRank.Default || Item.RequiredXp > 0)
				{
				// The box appears when a rank is set or the XP is positive, and each part is
				// written only when present.
				Box = new cHtmlBox("eRequirements");
				Box.Float = tWebFloat.Right;
				Box.HeaderText = "Requirements";
				Box.SessionCookie = this.SessionCookie;
				Box.Width = new cWebUnit(250);
				Frame.Add(Box);

				//rank
				if (!Item.RequiredRank.Default)
					{
					RenderItem(Box, Item.RequiredRank);
					Box.AddNewLine();
					}

				//xp
				if (Item.RequiredXp > 0) Box.AddText(cManager.ConvertToPrice(Item.RequiredXp) + " XP", Color.White);
				}

			//construction costs
			if (Item.Buildable)
				{
				// This comes after all floated boxes and before the construction sections, which
				// are given the frame itself rather than a box.
				Frame.AddFloatTerminator();
				RenderConstruction(Frame, Item.Construction, true);
				RenderConstructionTotal(Frame, Item.Construction, true);
				}
			}
		}
	}
