/*
 * Loads the shipped catalogues through cManager into a temporary folder with its own Help folder,
 * after storing an account so Load does not open the settings dialog. Each test opens one menu
 * form on that shared manager. It picks entries by the catalogue item's Name and sets the numeric
 * inputs, then checks the result label and lists. Three tests cover the AP, building and overskill
 * calculators; the fourth runs the encyclopedia search and checks that selecting a found field
 * loads its help page in the browser control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Brisavel.Pardus;
using Brisavel.Pardus.Forms;
using Xunit;

namespace Brisavel.Pardus.Tests
{
	/// <summary>
	/// The shipped catalogues loaded as the programs do (new cManager, Load), with the user's files
	/// and the encyclopedia pages in a folder of their own.
	/// </summary>
	public class cMenuManager : IDisposable
	{
		public readonly cManager Manager;
		public readonly string Root;

		/// <summary>
		/// Subclassing gives the fixture a way to call the Load overload with a progress output,
		/// which loads the catalogues for storing the account.
		/// </summary>
		class cCatalogues : cManager
		{
			public void LoadCatalogues() { int Progress; Load("Test", false, 0, out Progress); }
		}

		public cMenuManager()
		{
			Root = Path.Combine(Path.GetTempPath(), "menuforms-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			cConfig.SdkDataPath = Path.GetFullPath("Data");
			cConfig.SdkAccountPath = Root;
			// Help pages are read from this folder, so
			// EncyclopediaSearchFindsItemsAndOpensTheirPage can write its own page there.
			cConfig.SdkHelpPath = Directory.CreateDirectory(Root + "/Help").FullName;

			// Without an account Load opens the settings dialog, so one is stored first.
			var C = new cCatalogues();
			C.LoadCatalogues();
			C.Accounts.Add().Name = "Nova Pilot";
			C.Accounts.Save();

			Manager = new cManager();
			Manager.Load("Test", false);
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}
	}

	public class MenuFormsTests : IClassFixture<cMenuManager>
	{
		readonly cManager Manager;

		public MenuFormsTests(cMenuManager Fixture)
		{
			Manager = Fixture.Manager;
		}

		static T Get<T>(Form Form, string Name) where T : Control
		{
			// Searches the whole control tree and takes the first match. A missing name makes Find
			// return an empty array, and indexing it throws.
			return (T)Form.Controls.Find(Name, true)[0];
		}

		static void Pick(Form Form, string Box, string Name)
		{
			var B = Get<ComboBox>(Form, Box);

			// Each combo item wraps a catalogue object, so matching is done on that object's Name
			// and not on the displayed text. The assert below fails if no item matched.
			for (int i = 0; i < B.Items.Count; i++)
				if (((cPardusItem)((cNamedObject)B.Items[i]).Object).Name == Name) B.SelectedIndex = i;
			Assert.Equal(Name, ((cPardusItem)((cNamedObject)B.SelectedItem).Object).Name);
		}

		[Fact]
		public void ApCalculatorCostsFieldsLessDriveSpeed()
		{
			using (var F = new fCalcAp()) {
				F.Manager = Manager;
				F.Show();
				Pick(F, "eDrive", "Ion Drive");
				Pick(F, "eField", "Asteroids");
				Get<NumericUpDown>(F, "eCount").Value = 10;

				// Asteroids cost 24 AP, the ion drive takes 3 off each field.
				Assert.Contains("21 AP per field", Get<Label>(F, "eResult").Text);
				// The per-field cost is 24 - 3 = 21 AP, and ten fields cost 21 × 10 = 210 AP.
				Assert.Contains("10 fields cost 210 AP", Get<Label>(F, "eResult").Text);
			}
		}

		[Fact]
		public void BuildingCalculatorScalesProductionAndUpkeepByLevelAndTicks()
		{
			using (var F = new fCalcBuilding()) {
				F.Manager = Manager;
				F.Show();
				Pick(F, "eBuilding", "Energy Well");
				Get<NumericUpDown>(F, "eLevel").Value = 3;
				Get<NumericUpDown>(F, "eTicks").Value = 24;

				// Energy 12 at level 3 gives 24 a tick; food and water 2 each give 4 a tick.
				var Production = Get<ListView>(F, "eProduction").Items;
				Assert.Equal("Energy", Production[0].Text);
				Assert.Equal("24", Production[0].SubItems[1].Text);
				Assert.Equal(2, Get<ListView>(F, "eUpkeep").Items.Count);
				// Over 24 ticks, energy gives 24 × 24 = 576 units, and the food and water upkeep
				// of 4 + 4 = 8 per tick gives 8 × 24 = 192 units.
				Assert.Contains("produces 576 units, uses 192 units", Get<Label>(F, "eResult").Text);
			}
		}

		[Fact]
		public void OverskillCalculatorMarksSkillsAboveTheMonstersLimits()
		{
			using (var F = new fCalcOverskill()) {
				F.Manager = Manager;
				F.Show();
				Pick(F, "eMonster", "Rogue Drone");
				int[] Skills = { 10, 12, 8, 20, 5 };
				// The boxes eSkill0 to eSkill4 take the skills in the order TA, HA, MA, WE, EN.
				for (int i = 0; i < Skills.Length; i++) Get<NumericUpDown>(F, "eSkill" + i).Value = Skills[i];

				// Its limits are TA 14, HA 10, MA 8, WE 16, EN 12: a skill equal to its limit is fine.
				var Rows = Get<ListView>(F, "eSkillList").Items;
				// HA 12 is 2 over its limit of 10, MA 8 equals its limit, and WE 20 is 4 over 16.
				// That makes two overskilled skills in all, as the result label states.
				Assert.Equal("overskilled by 2", Rows[1].SubItems[3].Text);
				Assert.Equal("ok", Rows[2].SubItems[3].Text);
				Assert.Equal("overskilled by 4", Rows[3].SubItems[3].Text);
				Assert.Equal("Overskilled for Rogue Drone in 2 skill(s).", Get<Label>(F, "eResult").Text);
			}
		}

		[Fact]
		public void EncyclopediaSearchFindsItemsAndOpensTheirPage()
		{
			// The page is written before the form opens, and the browser must show it once the
			// Nebula Gas node is selected.
			File.WriteAllText(Path.Combine(cConfig.SdkHelpPath, "field5.html"), "<html><body>Nebula Gas page</body></html>");
			using (var F = new fHelp()) {
				F.Manager = Manager;
				F.Show();
				var Tree = Get<TreeView>(F, "eTree");

				Get<TextBox>(F, "eSearch").Text = "Nebula";
				Get<Button>(F, "bSearch").PerformClick();
				Assert.Equal("3 item(s).", Get<Label>(F, "eStatus").Text);
				// The field found by the search sits at the third level of the tree, under a node
				// named Fields.
				TreeNode Field = Tree.Nodes[0].Nodes[0].Nodes[0];
				Assert.Equal("Fields", Field.Parent.Text);
				Assert.Equal("Nebula Gas", Field.Text);

				Tree.SelectedNode = Field;
				var Browser = Get<AxSHDocVw.AxWebBrowser>(F, "eBrowser");
				// Pumps messages for up to 500 × 10 ms (about five seconds) until the browser
				// reports the page fully loaded.
				for (int i = 0; i < 500 && Browser.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE; i++) {
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				Assert.EndsWith("/Help/field5.html", Browser.LocationURL);

				Get<TextBox>(F, "eSearch").Text = "zzyzx";
				Get<Button>(F, "bSearch").PerformClick();
				// A search with no match clears the tree entirely and says so in the status label.
				Assert.Empty(Tree.Nodes);
				Assert.Equal("No item found.", Get<Label>(F, "eStatus").Text);
			}
		}
	}
}
