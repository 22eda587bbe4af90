using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;
using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	/// <summary>
	/// Detail page for a single laser, filed under the same heading as the laser list.
	/// </summary>
	public class cWsLaser : cWsItem
	{
		public cWsLaser(cLaser Item)
			: base(Item, "Ships & Equipment - Lasers")
		{
		}

		#region Class awareness

		protected override void Render(cHtmlBox Box)
		{
			cLaser a = (cLaser)Item;

			Box.AddText("Category: ");
			Box.AddText(a.CategoryName, Color.Magenta);

			// The faction line appears only for lasers bound to a faction.
			if (!a.Faction.Default)
			{
				Box.AddText("\n\nFaction: ");
				RenderItem(Box, a.Faction);
			}
			Box.AddNewLine();

			// Non-buildable lasers get a warning line instead of construction data.
			if (!a.Buildable)
			{
				Box.AddNewLine();
				Box.AddImage("caut.png");
				Box.AddText("This can't be built by players !\n", Color.Red);
			}
		}

		protected override void Render(cHtmlFrame Frame)
		{
			cHtmlBox a;
			cLaser b = (cLaser)Item;
			{
				a = new cHtmlBox("eDimensions");
				a.Float = tWebFloat._Left;
				a.HeaderText = "Dimensions";
				a.SessionCookie = SessionCookie;
				a.Width = new cWebUnit(250f);
				Frame.Add(a);

				if (b.Mass > 0)
				{
					a.AddText("Mass: ");
					a.AddText(b.Mass, Color.Magenta);
					a.AddText("\n\n");
				}

				a.AddText("Damage: ");
				// A damage of zero or less is treated as unknown and shown as "???".
				if (b.Damage > 0)
					switch (b.Category)
					{
						// Category numbers match those used for the tables in cWsLasers: 1
						// conventional, 2 organic, 3 EM, 4 Pardus. Other values fall to the
						// uncoloured default.
						case 3:
							a.AddText(b.Damage, Color.LightBlue); //EM
							break;

						case 2:
							a.AddText(b.Damage, Color.LightGreen); //Organic
							break;

						case 4:
							a.AddText(b.Damage, Color.Pink); //Pardus
							break;

						default:
							a.AddText(b.Damage);
							break;
					}

				else
					a.AddText("???", Color.Yellow);

				a.AddText("\nFirerate: ");
				if (b.Firerate > 0)
					a.AddText(b.Firerate, Color.LightYellow);

				else
					a.AddText("???", Color.Yellow);
			}
			// The prices box appears only if at least one price is known. A missing price inside
			// it shows "???".
			if (b.PriceBuy > 0 || b.PriceSell > 0)
			{
				a = new cHtmlBox("ePrices");
				a.Float = tWebFloat._Left;
				a.HeaderText = "Prices";
				a.SessionCookie = SessionCookie;
				a.Width = new cWebUnit(250f);
				Frame.Add(a);

				a.AddText("Planet sales: ");
				if (b.PriceBuy > 0)
					RenderPrice(a, b.PriceBuy, Color.Pink);

				else
					a.AddText("???", Color.Yellow);

				a.AddText("\nScrap value: ");
				if (b.PriceSell > 0)
					RenderPrice(a, b.PriceSell, Color.LightGreen);

				else
					a.AddText("???", Color.Yellow);
			}
			// The requirements box appears only when at least one requirement exists.
			if (!b.RequiredRank.Default || b.RequiredXp > 0 || b.RequiredCrystals > 0)
			{
				a = new cHtmlBox("eRequirements");
				a.Float = tWebFloat._Left;
				a.HeaderText = "Requirements";
				a.SessionCookie = SessionCookie;
				a.Width = new cWebUnit(250f);
				Frame.Add(a);

				if (!b.RequiredRank.Default)
				{
					RenderItem(a, b.RequiredRank);
					a.AddNewLine();
				}

				if (b.RequiredXp > 0)
					a.AddText(cManager.ConvertToPrice(b.RequiredXp) + " XP", Color.White);

				if (b.RequiredCrystals > 0)
				{
					a.AddText(b.RequiredCrystals, Color.SeaGreen);
					// Crystal requirements are shown as a count followed by a link to the resource
					// with key "exotic crystal".
					RenderItem(a, Manager.Resources.GetByKey("exotic crystal"));
				}
			}
			if (b.Buildable)
			{
				// Ends the floated boxes above so the construction section starts on its own line.
				Frame.AddFloatTerminator();

				RenderConstruction(Frame, b.Construction, true);
				RenderConstructionTotal(Frame, b.Construction, true);
			}
		}

		#endregion
	}
}
