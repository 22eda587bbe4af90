using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// General menu: basic settings, price calculation, modules.
	/// </summary>
	[Collection("cConfig")]
	public class GeneralTests
	{
		[Fact]
		public void BasicSettingsAskedOnFirstStartRefuseBaseWithoutType()
		{
			using (cBasizer B = new cBasizer(false))
			{
				B.OnDialog("fGeneralConfig", delegate(Form F) {
					Pick(Get<ComboBox>(F, "eOwner"), "Pilot");
					Pick(Get<ComboBox>(F, "eField"), "Asteroids");
					Text(F, "eName", "Ceres Yard");
					Text(F, "eWorkers", "1,200");
					B.Answer();
					Call(F, "bUpdate_Click");
					Assert.Contains("no valid type", B.Message);
					Assert.True(F.Visible);
					Pick(Get<ComboBox>(F, "eType"), "Player Starbase");
					Call(F, "bUpdate_Click");
				});
				B.Open();
				B.Check();
				Assert.Equal("Ceres Yard", B.Manager.SbConfig.Name);
				Assert.Equal("Asteroids", B.Manager.SbConfig.Field.Name);
				// Fewer than 5,000 workers are raised to 5,000.
				Assert.Equal(5000u, B.Manager.SbConfig.Workers);
				Assert.EndsWith(" - Ceres Yard", B.Main.Text);
			}
		}

		[Fact]
		public void PriceStepsChangeTheConstructionTable()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pCon");
				ListViewItem Sabre = B.List("eConList").Items[0];
				Assert.Equal("Ship: Sabre", Sabre.Text);
				B.OnDialog("fGeneralPrices", delegate(Form F) {
					for (int i = 0; i < 10; i++) Text(F, "ePriceAlly" + i, i == 0 ? "50" : "10");
					Pick(Get<ComboBox>(F, "ePricesRound"), "(none)");
					// A discount above 255 is refused before anything is stored.
					string Open9 = Text(F, "ePriceOpen9");
					Text(F, "ePriceOpen9", "256");
					B.Answer();
					Call(F, "bUpdate_Click");
					Assert.Equal("Each discount must be a whole number from 0 to 255.", B.Message);
					Assert.Equal(25, B.Manager.SbConfig.PricesAlly[0]);
					Assert.True(F.Visible);
					Text(F, "ePriceOpen9", Open9);
					Call(F, "bUpdate_Click");
				});
				B.Call("nGenPrices_Click");
				B.Check();
				// 50% off (6,000) stays below the costs (9,000), so the next step (10% off) is taken.
				Assert.Equal("10,800", B.List("eConList").Items[0].SubItems[7].Text);
			}
		}

		/// <summary>
		/// A price above the buy price (12,000) shows as a markup, in dark red.
		/// </summary>
		[Fact]
		public void PriceAboveTheBuyPriceShowsAMarkup()
		{
			using (cBasizer B = new cBasizer())
			{
				cSbEquipment Sabre = B.Manager.SbEquipments[B.Manager.Equipments[1, 1]];
				Sabre.PriceOpen = 13200;
				Sabre.PriceAlly = 12600;
				B.Open("pCon");
				ListViewItem Row = B.List("eConList").Items[0];
				Assert.Equal("+10%", Row.SubItems[6].Text);
				Assert.Equal("+5%", Row.SubItems[9].Text);
				Assert.Equal(System.Drawing.Color.DarkRed, Row.ForeColor);
			}
		}

		[Fact]
		public void ModulesGiveTheSlotsTheirChoices()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pCon");
				B.OnDialog("fGeneralModules", delegate(Form F) {
					Pick(Get<ComboBox>(F, "eModule0"), "Ship: Small");
					Pick(Get<ComboBox>(F, "eModule1"), "Facility: Armor");
					Call(F, "bUpdate_Click");
				});
				B.Call("nGenModules_Click");
				B.Check();
				Assert.Equal(cSbModule.CATEGORY_SHIP_SMALL, B.Manager.SbModules[0].Category);
				Assert.Equal(cSbModule.CATEGORY_FACTORY_ARMOR, B.Manager.SbModules[1].Category);
				ComboBox Slot0 = Get<ComboBox>(B.Main, "eConModule0");
				Assert.Contains("Ship: Rustclaw", Slot0.Items[2].ToString());
				Assert.Contains("Armor: Titanium Armor", Get<ComboBox>(B.Main, "eConModule1").Items[1].ToString());
				Assert.False(Get<ComboBox>(B.Main, "eConModule2").Enabled);
			}
		}

		/// <summary>
		/// The Sabre costs 9,000 (3,000 credits for 3 ticks, resources at price 0) and buys at
		/// 12,000: the first discount step above the costs wins, the open price also has to exceed
		/// a hand-set ally price, and the last step is taken when none is above the costs.
		/// </summary>
		[Fact]
		public void PriceCalculationTakesFirstStepAboveCosts()
		{
			using (cBasizer B = new cBasizer())
			{
				cSbConfig C = B.Manager.SbConfig;
				cSbEquipment Sabre = B.Manager.SbEquipments[B.Manager.Equipments[1, 1]];
				C.PricesRound = 0;
				C.PricesAlly = new byte[] { 50, 40, 30, 20, 10, 5, 5, 5, 5, 5 };
				C.PricesOpen = new byte[] { 50, 40, 30, 20, 10, 5, 5, 5, 5, 5 };
				Assert.Equal(9000u, Sabre.Costs);
				Assert.Equal(9600u, Sabre.PriceAlly);
				Assert.Equal(9600u, Sabre.PriceOpen);

				Sabre.PriceAlly = 10000;
				Sabre.Flush();
				Assert.Equal(10800u, Sabre.PriceOpen);

				C.PricesRound = cSbConfig.ROUND_UP99;
				C.PricesOpen = new byte[] { 50, 50, 50, 50, 50, 50, 50, 50, 50, 50 };
				Sabre.Flush();
				Assert.Equal(6099u, Sabre.PriceOpen);
			}
		}
	}
}
