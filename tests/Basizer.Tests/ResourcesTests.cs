using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Resources tab: ally and base prices, and the income summary below them.
	/// </summary>
	[Collection("cConfig")]
	public class ResourcesTests
	{
		static void Prices(cBasizer B, string Resource, params string[] Values)
		{
			ListView L = B.List("ePriList");
			foreach (ListViewItem Item in L.Items)
				if (Item.Text == Resource) Select(L, Item.Index);
			Text(B.Main, "ePriBuyAlly", Values[0]);
			Text(B.Main, "ePriSellAlly", Values[1]);
			Text(B.Main, "ePriBuySb", Values[2]);
			Text(B.Main, "ePriSellSb", Values[3]);
			B.Call("bPriUpdate_Click");
		}

		/// <summary>
		/// 500 workers of a player starbase eat 100 food a 50,000 (bought at 36) and make 40
		/// hydrogen fuel (sold at 50): upkeep 36, production 20, tax 200, income 184.
		/// </summary>
		[Fact]
		public void PricesGiveTheIncomeSummary()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pPri");
				// The price boxes lie on the page, where a user reaches them.
				Assert.True(Get<Control>(B.Main, "groupBox2").Right <= Get<Control>(B.Main, "pPri").Width);
				Prices(B, "Food", "30", "abc", "36", "18");
				Prices(B, "Hydrogen Fuel", "55", "45", "70", "50");
				cSbResource Food = B.Manager.SbResources[(cResource)B.Manager.Resources.GetByKey("food")];
				Assert.Equal(new[] { 30, 0, 36, 18 }, new int[] { Food.PriceBuyAlly, Food.PriceSellAlly, Food.PriceBuySb, Food.PriceSellSb });
				Assert.Equal("36", B.List("ePriList").Items[0].SubItems[6].Text);
				Assert.Equal(new[] { "36", "20", "200", "184" },
					new[] { Text(B.Main, "ePriBuy"), Text(B.Main, "ePriSell"), Text(B.Main, "ePriTax"), Text(B.Main, "ePriTotal") });
			}
		}
	}
}
