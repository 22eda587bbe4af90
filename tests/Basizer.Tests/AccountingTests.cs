/*
 * Drives the accounting tab through the cBasizer harness. The static helpers put stockholders,
 * sold orders and balance sheets straight into the manager before the tab "pAcc" is opened. A
 * dialog is answered by handing OnDialog a handler before the click that shows it, and Check is
 * called after that click. In "eAccList" the newest balance comes first, column 1 holds the net
 * balance, and column 2 holds its change from the balance before it.
 */
using System;
using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Accounting tab: new balance (fGeneralAccounting), details (fAccountingDetails), remove.
	/// </summary>
	[Collection("cConfig")]
	public class AccountingTests
	{
		/// <summary>
		/// Adds a stockholder through SbStockholders.Add. Ceo marks the holder whose shares the
		/// dividend does not count as public.
		/// </summary>
		static void Holder(cSbManager M, string Name, ushort Shares, bool Ceo)
		{
			cSbStockholder S = M.SbStockholders.Add();
			S.Name = Name;
			S.Shares = Shares;
			S.Ceo = Ceo;
		}

		/// <summary>
		/// Adds a sold order for Equipments[1, 1], which the other tests show as "Ship: Sabre".
		/// Ally picks the turnover and profit column it counts towards. Dividend true marks it as
		/// paid out, which keeps it out of a new balance.
		/// </summary>
		static void Sold(cSbManager M, bool Ally, uint Price, uint Profit, bool Dividend)
		{
			cSbOrder O = new cSbOrder(M);
			O.Equipment = M.Equipments[1, 1];
			O.Status = cSbOrder.STATUS_SOLD;
			O.PilotAlly = Ally;
			O.Price = Price;
			O.Profit = Profit;
			O.Dividend = Dividend;
			M.SbOrders.Add(O);
		}

		/// <summary>
		/// Adds a balance that is DaysAgo days old and has only its cash set, so that the change
		/// column can be checked.
		/// </summary>
		static void Sheet(cSbManager M, int DaysAgo, int Cash)
		{
			cSbAccounting A = new cSbAccounting(M);
			A.Date = DateTime.Today.AddDays(-DaysAgo);
			A.AssetsCash = Cash;
			M.SbAccountings.Add(A);
		}

		static cSbAccounting NewBalance(cBasizer B, string Cash, string Fund)
		{
			// The handler is registered before the button is clicked, because the click opens the
			// dialog that the handler fills in and confirms.
			B.OnDialog("fGeneralAccounting", delegate(Form F) {
				Text(F, "eCash", Cash);
				Text(F, "eFund", Fund);
				Call(F, "bCreate_Click");
			});
			B.Call("bAccNew_Click");
			B.Check();
			// Index 0 is the new balance, because no test that uses this helper holds an earlier
			// one.
			return B.Manager.SbAccountings[0];
		}

		/// <summary>
		/// Sold orders not yet paid out make turnover and profit; 45% of the profit goes to the 50
		/// public shares (the CEO's 100 are not public): 2,800 * 45 / 50 / 100 = 25 per share.
		/// </summary>
		[Fact]
		public void NewBalanceTakesCashFundOrdersAndShares()
		{
			using (cBasizer B = new cBasizer())
			{
				Holder(B.Manager, "Orla Venn", 100, true);
				Holder(B.Manager, "Kess Marr", 40, false);
				Holder(B.Manager, "Tobin Hale", 10, false);
				// The first two orders count: ally turnover 11,600 with profit 2,000, open
				// turnover 4,200 with profit 800. The third is already paid out and is left out.
				Sold(B.Manager, true, 11600, 2000, false);
				Sold(B.Manager, false, 4200, 800, false);
				Sold(B.Manager, false, 9000, 3000, true);
				B.Open("pAcc");
				// The negative fund lands in LiabilitiesFund as 50,000 and AssetsFund stays 0. All
				// 150 shares, the CEO's included, give LiabilitiesShares of 15,000,000.
				cSbAccounting A = NewBalance(B, "1,000,000", "-50,000");
				Assert.Equal(new[] { 1000000, 0, 50000, 15000000 }, new[] { A.AssetsCash, A.AssetsFund, A.LiabilitiesFund, A.LiabilitiesShares });
				Assert.Equal(new[] { 11600, 4200, 2000, 800 }, new[] { A.TurnoverAlly, A.TurnoverOpen, A.ProfitAlly, A.ProfitOpen });
				Assert.Equal(25, A.Dividend);
				// 1,000,000 cash less the 50,000 fund and the 15,000,000 in shares gives
				// -14,050,000.
				Assert.Equal("-14,050,000", B.List("eAccList").Items[0].SubItems[1].Text);
			}
		}

		[Fact]
		public void NewBalanceWithoutPublicSharesHasNoDividend()
		{
			using (cBasizer B = new cBasizer())
			{
				Holder(B.Manager, "Orla Venn", 100, true);
				Sold(B.Manager, false, 4200, 800, false);
				B.Open("pAcc");
				// Empty and non-numeric entries count as 0.
				cSbAccounting A = NewBalance(B, "", "abc");
				// Only the open order's profit of 800 counts. Its 45% finds no public shares, so
				// the dividend stays 0.
				Assert.Equal(800, A.Profit);
				Assert.Equal(0, A.Dividend);
				Assert.Single(B.List("eAccList").Items);
			}
		}

		[Fact]
		public void DetailsShowTheBalanceAndKeepTheNote()
		{
			using (cBasizer B = new cBasizer())
			{
				// A single holder who is not the CEO, so the dividends text has a name to show.
				Holder(B.Manager, "Kess Marr", 40, false);
				B.Open("pAcc");
				NewBalance(B, "500,000", "0");
				Select(B.List("eAccList"), 0);
				string Values = null, Dividends = null;
				B.OnDialog("fAccountingDetails", delegate(Form F) {
					// The first row of eValues shows the cash that was typed in.
					Values = Get<ListView>(F, "eValues").Items[0].SubItems[1].Text;
					Dividends = Text(F, "eDividends");
					Text(F, "eReport", "After the refit");
					// The report typed into the dialog is stored on the balance when Update is
					// pressed.
					Call(F, "bUpdate_Click");
				});
				B.Call("eAccList_DoubleClick");
				B.Check();
				Assert.Equal("500,000", Values);
				Assert.Contains("Kess Marr", Dividends);
				Assert.Equal("After the refit", B.Manager.SbAccountings[0].Report);
			}
		}

		[Fact]
		public void RemoveTakesTheSelectedBalance()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pAcc");
				NewBalance(B, "1", "0");
				Select(B.List("eAccList"), 0);
				// Remove acts on the selected row and drops the balance from both the manager and
				// the list.
				B.Call("bAccRemove_Click");
				Assert.Equal(0, B.Manager.SbAccountings.Count);
				Assert.Empty(B.List("eAccList").Items);
			}
		}

		/// <summary>
		/// A balance's change is taken against the balance before it, also after that one is
		/// removed.
		/// </summary>
		[Fact]
		public void ChangeFollowsTheRemovalOfThePreviousBalance()
		{
			using (cBasizer B = new cBasizer())
			{
				Sheet(B.Manager, 2, 100);
				Sheet(B.Manager, 1, 300);
				// Oldest to newest the cash is 100, 300 and 600, so the newest row shows 600 - 300
				// = 300.
				Sheet(B.Manager, 0, 600);
				B.Open("pAcc");
				Assert.Equal("300", B.List("eAccList").Items[0].SubItems[2].Text);
				// Row 1 is the 300 balance. Once it is gone, the newest is compared with 100,
				// which gives 500.
				Select(B.List("eAccList"), 1);
				B.Call("bAccRemove_Click");
				Assert.Equal("500", B.List("eAccList").Items[0].SubItems[2].Text);
			}
		}
	}
}
