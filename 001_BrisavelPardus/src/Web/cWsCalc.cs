/*
 * Builds the price calculator page without computing any prices itself: each equipment type's
 * price list goes into a hidden input, and the page's closing code calls the client functions
 * Initialize() then Update(). AddContent writes fourteen such inputs, with buy lists prefixed d
 * and sell lists prefixed p. It then adds a sell box and a buy box of empty selects that call
 * Update() on change, and a report box.
 */
using System;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsCalc : cWsPage
    {
	 public cWsCalc(cSbManager Manager)
	  : base(Manager, "c_calculator.html")
	 {
	 }

	 protected override void Render(cHtmlPage Page)
	 {
	  Page.Scripts.Add("calc");
	  Page.Stylesheets.Add("calc");
	  Page.CodeEnd.Add("Initialize();Update();");

	  AddTitleFrame(Page);
	  AddMenuFrame(Page);
	  AddContent(Page, mPrivate);
	 }

	 private void AddContent(cHtmlPage Page, bool Private)
	 {
	  cHtmlFrame H = new cHtmlFrame();
	  H.Float = tWebFloat.Center;
	  H.Width = new cWebUnit(800f);

	  cHtmlForm sF = new cHtmlForm();
	  // Type codes 1 to 7 are ship, armor, drive, laser, missile, shield and special.
	  AddInput(sF, "dShip", 1, Private, true);
	  AddInput(sF, "dArmor", 2, Private, true);
	  AddInput(sF, "dDrive", 3, Private, true);
	  AddInput(sF, "dLaser", 4, Private, true);
	  AddInput(sF, "dMissile", 5, Private, true);
	  AddInput(sF, "dShield", 6, Private, true);
	  AddInput(sF, "dSpecial", 7, Private, true);
	  AddInput(sF, "pShip", 1, Private, false);
	  AddInput(sF, "pArmor", 2, Private, false);
	  AddInput(sF, "pDrive", 3, Private, false);
	  AddInput(sF, "pLaser", 4, Private, false);
	  AddInput(sF, "pMissile", 5, Private, false);
	  AddInput(sF, "pShield", 6, Private, false);
	  AddInput(sF, "pSpecial", 7, Private, false);

	  cHtmlBox B;
	  B = new cHtmlBox("bSell");
	  B.SessionCookie = "calc";
	  // The sell box starts hidden. Its selects take prefix o and the buy box's selects take
	  // prefix e, giving ids like oShip or eLaser3.
	  B.Visible = false;
	  B.HeaderText = "Specify your current ship here (sell price):";
	  AddSelects(B, 'o');
	  sF.Add(B);
	  B = new cHtmlBox("bBuy");
	  B.SessionCookie = "calc";
	  B.HeaderText = "Specify your new ship here (buy price):";
	  AddSelects(B, 'e');
	  sF.Add(B);
	  H.Add(sF);

	  B = new cHtmlBox("eReport");
	  B.SessionCookie = "calc";
	  B.HeaderText = "Summary of your request:";
	  B.Text = "Please select ship and equipment above !";
	  H.Add(B);

	  AddUpdateDate(H);
	  Page.Add(H);
	 }

	 /// <summary>
	 /// Packs one type into a hidden input as pipe-separated name and price pairs led by (none)|0,
	 /// e.g. "(none)|0|NameA|1500|NameB|2300", in GetSortedIds order. Default-faction items are
	 /// always left out.
	 /// </summary>
	 private void AddInput(cHtmlObject Parent, string Id, byte Type, bool Private, bool BuyPrice)
	 {
	  System.Text.StringBuilder Values = new System.Text.StringBuilder(65536);
	  Values.Append("(none)|0");

	  ushort[] Ids = Manager.Equipments.GetSortedIds(Type);
	  for (int i = 0; i < Ids.Length; i++)
	  {
	   cEquipment E = Manager.Equipments[Type, Ids[i]];
	   if (E.Faction.Default)
		continue;
	   if (BuyPrice)
	   {
		// Only equipment of neutral and ally factions when buying
		if (E.Faction != Manager.Factions.Neutral && E.Faction != Manager.SbConfig.Faction)
		 continue;
		// Only buildable equipment when buying
		if (!E.Buildable)
		 continue;
	   }

	   Values.Append('|');
	   Values.Append(E.Name);
	   Values.Append('|');
	   // Buy prices use PriceAlly when Private (the base page's mPrivate) is true, else PriceOpen;
	   // sell lists use the item's PriceSell.
	   if (BuyPrice)
		Values.Append(Private ? Manager.SbEquipments[E].PriceAlly : Manager.SbEquipments[E].PriceOpen);
	   else
		Values.Append(E.PriceSell);
	  }

	  cHtmlInput I = new cHtmlInput(Id);
	  I.Value = Values.ToString();
	  I.Type = tWebInputType.hidden;
	  Parent.Add(I);
	 }

	 private void AddSelect(cHtmlObject Parent, string Id)
	 {
	  cHtmlSelect S = new cHtmlSelect(Id);
	  S.OnChange = "Update()";
	  Parent.Add(S);
	 }

	 private void AddSelect(cHtmlObject Parent, string Text, string Id)
	 {
	  Parent.AddText(Text);
	  AddSelect(Parent, Id);
	 }

	 /// <summary>
	 /// Adds one select each for ship, drive, armor and shield, then five laser, twelve special and
	 /// sixteen missile slots numbered from 0. Only each group's first select gets a label.
	 /// </summary>
	 private void AddSelects(cHtmlObject Parent, char Prefix)
	 {
	  AddSelect(Parent, "Ship:\n", Prefix + "Ship");
	  AddSelect(Parent, "\n\nDrive:\n", Prefix + "Drive");
	  AddSelect(Parent, "\n\nArmor:\n", Prefix + "Armor");
	  AddSelect(Parent, "\n\nShield:\n", Prefix + "Shield");

	  AddSelect(Parent, "\n\nLasers:\n", Prefix + "Laser0");
	  for (int i = 1; i < 5; i++)
	   AddSelect(Parent, Prefix + "Laser" + i.ToString());

	  AddSelect(Parent, "\n\nSpecials:\n", Prefix + "Special0");
	  for (int i = 1; i < 12; i++)
	   AddSelect(Parent, Prefix + "Special" + i.ToString());

	  AddSelect(Parent, "\n\nMissiles:\n", Prefix + "Missile0");
	  for (int i = 1; i < 16; i++)
	   AddSelect(Parent, Prefix + "Missile" + i.ToString());
	 }
    }
}
