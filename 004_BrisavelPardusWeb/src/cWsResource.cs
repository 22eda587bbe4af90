/*
 * Builds the detail content for one commodity. The box overload writes a "Trade:" sentence from
 * three availability flags, then an illegal warning when it applies. The frame overload adds a
 * Prices box and then the upkeep and production sections. Both overloads cast the inherited Item
 * to cResource, and the constructor accepts only a cResource.
 */
using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsResource : cWsItem
	{
		public cWsResource(cResource Item) : base(Item, "Stellar - Commodities")
		{ }

		protected override void Render(cHtmlBox Box)
		{
			cResource tItem = (cResource)Item;
			// tCount records how many venues have been written so far. It places ", " before every
			// venue but the first and picks the closing text. Example: with only TradeOutpost and
			// BlackMarket set, the output is "Trade: Trade Outpost, Black Market
			// (Planet/Starbase).".
			int tCount = 0;
			Box.AddText("Trade: ");

			if (tItem.AvailRegular)
			{
				tCount++;
				cHtmlText tText = new cHtmlText();
				tText.FontBold = true;
				tText.FontColor = Color.Lime;
				tText.Text = "Regular";
				Box.Add(tText);
				Box.AddText(" (");
				Box.AddLink("Planet", "planets.html");
				Box.AddText('/');
				Box.AddLink("Starbase", "starbases.html");
				Box.AddText(')');
			}

			if (tItem.AvailTradeOutpost)
			{
				// The post-increment compares the old count, so the first venue written gets no
				// separator.
				if (tCount++ > 0) Box.AddText(", ");
				Box.AddLink("Trade Outpost", "building22.html");
			}

			if (tItem.AvailBlackMarket)
			{
				if (tCount++ > 0) Box.AddText(", ");
				cHtmlText tText = new cHtmlText();
				tText.FontBold = true;
				tText.FontColor = Color.Red;
				tText.Text = "Black Market";
				Box.Add(tText);
				Box.AddText(" (");
				Box.AddLink("Planet", "planets.html");
				Box.AddText('/');
				Box.AddLink("Starbase", "starbases.html");
				Box.AddText(')');
			}

			// When no flag is set, the "Trade: " prefix is followed by the yellow "Not available
			// for trading." instead of a period.
			if (tCount > 0) Box.AddText(".\n");
			else Box.AddText("Not available for trading.\n", Color.Yellow);

			if (tItem.Illegal)
			{
                // The extra line break keeps the caution image and warning apart from the trade
                // line.
                Box.AddNewLine();
				Box.AddImage("caut.png");
				Box.AddText("This commodity is illegal !\n", Color.Red);
			};
		}

		protected override void Render(cHtmlFrame Frame)
		{
			cResource tItem = (cResource)Item;

			// The Prices box is added only when at least one regular or black-market price sum is
			// positive. Upkeep and production below are rendered either way.
			if (tItem.PriceSell + tItem.PriceBuy > 0 || tItem.PriceSellBm + tItem.PriceBuyBm > 0)
			{
				cHtmlText tText;
				cHtmlBox tBox = new cHtmlBox("ePrices");
				tBox.Float = tWebFloat.Left;
				tBox.HeaderText = "Prices";
				tBox.SessionCookie = this.SessionCookie;
				tBox.Width = new cWebUnit(250);
				Frame.Add(tBox);

				if (tItem.PriceSell + tItem.PriceBuy > 0)
				{
					tText = new cHtmlText();
					tText.FontHeadline = tWebFontHeadline.H3;
					tText.Text = "Regular\n";
					tBox.Add(tText);
					// Each price line appears only for a positive price, with buy in pink and sell
					// in light green.
					if (tItem.PriceBuy > 0)
					{
						tBox.AddText("Buy price: ");
						RenderPrice(tBox, tItem.PriceBuy, Color.Pink);
						tBox.AddNewLine();
					}
					if (tItem.PriceSell > 0)
					{
						tBox.AddText("Sell price: ");
						RenderPrice(tBox, tItem.PriceSell, Color.LightGreen);
						tBox.AddNewLine();
					}
				}
				// A blank line separates the Regular and Black Market sections only when both are
				// written.
				if ((tItem.PriceSell + tItem.PriceBuy > 0) && (tItem.PriceSellBm + tItem.PriceBuyBm > 0)) tBox.AddNewLine();

				if (tItem.PriceSellBm + tItem.PriceBuyBm > 0)
				{
					tText = new cHtmlText();
					tText.FontHeadline = tWebFontHeadline.H3;
					tText.Text = "Black Market\n";
					tBox.Add(tText);
					if (tItem.PriceBuyBm > 0)
					{
						tBox.AddText("Buy price: ");
						RenderPrice(tBox, tItem.PriceBuyBm, Color.Pink);
						tBox.AddNewLine();
					}
					if (tItem.PriceSellBm > 0)
					{
						tBox.AddText("Sell price: ");
						RenderPrice(tBox, tItem.PriceSellBm, Color.LightGreen);
						tBox.AddNewLine();
					}
				}
			}

			RenderUpkeep(Frame, tItem, true);
			RenderProduction(Frame, tItem, true);
		}
	};
};
