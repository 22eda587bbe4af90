/*
 * Builds one starbase shared by all tests: announcements in four categories, a sold and a queued
 * order, a stockholder, a voting, ship prices and an accounting entry. It writes to public and
 * private output folders inside a temporary folder. Each test publishes through fPublishWebsite
 * with "Complete upload", as the main form's menu does. It then reads the generated HTML from the
 * output folders, or from a pyftpdlib FTP server when FTP sites are set. Because the fixture is
 * shared, the test class constructor clears the FTP sites and turns WsOrders back on before every
 * test, which undoes what the other tests change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brisavel.Pardus;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Forms;
using Xunit;

namespace Brisavel.Pardus.Web.Tests
{
	/// <summary>
	/// A starbase with orders, stockholders, votings, announcements and prices, made behind the key
	/// check as cMain does (new cSbManager, Load), in a folder of its own.
	/// </summary>
	public class cWebsiteStarbase : IDisposable
	{
		public readonly cSbManager Manager;
		public readonly string Root;

		class cCatalogues : cSbManager
		{
			public void LoadCatalogues() { int Progress; Load("Basizer", false, 0, out Progress); }
		}

		public cWebsiteStarbase()
		{
			Root = Path.Combine(Path.GetTempPath(), "basweb-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			cConfig.SdkDataPath = Path.GetFullPath("Data");
			// The two web resource folders hold the templates and scripts that publishing copies;
			// the test later finds mxhtml.js on the public site and calc.js on the private one.
			cConfig.SdkWebResourcesPath = Path.GetFullPath("Web");
			cConfig.BasizerWebResourcesPath = Path.GetFullPath("Web/Basizer");
			cConfig.SdkAccountPath = Root;
			cConfig.BasizerWorkPath = Root;
			// CreateDirectory returns the folder's info, so FullName gives the absolute output
			// path in one step.
			cConfig.BasizerWebPublicPath = Directory.CreateDirectory(Root + "/Web Public").FullName;
			cConfig.BasizerWebPrivatePath = Directory.CreateDirectory(Root + "/Web Private").FullName;

			// Without an account Load opens the settings dialog, so one is stored first.
			cCatalogues C = new cCatalogues();
			C.LoadCatalogues();
			cAccount A = C.Accounts.Add();
			A.Name = "Nova Pilot";
			A.Universe = (cUniverse)C.Universes.GetByKey("orion");
			// This account is not marked Default, so it is looked up by name when the starbase is
			// configured.
			C.Accounts.Save();

			Manager = new cSbManager();
			Manager.Load("Basizer", false);
			Manager.SbConfig.Account = Manager.Accounts["Nova Pilot"];
			Manager.SbConfig.Name = "Quiet Harbour";
			Manager.SbConfig.Type = Manager.Starbases[1];
			News(cSbAnnouncement.CATEGORY_WELCOME, "Grand opening");
			News(cSbAnnouncement.CATEGORY_CUSTOMERSINFO, "How to order");
			News(cSbAnnouncement.CATEGORY_TRADERSINFO, "Ore wanted");
			// A house rule numbered under a section that has no entry of its own.
			cSbAnnouncement Rule = new cSbAnnouncement(Manager);
			Rule.Category = cSbAnnouncement.CATEGORY_CONFIDENTIALRULES;
			Rule.Major = 1;
			Rule.Minor = 1;
			Rule.Title = "Docking fees";
			Manager.SbAnnouncements.Add(Rule);
			// PagesShowTheStarbase finds this equipment under the name Sabre. The open price 95000
			// shows as "95,000" on the public ship page. The ally price 90000 shows as "90,000" on
			// the private page and unformatted as "Sabre|90000" in the private calculator.
			cEquipment Sabre = Manager.Equipments[1, 1];
			Manager.SbEquipments[Sabre].PriceOpen = 95000;
			Manager.SbEquipments[Sabre].PriceAlly = 90000;
			// The sold order goes only to the hall page (c_hall), and the queued one only to the
			// bookings page (c_bookings).
			Order(Sabre, "Alice Wren", cSbOrder.STATUS_SOLD);
			Order(Manager.Equipments[1, 2], "Bob Marsh", cSbOrder.STATUS_QUEUED);
			cSbStockholder S = Manager.SbStockholders.Add();
			S.Name = "Dana Holt";
			S.Shares = 25;
			cSbVoting V = Manager.SbVotings.Add();
			V.Topic = "Build a second shipyard";
			V.Yes = 20;
			Manager.SbResources[Manager.Resources[1]].PriceBuySb = 40;
			// This amount appears as "654,321" on the private accountings page, which the public
			// site does not get.
			Manager.SbAccountings.Add(654321, 0);
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}

		void News(byte Category, string Title)
		{
			cSbAnnouncement A = new cSbAnnouncement(Manager);
			A.Category = Category;
			A.Title = Title;
			Manager.SbAnnouncements.Add(A);
		}

		void Order(cEquipment Equipment, string Pilot, byte Status)
		{
			cSbOrder O = new cSbOrder(Manager);
			O.Equipment = Equipment;
			O.PilotName = Pilot;
			O.Status = Status;
			Manager.SbOrders.Add(O);
		}
	}

	[Collection("cConfig")]
	public class WebsiteTests : IClassFixture<cWebsiteStarbase>
	{
		readonly cWebsiteStarbase mBase;

		/// <summary>
		/// xUnit builds a new instance for every test, so these resets run before each one against
		/// the shared starbase.
		/// </summary>
		public WebsiteTests(cWebsiteStarbase Base)
		{
			mBase = Base;
			cConfig.BasizerWebPublicFtp = null;
			cConfig.BasizerWebPrivateFtp = null;
			mBase.Manager.SbConfig.Publishing.WsOrders = true;
		}

		static object Field(object Form, string Name)
		{
			// Reads a private instance field by name. A wrong name makes GetField return null, and
			// the call then throws.
			return Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>
		/// fPublishWebsite's Create with "Complete upload", as fMain's menu opens it.
		/// </summary>
		void Publish()
		{
			fPublishWebsite W = new fPublishWebsite();
			W.Manager = mBase.Manager;
			W.Show();
			((RadioButton)Field(W, "eComplete")).Checked = true;
			((Button)Field(W, "bCreate")).PerformClick();
			// Lets messages posted while the form was shown and Create ran be handled before the
			// test reads the output.
			Application.DoEvents();
		}

		string Page(string Folder, string Name)
		{
			string File = Path.Combine(Folder, Name);
			// Returns null for a missing file, so tests can assert that a page was left out.
			return System.IO.File.Exists(File) ? System.IO.File.ReadAllText(File) : null;
		}

		[Fact]
		public void PagesShowTheStarbase()
		{
			Publish();
			string Public = cConfig.BasizerWebPublicPath, Private = cConfig.BasizerWebPrivatePath;

			Assert.Contains("Grand opening", Page(Public, "index.html"));
			Assert.Contains("Quiet Harbour", Page(Public, "index.html"));
			Assert.Contains("How to order", Page(Public, "c_info.html"));
			// Trader news must stay off the customer info page and appear only on the trader page
			// (t_info).
			Assert.DoesNotContain("Ore wanted", Page(Public, "c_info.html"));
			Assert.Contains("Ore wanted", Page(Public, "t_info.html"));
			Assert.Contains("Bob Marsh", Page(Public, "c_bookings.html"));
			Assert.DoesNotContain("Alice Wren", Page(Public, "c_bookings.html"));
			Assert.Contains("Alice Wren", Page(Public, "c_hall.html"));
			// Open prices on the public site, ally prices on the private one.
			Assert.Contains("95,000", Page(Public, "i_ships.html"));
			Assert.Contains("90,000", Page(Private, "i_ships.html"));
			Assert.Contains("Sabre|90000", Page(Private, "c_calculator.html"));
			// Stockholders' pages are private only.
			Assert.Null(Page(Public, "a_accountings.html"));
			Assert.Contains("654,321", Page(Private, "a_accountings.html"));
			Assert.Contains("Dana Holt", Page(Private, "a_stockholders.html"));
			Assert.Contains("Build a second shipyard", Page(Private, "a_votes.html"));
			Assert.NotNull(Page(Private, "a_guidelines.html"));
			Assert.Contains("function mxbx0", Page(Public, "mxhtml.js"));
			Assert.Contains("function Update", Page(Private, "calc.js"));
		}

		[Fact]
		public void FlagTurnedOffLeavesPageOut()
		{
			// The flag is turned off through fPublishConfig's own box and Update button, so the
			// test covers how the form writes it into SbConfig.Publishing.
			fPublishConfig C = new fPublishConfig();
			C.Manager = mBase.Manager;
			C.Show();
			((CheckBox)Field(C, "eWsOrders")).Checked = false;
			((Button)Field(C, "bUpdate")).PerformClick();
			Assert.False(mBase.Manager.SbConfig.Publishing.WsOrders);

			Publish();
			Assert.Null(Page(cConfig.BasizerWebPublicPath, "c_bookings.html"));
			// With WsOrders off, the bookings page is not written and the index no longer links to
			// it, while the hall page is still made.
			Assert.DoesNotContain("c_bookings.html", Page(cConfig.BasizerWebPublicPath, "index.html"));
			Assert.NotNull(Page(cConfig.BasizerWebPublicPath, "c_hall.html"));
		}

		[Fact]
		public void UploadReachesFtpServer()
		{
			// The FTP root lies inside the fixture's folder, so the fixture's Dispose removes it.
			// The private subfolder "tcs/~prv" is created up front so the private upload has its
			// folder.
			string Served = Path.Combine(mBase.Root, "ftp");
			Directory.CreateDirectory(Served + "/tcs/~prv");
			// Binding a listener to port 0 and stopping it yields a port number the FTP server can
			// then be started on.
			TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
			Free.Start();
			int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
			Free.Stop();
			// The pyftpdlib module serves Served on the loopback interface at that port; -w grants
			// write access for the account given by -u and -P.
			Process Server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
				"-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d \"" + Served + "\" -u basizer -P secret")
				{ UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
			try
			{
				// Tries to connect up to 100 times, 100 ms apart, so the test waits up to about
				// ten seconds for the server to listen.
				for (int i = 0; i < 100; i++)
				{
					try { new TcpClient("127.0.0.1", Port).Close(); break; }
					catch (SocketException) { Thread.Sleep(100); }
				}
				// Reuses a site named "local" if the settings already hold one, so repeated runs
				// do not add duplicates.
				cFtpSite Site = cConfig.FtpSites["local"] ?? cConfig.FtpSites.Add();
				Site.Name = "local";
				Site.ServerName = "127.0.0.1";
				Site.ServerPort = (ushort)Port;
				Site.UserName = "basizer";
				Site.UserPassword = "secret";
				cConfig.BasizerWebPublicFtp = Site;
				cConfig.BasizerWebPrivateFtp = Site;
				// These URLs are folders on the FTP server, so the public site is uploaded to
				// Served/tcs and the private one to Served/tcs/~prv.
				cConfig.BasizerWebPublicUrl = "/tcs";
				cConfig.BasizerWebPrivateUrl = "/tcs/~prv";

				Publish();
				Assert.Contains("Grand opening", File.ReadAllText(Served + "/tcs/index.html"));
				Assert.True(File.Exists(Served + "/tcs/mxhtml.js"));
				// A private page such as a_votes.html must reach only the private folder.
				Assert.False(File.Exists(Served + "/tcs/a_votes.html"));
				Assert.Contains("Build a second shipyard", File.ReadAllText(Served + "/tcs/~prv/a_votes.html"));
			}
			finally
			{
				// Waiting for exit makes sure the server has stopped before the next test runs.
				Server.Kill();
				Server.WaitForExit();
			}
		}
	}
}
