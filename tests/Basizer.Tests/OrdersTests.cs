/*
 * Tests the orders tab. Order adds an order for the Sabre straight into the manager. The tab is
 * then opened, rows are selected and handlers are called by name. The dialogs fOrderDetails and
 * fOrderReport are driven through OnDialog before the click that shows them. The list "eOrdList"
 * holds the pilot in column 4 and the status in column 5. Its two hide boxes, for sold orders and
 * for orders with a dividend, change which orders are listed, not which are stored.
 */
using System;
using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Orders tab: new, clone, edit (fOrderDetails), remove, sort, hide, the Orders menu marks and
	/// the order report.
	/// </summary>
	[Collection("cConfig")]
	public class OrdersTests
	{
		/// <summary>
		/// Status is the raw byte that is stored. Some tests pass plain numbers such as 1 or 4
		/// instead of the named constants. The price defaults to 1,000.
		/// </summary>
		static cSbOrder Order(cSbManager M, string Pilot, byte Status, uint Price = 1000)
		{
			cSbOrder O = new cSbOrder(M);
			O.Equipment = M.Equipments[1, 1];
			O.PilotName = Pilot;
			O.Status = Status;
			O.Price = Price;
			M.SbOrders.Add(O);
			return O;
		}

		/// <summary>
		/// Both hide boxes start ticked; this unticks them.
		/// </summary>
		static void ShowAll(cBasizer B)
		{
			Get<CheckBox>(B.Main, "eOrdHideSold").Checked = false;
			Get<CheckBox>(B.Main, "eOrdHideDividend").Checked = false;
		}

		/// <summary>
		/// A new order has no finish or sold date, which its pickers cannot show; sold while
		/// "Hide sold" is ticked, it is kept though not listed. Without an equipment the dialog
		/// refuses it.
		/// </summary>
		[Fact]
		public void NewOrderIsKeptWhileSoldOnesAreHidden()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pOrd");
				Get<CheckBox>(B.Main, "eOrdHideSold").Checked = true;
				B.OnDialog("fOrderDetails", delegate(Form F) {
					// Answer comes before a click that raises a message box, and Message then
					// holds that box's text. Here the update is refused because no equipment is
					// chosen.
					B.Answer();
					Call(F, "bUpdate_Click");
					Assert.Equal("No valid ship/equipment selected !", B.Message);
					Pick(Get<ComboBox>(F, "eEquipment"), "Ship: Sabre");
					Get<ComboBox>(F, "ePilotName").Text = "Ada Quill";
					Pick(Get<ComboBox>(F, "eStatus"), "sold");
					// The price button copies the equipment's open price into the order, as the
					// later assertion shows.
					Call(F, "bPrice_Click");
					Call(F, "bUpdate_Click");
				});
				B.Call("bOrdNew_Click");
				B.Check();
				Assert.Equal(1, B.Manager.SbOrders.Count());
				cSbOrder O = B.Manager.SbOrders[0];
				Assert.Equal("Ada Quill", O.PilotName);
				Assert.Equal(B.Manager.SbEquipments[O.Equipment].PriceOpen, O.Price);
				// Setting the status to sold stamps today's date as the sold date.
				Assert.Equal(DateTime.Today, O.Sold.Date);
				// The order is stored but not listed while sold orders are hidden. Unticking the
				// box brings it back.
				Assert.Empty(B.List("eOrdList").Items);
				Get<CheckBox>(B.Main, "eOrdHideSold").Checked = false;
				Assert.Single(B.List("eOrdList").Items);
			}
		}

		/// <summary>
		/// The profit button takes the price typed in the box, less the Sabre's costs of 9,000.
		/// </summary>
		[Fact]
		public void ProfitIsTheEnteredPriceLessCosts()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pOrd");
				string Profit = null;
				B.OnDialog("fOrderDetails", delegate(Form F) {
					Pick(Get<ComboBox>(F, "eEquipment"), "Ship: Sabre");
					Text(F, "ePrice", "10,000");
					Call(F, "bProfit_Click");
					Profit = Text(F, "eProfit");
					// Closing without Update discards the order, so only the computed profit is
					// read.
					F.Close();
				});
				B.Call("bOrdNew_Click");
				B.Check();
				// 10,000 typed less the Sabre's costs of 9,000 gives 1,000.
				Assert.Equal("1,000", Profit);
			}
		}

		[Fact]
		public void CloneCopiesTheSelectedOrders()
		{
			using (cBasizer B = new cBasizer())
			{
				Order(B.Manager, "Kess Marr", cSbOrder.STATUS_QUEUED, 11600);
				B.Open("pOrd");
				Select(B.List("eOrdList"), 0);
				// Clone copies the selected order with its pilot and price, and the list shows
				// both.
				B.Call("bOrdClone_Click");
				Assert.Equal(2, B.Manager.SbOrders.Count());
				Assert.Equal("Kess Marr", B.Manager.SbOrders[1].PilotName);
				Assert.Equal(11600u, B.Manager.SbOrders[1].Price);
				Assert.Equal(2, B.List("eOrdList").Items.Count);
			}
		}

		/// <summary>
		/// Marking a finished order sold keeps its finish date and stamps the sold date; the
		/// Dividend box is written back.
		/// </summary>
		[Fact]
		public void EditWritesTheDialogBack()
		{
			using (cBasizer B = new cBasizer())
			{
				cSbOrder O = Order(B.Manager, "Kess Marr", cSbOrder.STATUS_FINISHED);
				// The finish date set here must survive the switch to sold.
				O.Finished = new DateTime(2026, 11, 3);
				B.Open("pOrd");
				Select(B.List("eOrdList"), 0);
				B.OnDialog("fOrderDetails", delegate(Form F) {
					Pick(Get<ComboBox>(F, "eStatus"), "sold");
					Get<CheckBox>(F, "eDividend").Checked = true;
					Text(F, "ePrice", "12,500");
					Call(F, "bUpdate_Click");
				});
				B.Call("eOrdList_DoubleClick");
				B.Check();
				Assert.Equal(new object[] { cSbOrder.STATUS_SOLD, 12500u, true, new DateTime(2026, 11, 3), DateTime.Today },
					new object[] { O.Status, O.Price, O.Dividend, O.Finished, O.Sold.Date });
				Assert.Equal("sold", B.List("eOrdList").Items[0].SubItems[5].Text);
			}
		}

		[Fact]
		public void RemoveTakesTheSelectedOrders()
		{
			using (cBasizer B = new cBasizer())
			{
				Order(B.Manager, "A", 1);
				Order(B.Manager, "B", 1);
				Order(B.Manager, "C", 1);
				B.Open("pOrd");
				// Rows 0 and 2 are selected, so the orders for A and C go and the one for B stays.
				Select(B.List("eOrdList"), 0, 2);
				B.Call("bOrdRemove_Click");
				Assert.Equal(1, B.Manager.SbOrders.Count());
				Assert.Equal("B", B.Manager.SbOrders[0].PilotName);
				Assert.Single(B.List("eOrdList").Items);
			}
		}

		[Fact]
		public void ColumnClickSortsByPilot()
		{
			using (cBasizer B = new cBasizer())
			{
				Order(B.Manager, "Tobin", 1);
				Order(B.Manager, "Ada", 1);
				Order(B.Manager, "Kess", 1);
				B.Open("pOrd");
				// One click on column 4, the pilot, sorts the rows in ascending order.
				B.Call("eOrdList_ColumnClick", B.List("eOrdList"), new ColumnClickEventArgs(4));
				ListView L = B.List("eOrdList");
				Assert.Equal(new[] { "Ada", "Kess", "Tobin" }, new[] { L.Items[0].SubItems[4].Text, L.Items[1].SubItems[4].Text, L.Items[2].SubItems[4].Text });
			}
		}

		[Fact]
		public void HideLeavesOutSoldAndAccountedOrders()
		{
			using (cBasizer B = new cBasizer())
			{
				Order(B.Manager, "Queued", cSbOrder.STATUS_QUEUED);
				Order(B.Manager, "Sold", cSbOrder.STATUS_SOLD);
				// A finished order with Dividend set counts as accounted, and only the dividend
				// box hides it.
				Order(B.Manager, "Paid", cSbOrder.STATUS_FINISHED).Dividend = true;
				B.Open("pOrd");
				ShowAll(B);
				Assert.Equal(3, B.List("eOrdList").Items.Count);
				Get<CheckBox>(B.Main, "eOrdHideSold").Checked = true;
				// Hiding sold orders leaves out only the order with the sold status.
				Assert.Equal(2, B.List("eOrdList").Items.Count);
				Get<CheckBox>(B.Main, "eOrdHideDividend").Checked = true;
				Assert.Equal("Queued", B.List("eOrdList").Items[0].SubItems[4].Text);
				Assert.Single(B.List("eOrdList").Items);
			}
		}

		[Fact]
		public void MarksSetTheFlagsOfTheSelection()
		{
			using (cBasizer B = new cBasizer())
			{
				// All three orders share status 4. Each mark item acts on the selected row only.
				cSbOrder A = Order(B.Manager, "A", 4), C = Order(B.Manager, "C", 4), D = Order(B.Manager, "D", 4);
				B.Open("pOrd");
				ShowAll(B);
				ListView L = B.List("eOrdList");
				Select(L, 0);
				B.Call("nOrdMarkDividend_Click");
				Select(L, 1);
				B.Call("nOrdMarkDiscount_Click");
				Select(L, 2);
				B.Call("nOrdMarkAccount_Click");
				// The dividend mark sets only Dividend, the discount mark sets only DiscountPaid,
				// and the account mark sets both.
				Assert.Equal(new[] { true, false, false, true, true, true }, new[] { A.Dividend, A.DiscountPaid, C.Dividend, C.DiscountPaid, D.Dividend, D.DiscountPaid });
				Select(L, 2);
				// The not-account mark clears both flags again.
				B.Call("nOrdMarkNotAccount_Click");
				Assert.False(D.Dividend || D.DiscountPaid);
			}
		}

		[Fact]
		public void ReportListsTheSelectedOrders()
		{
			using (cBasizer B = new cBasizer())
			{
				Order(B.Manager, "Kess", cSbOrder.STATUS_FINISHED, 11600);
				Order(B.Manager, "Kess", cSbOrder.STATUS_QUEUED, 4200);
				B.Open("pOrd");
				Select(B.List("eOrdList"), 0, 1);
				// The five report types are read one after another by changing the type combo's
				// index.
				string[] Reports = new string[5];
				B.OnDialog("fOrderReport", delegate(Form F) {
					for (int i = 0; i < 5; i++)
					{
						Get<ComboBox>(F, "eType").SelectedIndex = i;
						Reports[i] = Text(F, "eReport");
					}
					F.Close();
				});
				B.Call("bOrdReport_Click");
				B.Check();
				// Index 1 is the quote again, with the heading wrapped in [b] tags. The fifth
				// type's heading is not checked.
				Assert.StartsWith("=== Quote ===", Reports[0]);
				Assert.StartsWith("[b]=== Quote ===[/b]", Reports[1]);
				Assert.StartsWith("=== Construction finished ===", Reports[2]);
				Assert.StartsWith("=== Weekly reminder ===", Reports[3]);
				// Each type sums the two selected orders: 11,600 + 4,200 = 15,800.
				foreach (string R in Reports) Assert.Contains("Total price: 15,800", R);
			}
		}
	}
}
