/*
 * Runs Helpizer's publishing form against the shipped catalogues and checks the written
 * encyclopedia. It covers which pages exist, what the list and detail pages say, whether local
 * links resolve, how construction totals are computed, and the upload to a local FTP server. One
 * fixture per class loads the catalogues into a temp folder. Each test sets up data, clicks Create
 * on a fresh fPublishing and reads the files back from cConfig.SdkHelpPath.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Brisavel.Pardus;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Forms;
using Xunit;

namespace Brisavel.Pardus.Web.Tests
{
	/// <summary>
	/// The shipped catalogues loaded as cMain does (new cManager, Load), with the encyclopedia
	/// written into a folder of its own that holds the shipped Help/ files.
	/// </summary>
	public class cHelpizerSite : IDisposable
	{
		public readonly cManager Manager;
		/// <summary>
		/// Temp folder that serves as the config home, the account path and the parent of the Help
		/// output.
		/// </summary>
		public readonly string Root;

		/// <summary>
		/// Subclass that reaches cManager's non-public four-argument Load.
		/// </summary>
		class cCatalogues : cManager
		{
			public void LoadCatalogues() { int Progress; Load("Helpizer", false, 0, out Progress); }
		}

		public cHelpizerSite()
		{
			Root = Path.Combine(Path.GetTempPath(), "helpizer-" + Guid.NewGuid().ToString("N"));
			// Config written during the tests goes under Root.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			// Relative paths below resolve against the test output folder.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			cConfig.SdkDataPath = Path.GetFullPath("Data");
			cConfig.SdkWebResourcesPath = Path.GetFullPath("Web");
			cConfig.HelpizerWebResourcesPath = Path.GetFullPath("Web/Helpizer");
			cConfig.SdkAccountPath = Root;
			cConfig.SdkHelpPath = Directory.CreateDirectory(Root + "/Help").FullName;
			// Copies the shipped Help files, so the output folder starts out holding them.
			foreach (string File in Directory.GetFiles("Help")) System.IO.File.Copy(File, Path.Combine(cConfig.SdkHelpPath, Path.GetFileName(File)));

			// Without an account Load opens the settings dialog, so one is stored first.
			cCatalogues C = new cCatalogues();
			C.LoadCatalogues();
			C.Accounts.Add().Name = "Nova Pilot";
			C.Accounts.Save();

			// A second manager loads through the two-argument Load now that an account is stored.
			Manager = new cManager();
			Manager.Load("Helpizer", false);
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}

		/// <summary>
		/// The twenty catalogues whose non-default items each get a help page.
		/// </summary>
		public cPardusItems[] Catalogues
		{
			get
			{
				cManager M = Manager;
				return new cPardusItems[] { M.Buildings, M.Fields, M.Monsters, M.Planets, M.Resources, M.Starbases, M.Wormholes, M.Wrecks,
					M.Ships, M.Armors, M.Drives, M.Lasers, M.Missiles, M.Shields, M.Specials, M.Clusters, M.Factions, M.Races, M.Ranks, M.Universes };
			}
		}
	}

	public class PublishingTests : IClassFixture<cHelpizerSite>
	{
		readonly cHelpizerSite mSite;

		public PublishingTests(cHelpizerSite Site)
		{
			mSite = Site;
		}

		/// <summary>
		/// Reads a private instance field of the form; the tests use it to reach its controls.
		/// </summary>
		static T Field<T>(object Form, string Name)
		{
			return (T)Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>
		/// fPublishing's Create, as cMain shows the form, with the two boxes set as given.
		/// </summary>
		void Create(bool Upload, bool IgnoreZip)
		{
			fPublishing F = new fPublishing();
			F.Manager = mSite.Manager;
			F.Show();
			Field<CheckBox>(F, "eUpload").Checked = Upload;
			Field<CheckBox>(F, "eIgnoreZip").Checked = IgnoreZip;
			// Create runs on the click, and messages are pumped once before the form closes.
			Field<Button>(F, "bCreate").PerformClick();
			Application.DoEvents();
			F.Close();
		}

		static string Page(string Name)
		{
			return File.ReadAllText(Path.Combine(cConfig.SdkHelpPath, Name));
		}

		/// <summary>
		/// The page's text without tags, blanks folded to one space.
		/// </summary>
		static string Text(string Html)
		{
			// For example, a bold 7 followed by a newline, spaces and Ore becomes "7 Ore".
			return Regex.Replace(Regex.Replace(Html, "<[^>]+>", ""), @"\s+", " ");
		}

		[Fact]
		public void CreateWritesListAndDetailPagesFromTheCatalogues()
		{
			Create(false, true);

			// Every non-default item of each catalogue needs a page named by its HelpKey.
			foreach (cPardusItems Items in mSite.Catalogues)
				foreach (ushort Id in Items.IdsSorted)
					if (!Items[Id].Default) Assert.True(File.Exists(Path.Combine(cConfig.SdkHelpPath, Items[Id].HelpKey + ".html")), Items[Id].HelpKey);
			foreach (string Name in new string[] { "index.html", "monsterskillfinder.html", "config.html", "map.html", "skinpacks.html", "common.js", "index.js", "calc.js", "mxhtml.js", "mxhtml.css" })
				Assert.True(File.Exists(Path.Combine(cConfig.SdkHelpPath, Name)), Name);

			string List = Page("planets.html");
			foreach (ushort Id in mSite.Manager.Planets.IdsSorted)
			{
				cPlanet Planet = mSite.Manager.Planets[Id];
				if (Planet.Default) continue;
				Assert.Contains("href=\"" + Planet.HelpKey + ".html\">" + Planet.Name + "<", List);
				string Detail = Text(Page(Planet.HelpKey + ".html"));
				Assert.Contains("Stellar - Planets :: " + Planet.Name, Detail);
				Assert.Contains(Planet.HelpComment, Detail);
				foreach (cResource Resource in Planet.Upkeep.Resources)
					Assert.Contains(Planet.Upkeep[Resource] + " " + Resource.Name, Detail);
			}
			Assert.Contains("mKeys=new Array(", Page("index.html"));

			// Every local link and image of the written pages names a written or shipped file.
			foreach (string Name in Directory.GetFiles(cConfig.SdkHelpPath, "*.html"))
				foreach (Match Url in Regex.Matches(File.ReadAllText(Name), "(?:href|src)=\"([^\":#]+)\""))
					Assert.True(File.Exists(Path.Combine(cConfig.SdkHelpPath, Url.Groups[1].Value)), Path.GetFileName(Name) + ": " + Url.Groups[1].Value);
			Assert.Contains("href=\"" + mSite.Manager.Fields.Ematter.HelpKey + ".html\">eMatter", Page("map.html"));
		}

		[Fact]
		public void CreateUploadsTheSiteToTheFtpServer()
		{
			// Root/ftp is served, and its encyclopedia folder is made first as the upload target.
			string Served = Directory.CreateDirectory(mSite.Root + "/ftp/encyclopedia").Parent.FullName;
			// Port 0 gets a free port, which is released before the FTP server binds it.
			TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
			Free.Start();
			int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
			Free.Stop();
			Process Server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
				"-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + Served + " -u pilot -P secret") { UseShellExecute = false, RedirectStandardError = true });
			Server.ErrorDataReceived += delegate { };
			Server.BeginErrorReadLine();
			try
			{
				// Waits up to about 10 seconds for the server to accept connections.
				for (int i = 0; i < 100; i++)
					try { new TcpClient("127.0.0.1", Port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
				cFtpSite Site = cConfig.FtpSites.Add();
				Site.ServerPort = (ushort)Port;
				Site.UserName = "pilot";
				Site.UserPassword = "secret";
				cConfig.HelpizerWebFtp = Site;
				// Uploaded files land in this folder under the FTP root.
				cConfig.HelpizerWebUrl = "encyclopedia";

				// With IgnoreZip on, no zip is uploaded.
				Create(true, true);
				string[] Uploaded = Directory.GetFiles(Served + "/encyclopedia");
				Assert.Contains(Served + "/encyclopedia/index.html", Uploaded);
				Assert.Contains(Served + "/encyclopedia/planet1.html", Uploaded);
				Assert.DoesNotContain(Uploaded, Name => Name.EndsWith(".zip"));

				// With IgnoreZip off, every file of the output folder is uploaded, so the counts
				// match.
				Create(true, false);
				Assert.Equal(Directory.GetFiles(cConfig.SdkHelpPath).Length, Directory.GetFiles(Served + "/encyclopedia").Length);
				Assert.True(File.Exists(Served + "/encyclopedia/ip_velra_ships.zip"));
			}
			finally
			{
				Server.Kill();
				Server.WaitForExit();
			}
		}

		/// <summary>
		/// The per-cycle box shows the costs and the cycles as days and hours (3 h each, 8 a day);
		/// the total box shows each amount times the cycles.
		/// </summary>
		[Fact]
		public void ConstructionTotalIsTheCostPerCycleTimesTheCycles()
		{
			cArmor Armor = null;
			// Keeps the last buildable non-default armor in ID order.
			foreach (ushort Id in mSite.Manager.Armors.IdsSorted)
				if (!mSite.Manager.Armors[Id].Default && mSite.Manager.Armors[Id].Buildable) Armor = mSite.Manager.Armors[Id];
			cResource Ore = mSite.Manager.Resources.GetByKey("ore") as cResource;
			// Replaces the armor's costs with known ones: 1500 credits, 7 ore and 19 cycles.
			Armor.Construction.Clear();
			Armor.Construction.Credits = 1500;
			Armor.Construction.Ticks = 19;
			Armor.Construction[Ore] = 7;

			Create(false, true);

			string Detail = Text(Page(Armor.HelpKey + ".html"));
			int Total = Detail.IndexOf("Construction (Total)");
			Assert.True(Total > 0);
			string PerCycle = Detail.Substring(0, Total), Totals = Detail.Substring(Total);
			Assert.Contains("1,500 Credits", PerCycle);
			Assert.Contains("7 " + Ore.Name, PerCycle);
			// 19 cycles of 3 h make 57 h. Sixteen cycles fill 2 days of 8, leaving 3 cycles, which
			// is 9 h.
			Assert.Contains("Required cycles: 19 (2 days, 9 h)", PerCycle);
			// Totals are the per-cycle amounts times 19: 1500 × 19 = 28,500 credits and 7 × 19 =
			// 133 ore.
			Assert.Contains("28,500 Credits", Totals);
			Assert.Contains("133 " + Ore.Name, Totals);
			Assert.DoesNotContain("Required cycles", Totals);
		}

		/// <summary>
		/// A commodity's page lists in its Upkeep box the buildings and planets that use it and in
		/// its Production box those that make it and the fields that hold it; the buildings list
		/// shows each building's upkeep and production.
		/// </summary>
		[Fact]
		public void CommodityPagesListWhoUsesAndWhoMakesIt()
		{
			cManager M = mSite.Manager;
			Create(false, true);

			foreach (ushort Id in M.Resources.IdsSorted)
			{
				cResource Resource = M.Resources[Id];
				if (Resource.Default) continue;
				string Html = Page(Resource.HelpKey + ".html");
				// Each box runs from its id to the next box or to the page end. A missing box
				// becomes an empty string, so nothing may link into it.
				int U = Html.IndexOf("id=\"eUpkeep\""), P = Html.IndexOf("id=\"eProduction\"");
				string Upkeep = U < 0 ? "" : Html.Substring(U, (P < 0 ? Html.Length : P) - U);
				string Production = P < 0 ? "" : Html.Substring(P);
				foreach (ushort B in M.Buildings.IdsSorted)
				{
					cBuilding Building = M.Buildings[B];
					if (Building.Default) continue;
					// A building must be linked exactly when it uses, or makes, a positive amount
					// of the resource.
					Assert.Equal(Building.Upkeep[Resource] > 0, Upkeep.Contains("\"" + Building.HelpKey + ".html\""));
					Assert.Equal(Building.Production[Resource] > 0, Production.Contains("\"" + Building.HelpKey + ".html\""));
				}
				foreach (ushort L in M.Planets.IdsSorted)
				{
					cPlanet Planet = M.Planets[L];
					if (Planet.Default) continue;
					Assert.Equal(Planet.Upkeep[Resource] > 0, Upkeep.Contains("\"" + Planet.HelpKey + ".html\""));
					Assert.Equal(Planet.Production[Resource] > 0, Production.Contains("\"" + Planet.HelpKey + ".html\""));
				}
				// Fields appear only under Production, and only for the resource they hold.
				foreach (ushort F in M.Fields.IdsSorted)
					if (!M.Fields[F].Default)
						Assert.Equal(M.Fields[F].Resource == Resource, Production.Contains("\"" + M.Fields[F].HelpKey + ".html\""));
			}

			// The buildings list shows each upkeep and production amount with its resource name.
			string Buildings = Text(Page("buildings.html"));
			foreach (ushort B in M.Buildings.IdsSorted)
			{
				cBuilding Building = M.Buildings[B];
				if (Building.Default) continue;
				foreach (cResource Resource in Building.Upkeep.Resources)
					Assert.Contains(Building.Upkeep[Resource] + " " + Resource.Name, Buildings);
				foreach (cResource Resource in Building.Production.Resources)
					Assert.Contains(Building.Production[Resource] + " " + Resource.Name, Buildings);
			}
		}

		/// <summary>
		/// The NPC tables of lasers and missiles have no mass, price or requirements columns, so an
		/// NPC weapon with a mass is listed without it.
		/// </summary>
		[Fact]
		public void NpcWeaponsWithAMassAreListed()
		{
			cLaser Spike = (cLaser)mSite.Manager.Lasers.GetByKey("bio spike");
			cMissile Acid = (cMissile)mSite.Manager.Missiles.GetByKey("acid spit");
			// Giving these NPC weapons a mass must not drop them from their lists.
			Spike.Mass = 2;
			Acid.Mass = 1;

			Create(false, true);
			Assert.Contains(">" + Spike.Name + "<", Page("lasers.html"));
			Assert.Contains(">" + Acid.Name + "<", Page("missiles.html"));
		}
	}
}
