/*
 * Drives fMain's Stockholders and Votings tabs as a user would: each test builds its own cBasizer,
 * opens the page, fills boxes by name and runs click handlers through reflection. It then checks
 * both the manager's data and what the lists show.
 */
using System;
using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Stockholders tab (new, update, remove, alliance fund) and votings (new, update).
	/// </summary>
	[Collection("cConfig")]
	public class StockholdersTests
	{
		static void Update(cBasizer B, int Row, string Name, string Shares, bool Ceo)
		{
			// Selecting first decides which stockholder bStoUpdate_Click writes; the boxes are
			// filled after it.
			Select(B.List("eStoList"), Row);
			Text(B.Main, "eStoName", Name);
			Text(B.Main, "eStoShares", Shares);
			Get<CheckBox>(B.Main, "eStoCeo").Checked = Ceo;
			B.Call("bStoUpdate_Click");
		}

		[Fact]
		public void NewStockholdersAreListed()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pSto");
				B.Call("bStoNew_Click");
				B.Call("bStoNew_Click");
				// Two clicks give two entries, each listed under the placeholder name until it is
				// updated.
				Assert.Equal(2, B.Manager.SbStockholders.Get().Length);
				Assert.Equal("(none)", B.List("eStoList").Items[1].Text);
			}
		}

		[Fact]
		public void UpdateSetsNameSharesAndTotals()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pSto");
				B.Call("bStoNew_Click");
				B.Call("bStoNew_Click");
				// Row 0 becomes the CEO with 120 shares and row 1 a plain holder with 40, so the
				// share sum below is 120 + 40 = 160.
				Update(B, 0, "Orla Venn", "120", true);
				Update(B, 1, "Kess Marr", "40", false);
				cSbStockholder Kess = B.Manager.SbStockholders.Get()[1];
				Assert.Equal("Kess Marr", Kess.Name);
				Assert.Equal(40, Kess.Shares);
				Assert.Equal("CEO", B.List("eStoList").Items[0].SubItems[1].Text);
				Assert.Equal("160 (40)", Text(B.Main, "eStoSumShares"));
				Assert.Equal("16,000,000", Text(B.Main, "eStoSumValue"));
				// Shares that are not a number change nothing of the stockholder.
				B.Answer();
				// Answer is armed before the update because the handler's message box is modal;
				// its timer answers OK and keeps the text compared below.
				Update(B, 1, "Nobody", "x", true);
				Assert.Equal("The shares must be a whole number from 0 to 65535.", B.Message);
				Assert.Equal("Kess Marr", Kess.Name);
				// Name and CEO flag stay as they were, so the whole update is refused, not only
				// the shares.
				Assert.False(Kess.Ceo);
			}
		}

		[Fact]
		public void RemoveTakesTheSelectedStockholder()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pSto");
				B.Call("bStoNew_Click");
				B.Call("bStoNew_Click");
				Update(B, 1, "Kess Marr", "40", false);
				// Row 1 is removed, which leaves the unnamed stockholder that was row 0.
				Select(B.List("eStoList"), 1);
				B.Call("bStoRemove_Click");
				Assert.Equal("(none)", B.Manager.SbStockholders.Get()[0].Name);
				Assert.Single(B.List("eStoList").Items);
			}
		}

		[Fact]
		public void AllianceFundIsStored()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pSto");
				Text(B.Main, "eStoAllianceFund", "250000");
				B.Call("bStoAllianceUpdate_Click");
				Assert.Equal(250000, B.Manager.SbStockholders.AllianceFund);
				Assert.Equal("250,000", Text(B.Main, "eStoAllianceFund"));
			}
		}

		/// <summary>
		/// A new voting has no end date, which its picker cannot show.
		/// </summary>
		[Fact]
		public void NewVotingCanBeSelected()
		{
			using (cBasizer B = new cBasizer())
			{
				// The Votings page is off by default, so it is turned on before Open builds the
				// tabs.
				B.Manager.SbPreferences.TabVotVisible = true;
				B.Open("pVot");
				B.Call("bVotNew_Click");
				Select(B.List("eVotList"), 0);
				Assert.Equal(1, B.Manager.SbVotings.Count);
				Assert.True(Get<Button>(B.Main, "bVotUpdate").Enabled);
			}
		}

		[Fact]
		public void UpdateVotingWritesTheBoxesBack()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Manager.SbPreferences.TabVotVisible = true;
				B.Open("pVot");
				B.Call("bVotNew_Click");
				Select(B.List("eVotList"), 0);
				Text(B.Main, "eVotTopic", "Second yard");
				Text(B.Main, "eVotYes", "320");
				Text(B.Main, "eVotNo", "40");
				// A box that is not a number is stored as 0, as the assertion on Abstain shows.
				Text(B.Main, "eVotAbstain", "n/a");
				B.Call("bVotUpdate_Click");
				cSbVoting V = B.Manager.SbVotings[0];
				Assert.Equal(new object[] { "Second yard", (ushort)320, (ushort)40, (ushort)0, cSbOrder.DATE_NONE }, new object[] { V.Topic, V.Yes, V.No, V.Abstain, V.Finished });
				Assert.Equal("Accepted", V.ToString());
				// The total column is 320 + 40 + 0 = 360 votes.
				Assert.Equal("360", B.List("eVotList").Items[0].SubItems[5].Text);
			}
		}
	}
}
