/*
 * Generates the commodities index page and, through Save, one detail page per non-default
 * commodity. Render sorts each commodity into one of three tables by its availability flags. Each
 * row gets an image, a linked name and four price cells, with '-' for a price that is not
 * positive. Each table is wrapped in its own box, and all three boxes share the session cookie
 * "res".
 */
using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsResources : cWsPage
	{
		public cWsResources(cManager Manager) : base(Manager,"resources")
		{}
		public override void Save()
		{
			// The base page is saved first. Then each non-default commodity gets its own detail
			// page through a fresh cWsResource.
			base.Save();
			foreach (ushort tId in Manager.Resources.Ids)
			{
				cResource tResource = Manager.Resources[tId];
                if (tResource.Default) continue;
				new cWsResource(tResource).Save();
			};
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame tFrame = new cHtmlFrame();
			tFrame.Float = tWebFloat.Left;

			// All three tables are created and boxed before the loop, so rows are appended to
			// whichever table a commodity falls into.
			cHtmlTable tTableR = RenderTable();
			tFrame.Add(RenderBox(tTableR, "Regular", "eRegular"));

			cHtmlTable tTableB = RenderTable();
			tFrame.Add(RenderBox(tTableB, "Black Market", "eBlackMarket"));

			cHtmlTable tTableO = RenderTable();
			tFrame.Add(RenderBox(tTableO, "Others", "eOthers"));

			cHtmlImage tImg;
			cHtmlText tText;
			cHtmlRow tRow;
			foreach (ushort tId in Manager.Resources.IdsSorted)
			{
				cResource tResource = Manager.Resources[tId];
                if (tResource.Default) continue;
				tRow = null;
				// Regular availability takes precedence over Black Market. A commodity sold in
				// both places lands only in the Regular table. One sold only at a Trade Outpost,
				// or nowhere, falls into Others.
				if (tResource.AvailRegular) tRow = tTableR.Add();
				else if (tResource.AvailBlackMarket) tRow = tTableB.Add();
				else tRow = tTableO.Add();

				tImg = new cHtmlImage();
				tImg.Url = tResource.Image;
				tRow[0].Add(tImg);

				tText = new cHtmlText();
				tText.LinkIcon = false;
				// The name links to HelpKey plus ".html", and LinkIcon is turned off for this
				// link.
				tText.LinkUrl = tResource.HelpKey + ".html";
				tText.Text = tResource.Name;
				tRow[1].Add(tText);

				// Cells 2 to 5 follow the header order: regular buy, regular sell, black-market
				// buy, black-market sell. Any price of zero or less shows a light-yellow '-'.
				if (tResource.PriceBuy > 0) RenderPrice(tRow[2], tResource.PriceBuy, Color.Pink);
				else tRow[2].AddText('-', Color.LightYellow);

				if (tResource.PriceSell > 0) RenderPrice(tRow[3], tResource.PriceSell, Color.LightGreen);
				else tRow[3].AddText('-', Color.LightYellow);

				if (tResource.PriceBuyBm > 0) RenderPrice(tRow[4], tResource.PriceBuyBm, Color.Pink);
				else tRow[4].AddText('-', Color.LightYellow);

				if (tResource.PriceSellBm > 0) RenderPrice(tRow[5], tResource.PriceSellBm, Color.LightGreen);
				else tRow[5].AddText('-', Color.LightYellow);
			};

			return tFrame;
		}
		void RenderBuildings(cResource Item, cHtmlCell Cell)
		{
			foreach (ushort tId in Manager.Buildings.IdsSorted)
			{
				cBuilding tBuilding = Manager.Buildings[tId];
                if (tBuilding.Default) continue;
				if (tBuilding.Production[Item] > 0)
				{
					if (Cell.Count > 0) Cell.Add(cHtmlText.NewLine);
					RenderItem(Cell, tBuilding, 24, 24);
				};
			};
		}

		void RenderPlanets(cResource Item, cHtmlCell Cell)
		{
			foreach (ushort tId in Manager.Planets.IdsSorted)
			{
				cPlanet tPlanet = Manager.Planets[tId];
                if (tPlanet.Default) continue;
				if (tPlanet.Production[Item] > 0)
				{
					if (Cell.Count > 0) Cell.Add(cHtmlText.NewLine);
					RenderItem(Cell, tPlanet, 24, 24);
				};
			};
		}

		cHtmlBox RenderBox(cHtmlTable Table, string Title,string Name)
		{
			cHtmlBox tBox = new cHtmlBox(Name);
			tBox.HeaderText = "Stellar - Commodities :: " + Title;
			// All three boxes use the same session cookie "res".
			tBox.SessionCookie = "res";
			tBox.Add(Table);
			return tBox;
		}

		cHtmlTable RenderTable()
		{
			// Rows fill cells 0 through 5: image, name, then the four prices.
			return new cHtmlTable("", "", "Name", "Regular Buy", "Regular Sell", "Blackmarket Buy", "Blackmarket Sell");
		}
	};
};
