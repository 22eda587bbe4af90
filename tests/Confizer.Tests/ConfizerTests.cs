/*
 * Tests the configuration program from the first start through cMain, the account, FTP and
 * settings windows, down to the file and catalogue rules they rest on. cConfizerFolder points
 * XDG_CONFIG_HOME at a temporary folder once per class. Each test's constructor deletes Config.mxf
 * and Accounts.mxf and refreshes cConfig, so every test starts as a first start. Modal windows are
 * driven by Drive: a timer finds each step's window and posts the step's action to it. An error or
 * a timeout disposes all open forms, so the blocked call returns and the failure is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.MX.Security;
using Brisavel.Pardus;
using Brisavel.Pardus.Forms;
using Xunit;

// cConfig is static and shared by every test of this assembly, so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brisavel.Pardus.Tests
{
	/// <summary>
	/// A folder of its own for the user's files (XDG_CONFIG_HOME), the shipped files beside the tests.
	/// </summary>
	public class cConfizerFolder : IDisposable
	{
		/// <summary>
		/// A fresh name per fixture instance, so its files never mix with another run's.
		/// </summary>
		public readonly string Root = Path.Combine(Path.GetTempPath(), "confizer-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Whether Config.mxf was already there before this fixture, so Dispose removes it only
		/// when these tests made it.
		/// </summary>
		readonly bool mConfigExisted;

		public cConfizerFolder()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			// cConfig keeps the config folder of its first use, which may be another fixture's.
			Directory.CreateDirectory(cConfig.SdkConfigPath);
			mConfigExisted = File.Exists(cConfig.SdkConfigPath + "/Config.mxf");
		}

		public void Dispose()
		{
			if (!mConfigExisted) File.Delete(cConfig.SdkConfigPath + "/Config.mxf");
			Directory.Delete(Root, true);
		}
	}

	public class ConfizerTests : IClassFixture<cConfizerFolder>
	{
		readonly string Root;

		/// <summary>
		/// Loads the catalogues through cManager's Load under the "Confizer" name, with the
		/// progress value discarded.
		/// </summary>
		class cCatalogues : cManager
		{
			public cCatalogues() { int Progress; Load("Confizer", false, 0, out Progress); }
		}

		/// <summary>Each test starts as a first start: no Accounts.mxf, no Config.mxf.</summary>
		public ConfizerTests(cConfizerFolder Folder)
		{
			Root = Folder.Root;
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			File.Delete(cConfig.SdkConfigPath + "/Config.mxf");
			File.Delete(Root + "/Brisavel/PardusTools/Accounts.mxf");
			// Rereads the configuration so nothing kept in memory from the previous test survives
			// the deleted files.
			cConfig.Refresh();
		}

		#region Helpers

		static T Field<T>(object Owner, string Name)
		{
			// GetField returns null for an unknown name, so a misspelt field ends in a
			// NullReferenceException here.
			return (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Owner);
		}

		/// <summary>Runs one of the form's own event handlers.</summary>
		static void On(Form Form, string Handler)
		{
			// Unlike a click, the form itself is passed as sender.
			Form.GetType().GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { Form, EventArgs.Empty });
		}

		static Form Top(string Type)
		{
			Form Result = null;
			foreach (Form F in Application.OpenForms)
				if (F.GetType().Name == Type && F.Visible && !F.IsDisposed) Result = F;
			return Result;
		}

		static void Pick(Form Form, string Box, string Name)
		{
			var B = Field<ComboBox>(Form, Box);
			for (int i = 0; i < B.Items.Count; i++)
				if (((cPardusItem)((cNamedObject)B.Items[i]).Object).Name == Name) B.SelectedIndex = i;
			// A name not in the list fails here, instead of leaving the old selection in place.
			Assert.Equal(Name, ((cPardusItem)((cNamedObject)B.SelectedItem).Object).Name);
		}

		/// <summary>
		/// Runs Start, which shows modal windows; each step waits on a timer until Find gives its
		/// window, then acts on it (an action may open the next modal window itself).
		/// </summary>
		static void Drive(Action Start, params KeyValuePair<Func<Form>, Action<Form>>[] Steps)
		{
			// A Windows Forms timer ticks on the UI thread, and the modal loops Start runs keep
			// pumping messages, so the ticks still come.
			var Timer = new Timer { Interval = 100 };
			var Clock = Stopwatch.StartNew();
			int Next = 0;
			Exception Error = null;
			Timer.Tick += delegate {
				// The 60-second limit covers the whole run, not each step, and the error names the
				// step still waited for.
				if (Error == null && Clock.Elapsed.TotalSeconds > 60) Error = new TimeoutException("step " + Next);
				if (Error != null) {
					// Disposing every open form ends the modal loops so Start can return; the list
					// is copied first because disposing changes Application.OpenForms.
					foreach (Form F in new List<Form>(FormsOf())) F.Dispose();
					return;
				}
				if (Next >= Steps.Length) return;
				var Step = Steps[Next];
				Form Window = Step.Key();
				// The window is not showing yet, so the step is tried again on the next tick.
				if (Window == null) return;
				// Next moves on before the action runs, so a later tick never acts on the same
				// step twice.
				Next++;
				// Run after the tick, so that a step that opens a modal window does not hold the timer.
				Window.BeginInvoke((MethodInvoker)delegate {
					try { Step.Value(Window); } catch (Exception e) { Error = e; }
				});
			};
			Timer.Start();
			// The timer is stopped even when Start throws, so it cannot act during a later test.
			try { Start(); } finally { Timer.Stop(); Timer.Dispose(); }
			if (Error != null) throw new Exception("Step failed", Error);
			// Fails when Start returned before every expected window had appeared.
			Assert.Equal(Steps.Length, Next);
		}

		static IEnumerable<Form> FormsOf()
		{
			foreach (Form F in Application.OpenForms) yield return F;
		}

		static KeyValuePair<Func<Form>, Action<Form>> When(string Type, Action<Form> Act)
		{
			return new KeyValuePair<Func<Form>, Action<Form>>(() => Top(Type), Act);
		}

		static KeyValuePair<Func<Form>, Action<Form>> Answer(string Button)
		{
			// The button is found by its exact text, so "OK", "Yes" or "No" must match the box's
			// captions.
			return When("MessageBoxForm", Box => {
				foreach (Control C in Box.Controls)
					if (C is Button && C.Text == Button) ((Button)C).PerformClick();
			});
		}

		/// <summary>An account with a profile and a ship, stored as the settings dialog stores it.</summary>
		static cManager WithAccount(string Name)
		{
			cManager Manager = new cCatalogues();
			cAccount A = Manager.Accounts.Add();
			A.Name = Name;
			A.Universe = (Data.cUniverse)Manager.Universes.GetByKey("orion");
			A.Race = Manager.Races.GetByName("Human Male") as Data.cRace;
			A.Faction = Manager.Factions.Neutral;
			A.Ship = Manager.Ships.GetByName("Hawk") as Data.cShip;
			// Writes Accounts.mxf, so a manager loaded afterwards finds the account.
			Manager.Accounts.Save();
			return Manager;
		}

		#endregion

		#region Jobs

		[Fact]
		public void FirstStartWithoutAccountOpensSettingsToCreateOneAndSavesIt()
		{
			Form First = null;
			bool[] Enabled = null;
			// cMain.Main is non-public and static, so it is reached through reflection and run as
			// the program would start.
			MethodInfo Main = typeof(cMain).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

			Drive(() => Main.Invoke(null, null),
				When("fConfig", F => { First = F; On(F, "bGenPardusCreate_Click"); }),
				When("fConfigAccount", A => {
					Field<TextBox>(A, "eName").Text = "Nova Pilot";
					Pick(A, "eUniverse", "Orion");
					Pick(A, "eRace", "Human Male");
					Pick(A, "eFaction", "Neutral");
					Pick(A, "eShip", "Hawk");
					// Read right after the ship is picked, before any slot is filled, so they show
					// only what the ship enables.
					Enabled = new[] { Field<ComboBox>(A, "eLaser2").Enabled, Field<ComboBox>(A, "eLaser3").Enabled,
						Field<ComboBox>(A, "eMissile1").Enabled, Field<ComboBox>(A, "eMissile2").Enabled };
					Pick(A, "eLaser2", "Impulse Laser");
					Pick(A, "eMissile1", "P80 Sidewinder");
					Field<TextBox>(A, "eShipName").Text = "Dawn";
					On(A, "bUpdate_Click");
				}),
				When("fConfig", F => {
					Assert.Equal("Nova Pilot", Field<ListView>(F, "eGenPardusAccounts").Items[0].Text);
					F.Close();
				}),
				// cMain then runs the settings window of its own, which shows the saved account.
				new KeyValuePair<Func<Form>, Action<Form>>(() => Top("fConfig") != First ? Top("fConfig") : null, F => {
					Assert.Equal("Nova Pilot", Field<ListView>(F, "eGenPardusAccounts").Items[0].Text);
					F.Close();
				}));

			Assert.True(File.Exists(cConfig.SdkConfigPath + "/Config.mxf"));
			// The picked ship's 3 laser and 2 missile pods enable as many boxes.
			Assert.Equal(new[] { true, false, true, false }, Enabled);
			// A new manager reads Accounts.mxf again, so these checks see what was stored, not the
			// objects in memory.
			cAccount Saved = new cCatalogues().Accounts["Nova Pilot"];
			Assert.Equal("Hawk", Saved.Ship.Name);
			Assert.Equal("Dawn", Saved.ShipName);
			Assert.Equal(new[] { "Impulse Laser", "P80 Sidewinder" }, new[] { Saved.Lasers[2].Name, Saved.Missiles[1].Name });
			Assert.Equal("orion", Saved.Universe.Key);
		}

		[Fact]
		public void AccountEditSetsShipLasersMissilesAndSpecials()
		{
			cManager Manager = WithAccount("Edit Pilot");
			using (var Config = new fConfig { Manager = Manager }) {
				Config.Show();
				Field<TabControl>(Config, "eTabs").SelectedTab = Field<TabPage>(Config, "pGenPardus");
				var List = Field<ListView>(Config, "eGenPardusAccounts");
				// The double-click handler edits the selected row, so one is selected first.
				List.Items[0].Selected = true;
				int Lasers = 0;

				Drive(() => On(Config, "eGenPardusAccounts_DoubleClick"),
					When("fConfigAccount", A => {
						// The count is taken before switching ships, to compare after the lists
						// are refilled twice.
						Lasers = Field<ComboBox>(A, "eLaser0").Items.Count;
						Pick(A, "eShip", "Sabre");
						Pick(A, "eShip", "Hawk");
						// Changing the ship refills the slot lists; they must not grow.
						Assert.Equal(Lasers, Field<ComboBox>(A, "eLaser0").Items.Count);
						Field<TextBox>(A, "eShipName").Text = "Lantern";
						Pick(A, "eLaser0", "Impulse Laser");
						Pick(A, "eMissile1", "P80 Sidewinder");
						Pick(A, "eSpecial0", "Fuel Scoop");
						On(A, "bUpdate_Click");
					}));

				cAccount Account = Manager.Accounts["Edit Pilot"];
				Assert.Equal("Lantern", Account.ShipName);
				// The Hawk has three laser slots, so three entries are stored whichever one was
				// picked.
				Assert.Equal(3, Account.Lasers.Length);
				Assert.Equal("Impulse Laser", Account.Lasers[0].Name);
				Assert.Equal("P80 Sidewinder", Account.Missiles[1].Name);
				Assert.Equal("Fuel Scoop", Account.Specials[0].Name);
				Assert.Equal("Edit Pilot", List.Items[0].Text);
				Config.Close();
			}
		}

		[Fact]
		public void FtpSiteIsCreatedAndEdited()
		{
			// A random suffix keeps the name apart from sites left in the shared cConfig.FtpSites
			// by other tests.
			string Name = "Site " + Guid.NewGuid().ToString("N").Substring(0, 6);
			using (var Config = new fConfig { Manager = WithAccount("Ftp Pilot") }) {
				Config.Show();
				Field<TabControl>(Config, "eTabs").SelectedTab = Field<TabPage>(Config, "pGenFtp");
				var Sites = Field<ListView>(Config, "eFtpSites");

				// A cancelled site stays under its first name and is the one the next Create edits.
				Drive(() => On(Config, "bFtpCreate_Click"), When("fConfigFtp", D => Field<Button>(D, "bCancel").PerformClick()));
				Drive(() => On(Config, "bFtpCreate_Click"),
					When("fConfigFtp", D => {
						Field<TextBox>(D, "eName").Text = Name;
						Field<TextBox>(D, "eServer").Text = "127.0.0.1";
						Field<NumericUpDown>(D, "ePort").Value = 2121;
						Field<TextBox>(D, "eRoot").Text = "www/pardus";
						Field<TextBox>(D, "eUser").Text = "pilot";
						Field<TextBox>(D, "ePassword").Text = "secret";
						Field<Button>(D, "bUpdate").PerformClick();
					}));
				// Single fails on zero rows as well as on two, so the cancelled site and the
				// edited one must be the same entry.
				ListViewItem Row = Sites.Items.Cast<ListViewItem>().Single(Item => Item.Text == Name);
				Assert.Equal(Name, Row.Text);
				Assert.Equal("2121", Row.SubItems[2].Text);
				// The new site is also offered in the help pages' FTP list.
				Assert.Contains(cConfig.FtpSites[Name], Field<ComboBox>(Config, "eHelpizerWebFtp").Items.Cast<object>());

				Row.Selected = true;
				Drive(() => On(Config, "eFtpSites_DoubleClick"),
					When("fConfigFtp", D => {
						// The edit dialog opens with the stored values.
						Assert.Equal("pilot", Field<TextBox>(D, "eUser").Text);
						Field<NumericUpDown>(D, "ePort").Value = 2122;
						Field<Button>(D, "bUpdate").PerformClick();
					}));
				Assert.Equal("2122", Row.SubItems[2].Text);
				Assert.Equal(2122, cConfig.FtpSites[Name].ServerPort);
				// Changing only the port leaves the stored password as it was.
				Assert.Equal("secret", cConfig.FtpSites[Name].UserPassword);
				Config.Close();
			}
		}

		[Fact]
		public void SettingsOfEveryPageAreSavedOnCloseAndShownAtTheNextStart()
		{
			string Site = "Pages " + Guid.NewGuid().ToString("N").Substring(0, 6);
			// Added to cConfig directly, so the FTP lists of the settings window can select it.
			cConfig.FtpSites.Add().Name = Site;
			using (var Config = new fConfig { Manager = WithAccount("Page Pilot") }) {
				Config.Show();
				Field<TextBox>(Config, "ePardusAccountMail").Text = "pilot@example.com";
				Field<TextBox>(Config, "ePardusAccountPassword").Text = "orion-pass";
				Field<TextBox>(Config, "ePardusImagesUrl").Text = "127.0.0.1/images";
				Field<TextBox>(Config, "ePardusVariousUrl").Text = "127.0.0.1/various";
				Field<CheckBox>(Config, "eSdkImagesPreload").Checked = true;
				Field<RadioButton>(Config, "eBasizerWebPublic1").Checked = true;
				Field<ComboBox>(Config, "eBasizerWebPublicFtp").SelectedItem = cConfig.FtpSites[Site];
				Field<TextBox>(Config, "eBasizerWebPublicUrl").Text = "public";
				Field<RadioButton>(Config, "eHelpizerWeb2").Checked = true;
				Field<TextBox>(Config, "eHelpizerWebUrl").Text = "help";
				Field<ComboBox>(Config, "eSynchrizerMapFtp").SelectedItem = cConfig.FtpSites[Site];
				Field<TextBox>(Config, "eSynchrizerPrivateUrl").Text = "private";
				// Closing the window is what writes every page's settings to Config.mxf.
				Config.Close();
			}

			// The password is not written as it was typed.
			Assert.DoesNotContain("orion-pass", File.ReadAllText(cConfig.SdkConfigPath + "/Config.mxf"));
			// The next start reads Config.mxf and Accounts.mxf again.
			cConfig.Refresh();
			// A fresh catalogue manager reads Accounts.mxf from disk, as a new start would.
			using (var Config = new fConfig { Manager = new cCatalogues() }) {
				Config.Show();
				Assert.Equal("pilot@example.com", Field<TextBox>(Config, "ePardusAccountMail").Text);
				Assert.Equal("orion-pass", Field<TextBox>(Config, "ePardusAccountPassword").Text);
				Assert.Equal("127.0.0.1/various", Field<TextBox>(Config, "ePardusVariousUrl").Text);
				Assert.True(Field<CheckBox>(Config, "eSdkImagesPreload").Checked);
				Assert.True(Field<RadioButton>(Config, "eBasizerWebPublic1").Checked);
				// Same, not Equal: the list must hold the very site object from cConfig.FtpSites.
				Assert.Same(cConfig.FtpSites[Site], Field<ComboBox>(Config, "eBasizerWebPublicFtp").SelectedItem);
				Assert.Equal("public", Field<TextBox>(Config, "eBasizerWebPublicUrl").Text);
				Assert.True(Field<RadioButton>(Config, "eHelpizerWeb2").Checked);
				Assert.Equal("help", Field<TextBox>(Config, "eHelpizerWebUrl").Text);
				Assert.Same(cConfig.FtpSites[Site], cConfig.SynchrizerMapFtp);
				Assert.Equal("private", Field<TextBox>(Config, "eSynchrizerPrivateUrl").Text);
				Assert.Equal("Page Pilot", Field<ListView>(Config, "eGenPardusAccounts").Items[0].Text);
				Config.Close();
			}
		}

		[Fact]
		public void ClosingWithoutAccountOffersToQuitAndNoKeepsTheWindow()
		{
			cManager Manager = new cCatalogues();
			using (var Config = new fConfig { Manager = Manager }) {
				Config.Show();
				// With no account, closing asks whether to quit; answering No keeps the window
				// open and writes no Config.mxf.
				Drive(() => Config.Close(), Answer("No"));
				Assert.True(Config.Visible);
				Assert.False(File.Exists(cConfig.SdkConfigPath + "/Config.mxf"));

				Manager.Accounts.Add();
				// With an account present, this Close goes through without the question; otherwise
				// it would block on an unanswered box.
				Config.Close();
			}
		}

		#endregion

		#region Rules the jobs rest on

		[Fact]
		public void CatalogueWithAnotherRootIsRefusedAndAMissingOneIsEmpty()
		{
			cManager Manager = new cCatalogues();
			// Data is read from an empty folder under Root, so only the files written here exist.
			cConfig.SdkDataPath = Directory.CreateDirectory(Root + "/Data").FullName;
			var Wrong = new cNodeFile(cConfig.SdkDataPath + "/Factions.mxf");
			// The file's root node carries another catalogue's name.
			Wrong.Data.Name = "brisavel.pardus.sdk.races";
			Wrong.Save();

			// Loading Factions.mxf is refused because its root name does not match.
			Assert.Throws<eInvalidFileType>(() => Manager.Factions.Load());
			Manager.Races.Load();
			// Races.mxf does not exist there, and loading it gives an empty catalogue instead of
			// an error.
			Assert.Empty(Manager.Races.Ids);
		}

		[Fact]
		public void ConfigWithoutOptionalSectionsLoadsAndWithoutARequiredOneFails()
		{
			string Name = cConfig.SdkConfigPath + "/Config.mxf";
			cConfig.PardusImagesUrl = "127.0.0.1/images";
			// Writes a full Config.mxf holding the image URL set above, so it is kept as the
			// source for the cut-down copies.
			cConfig.Update();
			var Full = new cNodeFile(Name);
			Full.Load();
			// Rebuilds Config.mxf from the full copy, leaving out the top-level sections whose
			// names are given.
			Action<string[]> Write = Without => {
				var File = new cNodeFile(Name);
				File.Data.Name = Full.Data.Name;
				for (int i = 0; i < Full.Data.Count; i++)
					if (Array.IndexOf(Without, Full.Data[i].Name) < 0) File.Data.Add(Full.Data[i]);
				File.Save();
			};

			Write(new[] { "synchrizer", "ftp.sites" });
			cConfig.Refresh();
			// With the synchrizer and FTP sections gone, the file still loads and keeps the image
			// URL.
			Assert.Equal("127.0.0.1/images", cConfig.PardusImagesUrl);

			Write(new[] { "sdk" });
			// Without the sdk section, Refresh throws.
			Assert.ThrowsAny<Exception>(() => cConfig.Refresh());
		}

		[Fact]
		public void PricesAreWrittenWithThousandsSeparatorsAndReadBack()
		{
			// Digits are grouped by threes with commas; the minus sign stays in front.
			Assert.Equal("1,234,567", cManager.ConvertToPrice(1234567));
			Assert.Equal("-1,000", cManager.ConvertToPrice(-1000));
			Assert.Equal("999", cManager.ConvertToPrice(999));
			Assert.Equal(1234567, cManager.ConvertFromPrice("1,234,567"));
			// Text that is not a price reads as 0 instead of throwing.
			Assert.Equal(0, cManager.ConvertFromPrice("12 credits"));
		}

		[Fact]
		public void ProductKeyThatDoesNotMatchIsRefused()
		{
			cManager Manager = new cCatalogues();
			bool Result = true;
			// The refused key brings a message box, answered OK; Result starts true, so false can
			// only come from CheckArpid's return.
			Drive(() => Result = Manager.CheckArpid("1234567890-2345678901-3456789012-4567890123", cConfig.ArpidBasizer, "2007-06-24"),
				Answer("OK"));
			Assert.False(Result);
		}

		#endregion
	}
}
