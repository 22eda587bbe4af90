using System.Windows.Forms;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// View menu: tab pages on and off, and the reset of tabs and columns.
	/// </summary>
	[Collection("cConfig")]
	public class ViewTests
	{
		static string Tabs(cBasizer B)
		{
			string Result = "";
			foreach (TabPage P in Get<TabControl>(B.Main, "eTabs").TabPages) Result += P.Name + " ";
			return Result.Trim();
		}

		[Fact]
		public void TabsComeBackInTheirPlace()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open();
				Assert.Equal("pAcc pAnn pCon pInv pOrd pPri pSto", Tabs(B));
				B.Call("nVieTabAcc_Click");
				B.Call("nVieTabInv_Click");
				Assert.Equal("pAnn pCon pOrd pPri pSto", Tabs(B));
				Assert.False(B.Manager.SbPreferences.TabAccVisible);
				B.Call("nVieTabVot_Click");
				B.Call("nVieTabInv_Click");
				B.Call("nVieTabAcc_Click");
				Assert.Equal("pAcc pAnn pCon pInv pOrd pPri pSto pVot", Tabs(B));
			}
		}

		[Fact]
		public void ResetRestoresTabsAndColumns()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open();
				B.Call("nVieTabAcc_Click");
				B.Call("nVieTabVot_Click");
				B.List("eOrdList").Columns[0].Width = 300;
				B.Call("nVieReset_Click");
				Assert.Equal("pAcc pAnn pCon pInv pOrd pPri pSto", Tabs(B));
				Assert.Equal(160, B.List("eOrdList").Columns[0].Width);
				// The inventory's resource list has seven columns; the last, ticks left, shows too.
				Assert.Equal(60, B.List("eInvRes").Columns[6].Width);
			}
		}
	}
}
