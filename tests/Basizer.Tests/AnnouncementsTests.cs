/*
 * Exercises the announcements tab. The filter combo "eAnnFilter" chooses a category by its shown
 * text, and a new announcement takes that category. Update copies the title, text and version
 * boxes into the selected announcement. A removal is checked again after the main form is closed,
 * which saves, and Start loads the data once more.
 */
using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Announcements tab: new (in the category shown), update, remove, category filter.
	/// </summary>
	[Collection("cConfig")]
	public class AnnouncementsTests
	{
		[Fact]
		public void NewGoesIntoTheCategoryShown()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pAnn");
				// The text picked here maps to CATEGORY_TRADERSINFO, which the new announcement
				// takes.
				Pick(Get<ComboBox>(B.Main, "eAnnFilter"), "Traders - information");
				B.Call("bAnnNew_Click");
				Assert.Equal(cSbAnnouncement.CATEGORY_TRADERSINFO, B.Manager.SbAnnouncements[0].Category);
				Assert.Single(B.List("eAnnList").Items);
			}
		}

		[Fact]
		public void UpdateWritesTheBoxesBack()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pAnn");
				Pick(Get<ComboBox>(B.Main, "eAnnFilter"), "Customers - information");
				B.Call("bAnnNew_Click");
				Select(B.List("eAnnList"), 0);
				Text(B.Main, "eAnnTitle", "Prices");
				Text(B.Main, "eAnnText", "Ally discount 30%.");
				Text(B.Main, "eAnnMajor", "2");
				// The non-numeric minor is stored as 0, and the list shows the version as
				// Major.Minor, here "2.0".
				Text(B.Main, "eAnnMinor", "x");
				B.Call("bAnnUpdate_Click");
				cSbAnnouncement A = B.Manager.SbAnnouncements[0];
				Assert.Equal(new object[] { "Prices", "Ally discount 30%.", (byte)2, (byte)0 }, new object[] { A.Title, A.Text, A.Major, A.Minor });
				Assert.Equal("2.0", B.List("eAnnList").Items[0].SubItems[1].Text);
			}
		}

		[Fact]
		public void RemoveIsGoneAfterARestart()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pAnn");
				B.Call("bAnnNew_Click");
				B.Call("bAnnNew_Click");
				// The second announcement gets a title, so it can be told apart once the first is
				// removed.
				B.Manager.SbAnnouncements[1].Title = "Kept";
				Select(B.List("eAnnList"), 0);
				B.Call("bAnnRemove_Click");
				Assert.Single(B.List("eAnnList").Items);
				B.Main.Close();
				// Start builds a new manager from the saved files, so the single announcement left
				// there proves the removal was written.
				cSbManager M = Start();
				Assert.Equal(new object[] { 1, "Kept" }, new object[] { M.SbAnnouncements.Count, M.SbAnnouncements[0].Title });
			}
		}

		[Fact]
		public void FilterShowsOneCategory()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pAnn");
				ComboBox Filter = Get<ComboBox>(B.Main, "eAnnFilter");
				B.Call("bAnnNew_Click");
				B.Call("bAnnNew_Click");
				// Both announcements went into the category shown when the tab opened, so the
				// confidential filter shows none.
				Pick(Filter, "Confidential - rules");
				Assert.Empty(B.List("eAnnList").Items);
				B.Call("bAnnNew_Click");
				// The third announcement went into the confidential category. Going back to the
				// category shown at first lists the first two.
				Pick(Filter, "Weclome page - news");
				Assert.Equal(2, B.List("eAnnList").Items.Count);
			}
		}
	}
}
