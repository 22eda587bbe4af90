/*
 * Starts a local HTTP server from a Python script that serves two starbase pages written into a
 * temporary folder. It points the process's default web proxy at that server, directs the config
 * paths into the folder, and stores a default account there. Each test loads a fresh cSbManager
 * from that folder and runs fSynchronize with chosen fetch boxes ticked. A timer closes any other
 * form that pops up and keeps its text, so a null result means no message appeared. The tests
 * check that ticked parts take the page values and unticked parts keep theirs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brisavel.Pardus;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Forms;
using Xunit;

namespace Brisavel.Pardus.Synchronize.Tests
{
	/// <summary>
	/// The game server stand-in on a free port with a starbase's pages of the tests' own, the
	/// process's proxy pointed at it, and an account in Orion stored behind the key check.
	/// </summary>
	public class cSyncServer : IDisposable
	{
		public readonly Process Server;
		public readonly string Root;

		/// <summary>
		/// Subclassing gives the fixture a way to call the Load overload with a progress output,
		/// which loads the catalogues without the settings dialog.
		/// </summary>
		class cCatalogues : cSbManager
		{
			public void LoadCatalogues() { int Progress; Load("Basizer", false, 0, out Progress); }
		}

		public cSyncServer()
		{
			// Climbs parent folders from the test binaries until one holds the server script, so
			// the script path works from any build output depth.
			string Repo = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(Repo, "stubs/GameServer/gameserver.py"))) Repo = Path.GetDirectoryName(Repo);
			// A GUID in "N" form (32 hex digits) gives each fixture its own folder, and Dispose
			// deletes it with the pages and account files inside.
			Root = Path.Combine(Path.GetTempPath(), "bassync-" + Guid.NewGuid().ToString("N"));
			string Cell = "<table><tr><td>{0}</td></tr></table>";
			// Every value sits in a one-cell table of its own, and three such tables head each
			// page before its content.
			string Head = string.Format(Cell, "Starbase") + string.Format(Cell, "Menu") + string.Format(Cell, "Credits");
			// The Food row gives amount 1,111, min 10, max 2,222, Selling 42 and Buying 57. The
			// test expects PriceBuySb 57 and PriceSellSb 42, so the Buying column lands in the
			// base's buy price.
			Page("starbase_overview.php", Head + string.Format(Cell, "Sector") + string.Format(Cell, "Workers: <b>3,456</b>") +
				"<table><tr><th></th><th>Commodity</th><th>Amount</th><th>Balance</th><th>Min</th><th>Max</th><th>Selling</th><th>Buying</th></tr>" +
				"<tr><td></td><td>Food</td><td>1,111</td><td>0</td><td>10</td><td>2,222</td><td>42</td><td>57</td></tr></table>");
			// The Nuclear drive row's "In stock" of 17 is what the test reads back as the
			// inventory of drive 1.
			Page("starbase_eq_construction.php", Head + string.Format(Cell, "Drives") + string.Format(Cell, "Drives move ships.") +
				string.Format(Cell, "Available") + string.Format(Cell, "Build time") +
				"<table><tr><th></th><th>Equipment</th><th>Price</th><th>Resources</th><th>In stock</th></tr>" +
				"<tr><td></td><td>Nuclear drive</td><td>1,500</td><td>metal 2</td><td>17</td></tr></table>");
			// With "--port 0" the server picks a free port itself. Shell execute is off so its
			// standard output can be redirected and read.
			Server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Repo + "/stubs/GameServer/gameserver.py\" --port 0 --pages \"" + Root + "\"")
				{ UseShellExecute = false, RedirectStandardOutput = true });
			// Blocks until the server prints its first line. The port is parsed from the text
			// after the last colon, so that line must end in the port number.
			string Line = Server.StandardOutput.ReadLine();
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(Line.Substring(Line.LastIndexOf(':') + 1)));

			// Points the XDG config folder into Root so per-user files land in the temporary
			// folder.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			// Relative paths such as "Data" then resolve next to the test binaries rather than in
			// whatever folder the runner started in.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			cConfig.SdkDataPath = Path.GetFullPath("Data");
			cConfig.SdkAccountPath = Root;
			cConfig.BasizerWorkPath = Root;
			cConfig.PardusAccountMail = "pilot@example.com";
			cConfig.PardusAccountPassword = "secret";
			// Without an account Load opens the settings dialog, so one is stored first.
			cCatalogues C = new cCatalogues();
			C.LoadCatalogues();
			// The account is marked Default and saved, and SynchronizeTests later picks it up as
			// Accounts.Current.
			cAccount A = C.Accounts.Add();
			A.Name = "Pilot";
			A.Universe = (cUniverse)C.Universes.GetByKey("orion");
			A.Default = true;
			C.Accounts.Save();
		}

		void Page(string Name, string Body)
		{
			// Creating a folder that already exists does nothing, so each call can ensure the
			// universe folder is there.
			Directory.CreateDirectory(Root + "/universe");
			File.WriteAllText(Root + "/universe/" + Name, "<html><head><title>Starbase</title></head><body>" + Body + "</body></html>");
		}

		public void Dispose()
		{
			// The server process is killed before its folder is deleted.
			Server.Kill();
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// Classes in the "cConfig" collection are not run in parallel by xUnit, since they all write
	/// the static cConfig paths.
	/// </summary>
	[Collection("cConfig")]
	public class SynchronizeTests : IClassFixture<cSyncServer>
	{
		readonly cSbManager Manager;

		public SynchronizeTests(cSyncServer Server)
		{
			// Installs a Windows Forms context on the test thread, so work the forms post back
			// runs in this thread's message loop.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			// The paths are set again for each test, because other classes in the collection point
			// cConfig elsewhere.
			cConfig.SdkAccountPath = Server.Root;
			cConfig.BasizerWorkPath = Server.Root;
			// Behind the key check, as cMain goes on after it.
			Manager = new cSbManager();
			Manager.Load("Basizer", false);
			Manager.SbConfig.Account = Manager.Accounts.Current;
			Manager.SbConfig.Type = Manager.Starbases[1];
		}

		/// <summary>
		/// General > Synchronize with the given boxes ticked; gives the message the dialog showed,
		/// if any.
		/// </summary>
		string Synchronize(bool Workers, bool Resources, bool Equipment, bool Ships)
		{
			Manager.SbSynchronize.FetchWorkers = Workers;
			Manager.SbSynchronize.FetchResources = Resources;
			Manager.SbSynchronize.FetchEquipment = Equipment;
			Manager.SbSynchronize.FetchShips = Ships;
			fSynchronize Dialog = new fSynchronize();
			Dialog.Manager = Manager;
			Dialog.Show();
			string Shown = null;
			// Timer ticks are handled only while the click below pumps messages, for example
			// inside a modal message box. They read the box's private msgbox_text field by
			// reflection and close it.
			System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 100 };
			Closer.Tick += delegate {
				foreach (Form Open in Application.OpenForms)
					if (Open != Dialog && Open.Visible)
					{
						Shown = (string)Open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Open);
						Open.Close();
						return;
					}
			};
			Closer.Start();
			((Button)Dialog.Controls.Find("bSync", true)[0]).PerformClick();
			Closer.Stop();
			// A finished sync is expected to have closed and disposed the dialog itself.
			Assert.True(Dialog.IsDisposed);
			return Shown;
		}

		cSbEquipment Item(byte Type, ushort Id)
		{
			return Manager.SbEquipments[Manager.Equipments[Type, Id]];
		}

		[Fact]
		public void FillsWorkersResourcesAndInventory()
		{
			Assert.Null(Synchronize(true, true, true, true));
			// The page shows "3,456" with a thousands separator, and it must come back as 3456.
			Assert.Equal(3456u, Manager.SbConfig.Workers);
			cSbResource Food = Manager.SbResources[(cResource)Manager.Resources.GetByKey("food")];
			Assert.Equal(new[] { 1111, 10, 2222, 57, 42 }, new int[] { Food.Iventory, Food.StockMin, Food.StockMax, Food.PriceBuySb, Food.PriceSellSb });
			Assert.Equal(17, Item(cEquipment.TYPE_DRIVE, 1).Iventory);
			// The stand-in's own ship page: a Sabre in stock, and the Interceptor, which no
			// starbase builds, is passed over.
			Assert.Equal(2, Item(cEquipment.TYPE_SHIP, 1).Iventory);
		}

		[Fact]
		public void LeavesUntickedPartsAlone()
		{
			// These values are set before the sync so the test can see that the unticked parts
			// keep them.
			Manager.SbConfig.Workers = 700;
			Item(cEquipment.TYPE_DRIVE, 1).Iventory = 4;
			Item(cEquipment.TYPE_SHIP, 1).Iventory = 5;
			Assert.Null(Synchronize(false, true, false, false));
			Assert.Equal(1111, Manager.SbResources[(cResource)Manager.Resources.GetByKey("food")].Iventory);
			Assert.Equal(700u, Manager.SbConfig.Workers);
			Assert.Equal(4, Item(cEquipment.TYPE_DRIVE, 1).Iventory);
			Assert.Equal(5, Item(cEquipment.TYPE_SHIP, 1).Iventory);
		}
	}
}
