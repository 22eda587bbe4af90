/*
 * Builds the customers hall from sold orders in two boxes. The first box totals each pilot's order
 * prices, sorts pilots by total descending and lists the top 20 with ship, equipment and missile
 * sums. The second box sorts the orders by SORT_FINISHED, collects each pilot's sold ship orders
 * and lays the pilots out in two column pairs of ship images and names. Both passes reuse the same
 * SortedList and ArrayList, cleared in between.
 */
using System;
using System.Drawing;
using System.Collections;
using Brisavel.MX.Web;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsCustomersHall : cWsPage
    {
	 /// <summary>
	 /// Per-pilot sums: Total gains every sold order's price, while the type fields gain only from
	 /// types 1 to 7.
	 /// </summary>
	 private class cObject
	 {
	  public string Name;
	  public long Total;
	  public long Ships;
	  public long Armors;
	  public long Drives;
	  public long Lasers;
	  public long Missiles;
	  public long Shields;
	  public long Specials;
	 }

	 public cWsCustomersHall(cSbManager Manager)
	  : base(Manager, "c_hall.html")
	 {
	 }

	 protected override void Render(cHtmlPage Page)
	 {
	  AddTitleFrame(Page);
	  AddMenuFrame(Page);

	  cSbOrder O;
	  cHtmlFrame F;
	  F = new cHtmlFrame();
	  F.Float = tWebFloat.Center;
	  Page.Add(F);

	  cHtmlTable T;
	  cHtmlText A;

	  cHtmlBox B = new cHtmlBox("eTop20");
	  B.HeaderText = "TOP 20 customers";
	  B.SessionCookie = "customers_hall";
	  F.Add(B);

	  T = new cHtmlTable("", new string[] { "#", "Name", "Total", "Ships", "Equipment", "Missiles" });
	  B.Add(T);

	  SortedList TopBuyers = new SortedList();
	  int j = Manager.SbOrders.Count();
	  for (int i = 0; i < j; i++)
	  {
	   O = Manager.SbOrders[i];
	   if (O.Status != cSbOrder.STATUS_SOLD)
		continue;

	   string Name = O.PilotName;
	   if (TopBuyers.ContainsKey(Name))
	   {
		cObject Obj = (cObject)TopBuyers[Name];
		Obj.Total += O.Price;
		switch (O.Equipment.Type)
		{
		 case 1:
		  Obj.Ships += O.Price;
		  break;
		 case 2:
		  Obj.Armors += O.Price;
		  break;
		 case 3:
		  Obj.Drives += O.Price;
		  break;
		 case 4:
		  Obj.Lasers += O.Price;
		  break;
		 case 5:
		  Obj.Missiles += O.Price;
		  break;
		 case 6:
		  Obj.Shields += O.Price;
		  break;
		 case 7:
		  Obj.Specials += O.Price;
		  break;
		}
	   }
	   else
	   {
		cObject Obj = new cObject();
		Obj.Name = Name;
		Obj.Total = O.Price;
		switch (O.Equipment.Type)
		{
		 case 1:
		  Obj.Ships += O.Price;
		  break;
		 case 2:
		  Obj.Armors += O.Price;
		  break;
		 case 3:
		  Obj.Drives += O.Price;
		  break;
		 case 4:
		  Obj.Lasers += O.Price;
		  break;
		 case 5:
		  Obj.Missiles += O.Price;
		  break;
		 case 6:
		  Obj.Shields += O.Price;
		  break;
		 case 7:
		  Obj.Specials += O.Price;
		  break;
		}
		TopBuyers.Add(Name, Obj);
	   }
	  }

	  ArrayList TopList = new ArrayList(TopBuyers.Count);
	  for (int i = 0; i < TopBuyers.Count; i++)
	   TopList.Add(TopBuyers.GetByIndex(i));
	  // Exchange sort: any later entry with a larger Total than position i is swapped into it,
	  // leaving the list in descending Total.
	  for (int i = 0; i < TopList.Count; i++)
	  {
	   for (int k = i; k < TopList.Count; k++)
	   {
		cObject Obj1 = (cObject)TopList[i];
		cObject Obj2 = (cObject)TopList[k];
		if (Obj1.Total < Obj2.Total)
		{
		 TopList[i] = Obj2;
		 TopList[k] = Obj1;
		}
	   }
	  }
	  // Cuts the list to its first 20 entries.
	  while (TopList.Count > 20)
	   TopList.RemoveAt(20);

	  cHtmlRow R;
	  for (int i = 0; i < TopList.Count; i++)
	  {
	   cObject Obj = (cObject)TopList[i];
	   R = T.Add();

	   A = new cHtmlText();
	   A.FontSize = tWebFontSize.Smaller;
	   A.FontColor = Color.LightCyan;
	   // Ranks 1 to 3 show in cyan, the rest in light cyan.
	   if (i < 3)
		A.FontColor = Color.Cyan;
	   A.FontBold = true;
	   A.Text = i + 1;
	   R[0].Add(A);
	   R[1].AddText(Obj.Name);
	   R[2].AddText(cManager.ConvertToPrice(Obj.Total), Color.LightYellow);
	   R[2].AddText(' ');
	   AddCreditsImage(R[2]);

	   long s;
	   s = Obj.Ships;
	   if (s > 0)
	   {
		R[3].AddText(cManager.ConvertToPrice(s), Color.LightYellow);
		R[3].AddText(' ');
		AddCreditsImage(R[3]);
	   }

	   // Equipment sums armor, drive, laser, shield and special; any zero sum leaves its cell
	   // empty.
	   s = Obj.Armors + Obj.Drives + Obj.Lasers + Obj.Shields + Obj.Specials;
	   if (s > 0)
	   {
		R[4].AddText(cManager.ConvertToPrice(s), Color.LightYellow);
		R[4].AddText(' ');
		AddCreditsImage(R[4]);
	   }

	   s = Obj.Missiles;
	   if (s > 0)
	   {
		R[5].AddText(cManager.ConvertToPrice(s), Color.LightYellow);
		R[5].AddText(' ');
		AddCreditsImage(R[5]);
	   }
	  }

	  B = new cHtmlBox("eShips");
	  B.HeaderText = "Most clever ship customers of the universe";
	  B.SessionCookie = "customers_hall";
	  F.Add(B);

	  T = new cHtmlTable("", new string[] { "Ships", "Name", "Ships", "Name" });
	  B.Add(T);

	  // This reorders the manager's order list itself, and that order decides the sequence of each
	  // pilot's ship images.
	  Manager.SbOrders.Sort(cSbOrders.SORT_FINISHED);
	  TopBuyers.Clear();
	  TopList.Clear();
	  j = Manager.SbOrders.Count();
	  for (int i = 0; i < j; i++)
	  {
	   O = Manager.SbOrders[i];
	   if (O.Status != cSbOrder.STATUS_SOLD)
		continue;

	   string Name = O.PilotName;
	   if (TopBuyers.ContainsKey(Name))
	   {
		// Only type 1 orders count here, so pilots without a sold ship get no entry.
		if (O.Equipment.Type == 1)
		{
		 TopList = (ArrayList)TopBuyers[Name];
		 TopList.Add(O);
		}
	   }
	   else if (O.Equipment.Type == 1)
	   {
		TopList = new ArrayList();
		TopList.Add(O);
		TopBuyers.Add(Name, TopList);
	   }
	  }

	  // Pilots come in name order from the SortedList. The first ceil(n/2) fill columns 0 and 1 of
	  // new rows, and the rest fill columns 2 and 3 of existing rows. With 5 pilots j is 3, so
	  // pilots 3 and 4 land in rows 0 and 1.
	  j = TopBuyers.Count / 2 + TopBuyers.Count % 2;
	  for (int i = 0; i < j; i++)
	  {
	   R = T.Add();
	   FillColumn(R, 0, TopBuyers, i);
	  }
	  j = TopBuyers.Count / 2 + TopBuyers.Count % 2;
	  for (int i = j; i < TopBuyers.Count; i++)
	   FillColumn(T[i - j], 2, TopBuyers, i);

	  AddUpdateDate(F);
	 }

	 /// <summary>
	 /// Writes the pilot at Index of the SortedList: a 32-pixel image per ship order, titled with
	 /// item name and sold date, into Column, and the name into Column + 1.
	 /// </summary>
	 private void FillColumn(cHtmlRow Row, int Column, SortedList List, int Index)
	 {
	  cHtmlImage I;
	  ArrayList A;
	  cSbOrder O;

	  string Name = (string)List.GetKey(Index);
	  A = (ArrayList)List.GetByIndex(Index);
	  for (int k = 0; k < A.Count; k++)
	  {
	   O = (cSbOrder)A[k];
	   I = new cHtmlImage();
	   I.Height = new cWebUnit(32f);
	   I.Width = new cWebUnit(32f);
	   I.Title = O.Equipment.Name + " " + O.Sold.ToString("yyyy-MM-dd");
	   I.Url = O.Equipment.Image;
	   Row[Column].Add(I);
	  }
	  Row[Column + 1].AddText(Name);
	 }
    }
}
