/*
 * Renders the starbase's resource table, one row per resource the starbase tracks: icon, name,
 * optional stock/min/max, buy and sell prices, and optional production, upkeep and ticks. The
 * publishing flags switch the optional header columns on. The same flags are checked again while
 * each row is filled, so cells line up with headers. The counter c moves to the next cell only
 * when a column is written.
 */
using System.Drawing;
using System.Collections.Specialized;
using Brisavel.MX.Web;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsCommodities : cWsPage
    {
	 public cWsCommodities(cSbManager Manager)
	  : base(Manager, "t_commodities.html")
	 {
	 }

	 protected override void Render(cHtmlPage Page)
	 {
	  cSbConfigPublishing P = Manager.SbConfig.Publishing;

	  AddTitleFrame(Page);
	  AddMenuFrame(Page);

	  cHtmlFrame F;
	  F = new cHtmlFrame();
	  F.Float = tWebFloat.Center;
	  Page.Add(F);

	  StringCollection FieldsCol = new StringCollection();

	  FieldsCol.Add("");
	  FieldsCol.Add("Name");
	  if (P.WsResourcesStock)
	  {
	   FieldsCol.Add("Stock");
	   FieldsCol.Add("Min");
	   FieldsCol.Add("Max");
	  }
	  FieldsCol.Add("Buy");
	  FieldsCol.Add("Sell");
	  if (P.WsResourcesProduction)
	   FieldsCol.Add("Production");
	  if (P.WsResourcesUpkeep)
	   FieldsCol.Add("Upkeep");
	  if (P.WsResourcesTicks)
	   FieldsCol.Add("Ticks");

	  string[] Fields = new string[FieldsCol.Count];
	  FieldsCol.CopyTo(Fields, 0);
	  cHtmlTable T = new cHtmlTable("", Fields);
	  F.Add(T);

	  AddUpdateDate(F);

	  cHtmlRow R;
	  ushort[] Ids = Manager.Resources.IdsSorted;

	  for (int i = 0; i < Ids.Length; i++)
	  {
	   // Id 0 is skipped. So are resources missing from SbResources and, when WsResourcesZero is
	   // set, those whose buy and sell prices are both zero.
	   if (Ids[i] == 0)
		continue;

	   cResource Res = Manager.Resources[Ids[i]];
	   if (!Manager.SbResources.Exists(Res))
		continue;

	   cSbResource Comm = Manager.SbResources[Res];
	   if (P.WsResourcesZero && Comm.PriceBuySb == 0 && Comm.PriceSellSb == 0)
		continue;

	   R = T.Add();

	   int c = 0;
	   R[c++].AddImage(Res.Image);

		cHtmlText Txt;
		Txt = new cHtmlText();
	   Txt.FontColor = Color.White;
	   Txt.LinkTarget = "_blank";
	   Txt.LinkUrl = "http://help.example/" + Res.HelpKey + ".html";
	   Txt.Text = Res.Name;
	   R[c++].Add(Txt);

	   if (P.WsResourcesStock)
	   {
		Txt = new cHtmlText();
		Txt.FontBold = true;
		Txt.FontColor = Color.LightBlue;
		Txt.Text = cManager.ConvertToPrice(Comm.Iventory);
		R[c++].Add(Txt);
		R[c++].AddText(cManager.ConvertToPrice(Comm.StockMin), Color.LightGreen);
		R[c++].AddText(cManager.ConvertToPrice(Comm.StockMax), Color.Pink);
	   }

	   R[c].AddText(cManager.ConvertToPrice(Comm.PriceBuySb), Color.LightGreen);
	   R[c].AddText(' ');
	   AddCreditsImage(R[c++]);
	   R[c].AddText(cManager.ConvertToPrice(Comm.PriceSellSb), Color.Pink);
	   R[c].AddText(' ');
	   AddCreditsImage(R[c++]);

	   // Production minus upkeep is split into a surplus (Minus) and a deficit (Plus), and one of
	   // them is always 0. Production 5 with upkeep 8 gives Minus 0 and Plus 3, so Production
	   // shows 0 in yellow and Upkeep shows 3 in red. Production 8 with upkeep 5 shows 3 in lime
	   // and 0 in yellow.
	   ushort Prod = Comm.Production;
	   ushort Up = Comm.Upkeep;
	   int Plus, Minus;
	   if (Prod < Up)
	   {
		Minus = 0;
		Plus = Up - Prod;
	   }
	   else
	   {
		Minus = Prod - Up;
		Plus = 0;
	   }

	   if (P.WsResourcesProduction)
		R[c++].AddText(cManager.ConvertToPrice(Minus), Prod < Up ? Color.Yellow : Color.Lime);
	   if (P.WsResourcesUpkeep)
		R[c++].AddText(cManager.ConvertToPrice(Plus), Prod < Up ? Color.Red : Color.Yellow);

	   if (P.WsResourcesTicks)
	   {
		Txt = new cHtmlText();
		Txt.FontBold = true;
		// SafeTicks of 9999 or more shows as a dash. The colour is red up to 1, yellow from 2 to 7
		// and lime from 8 up.
		Txt.Text = Comm.SafeTicks >= 9999 ? "-" : Comm.SafeTicks.ToString();
		Txt.FontColor = Color.Red;
		if (Comm.SafeTicks > 1)
		 Txt.FontColor = Color.Yellow;
		if (Comm.SafeTicks > 7)
		 Txt.FontColor = Color.Lime;
		R[c].Add(Txt);
	   }
	  }
	 }
    }
}
