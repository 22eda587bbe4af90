/*
 * Renders the detail view of one laser. Render(cHtmlBox) fills the summary with the category, the
 * faction, and a warning when players can't build it. Render(cHtmlFrame) adds 250-wide
 * left-floating boxes for dimensions, prices and requirements, and adds construction sections only
 * for buildable lasers.
 */
using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;
using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsLaser : cWsItem
	{
		public cWsLaser(cLaser Item)
			: base(Item, "Ships & Equipment - Lasers")
		{
		}

		#region Class awareness

		protected override void Render(cHtmlBox Box)
		{
			cLaser Laser = (cLaser)Item;

			Box.AddText("Category: ");
			Box.AddText(Laser.CategoryName, Color.Magenta);

			// The faction line is left out when the laser's faction is the default item.
			if (!Laser.Faction.Default)
			{
				Box.AddText("\n\nFaction: ");
				RenderItem(Box, Laser.Faction);
			}
			Box.AddNewLine();

			if (!Laser.Buildable)
			{
				Box.AddNewLine();
				Box.AddImage("caut.png");
				Box.AddText("This can't be built by players !\n", Color.Red);
			}
		}

		protected override void Render(cHtmlFrame Frame)
		{
			cHtmlBox Box;
			cLaser Laser = (cLaser)Item;
			{
				Box = new cHtmlBox("eDimensions");
				Box.Float = tWebFloat._Left;
				Box.HeaderText = "Dimensions";
				Box.SessionCookie = SessionCookie;
				Box.Width = new cWebUnit(250f);
				Frame.Add(Box);

				if (Laser.Mass > 0)
				{
					Box.AddText("Mass: ");
					Box.AddText(Laser.Mass, Color.Magenta);
					Box.AddText("\n\n");
				}

				Box.AddText("Damage: ");
				// The damage colour follows the category number: 3 is light blue, 2 light green, 4
				// pink, and any other value such as 1 or 0 is plain. Zero or negative damage shows
				// a yellow "???" instead.
				if (Laser.Damage > 0)
					switch (Laser.Category)
					{
						case 3:
							Box.AddText(Laser.Damage, Color.LightBlue); //EM
							break;

						case 2:
							Box.AddText(Laser.Damage, Color.LightGreen); //Organic
							break;

						case 4:
							Box.AddText(Laser.Damage, Color.Pink); //Pardus
							break;

						default:
							Box.AddText(Laser.Damage);
							break;
					}

				else
					Box.AddText("???", Color.Yellow);

				Box.AddText("\nFirerate: ");
				if (Laser.Firerate > 0)
					Box.AddText(Laser.Firerate, Color.LightYellow);

				else
					Box.AddText("???", Color.Yellow);
			}
			// Box is reused for each later section. Prices and Requirements are created only when
			// they have something to show, while Dimensions is always added.
			if (Laser.PriceBuy > 0 || Laser.PriceSell > 0)
			{
				Box = new cHtmlBox("ePrices");
				Box.Float = tWebFloat._Left;
				Box.HeaderText = "Prices";
				Box.SessionCookie = SessionCookie;
				Box.Width = new cWebUnit(250f);
				Frame.Add(Box);

				Box.AddText("Planet sales: ");
				if (Laser.PriceBuy > 0)
					RenderPrice(Box, Laser.PriceBuy, Color.Pink);

				else
					Box.AddText("???", Color.Yellow);

				Box.AddText("\nScrap value: ");
				if (Laser.PriceSell > 0)
					RenderPrice(Box, Laser.PriceSell, Color.LightGreen);

				else
					Box.AddText("???", Color.Yellow);
			}
			if (!Laser.RequiredRank.Default || Laser.RequiredXp > 0 || Laser.RequiredCrystals > 0)
			{
				Box = new cHtmlBox("eRequirements");
				Box.Float = tWebFloat._Left;
				Box.HeaderText = "Requirements";
				Box.SessionCookie = SessionCookie;
				Box.Width = new cWebUnit(250f);
				Frame.Add(Box);

				if (!Laser.RequiredRank.Default)
				{
					RenderItem(Box, Laser.RequiredRank);
					Box.AddNewLine();
				}

				if (Laser.RequiredXp > 0)
					Box.AddText(cManager.ConvertToPrice(Laser.RequiredXp) + " XP", Color.White);

				// The crystal count is followed by a link to the resource looked up by the key
				// "exotic crystal".
				if (Laser.RequiredCrystals > 0)
				{
					Box.AddText(Laser.RequiredCrystals, Color.SeaGreen);
					RenderItem(Box, Manager.Resources.GetByKey("exotic crystal"));
				}
			}
			// The float terminator goes after the floated boxes and before the construction
			// sections.
			if (Laser.Buildable)
			{
				Frame.AddFloatTerminator();

				RenderConstruction(Frame, Laser.Construction, true);
				RenderConstructionTotal(Frame, Laser.Construction, true);
			}
		}

		#endregion
	}
}
