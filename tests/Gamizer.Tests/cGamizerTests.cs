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

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game server stand-in on a free port, with a few pages of the tests' own, and points
/// the process's proxy at it.
/// </summary>
public class cGameServer : IDisposable
{
	public readonly Process Server;
	public readonly string Pages;

	public cGameServer()
	{
		string Root = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(Root, "stubs/GameServer/gameserver.py"))) Root = Path.GetDirectoryName(Root);
		Pages = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Page("universe/popup.php", "<form action=\"news.php\" method=\"get\" target=\"_blank\"><input type=\"submit\" value=\"Open\"></form>");
		Page("universe/faction_relations.php", "<h2>Relations</h2>");
		Page("chat.pardus.at/chat_rpg.php", "<h2>RPG chat</h2>");
		// Port 0 makes the script choose its own port. Its first stdout line ends in a colon and
		// the port number, which is parsed for the proxy.
		Server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Root + "/stubs/GameServer/gameserver.py\" --port 0 --pages \"" + Pages + "\"")
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		// Stderr is drained with an empty handler so the child never blocks on a full pipe.
		Server.ErrorDataReceived += delegate { };
		Server.BeginErrorReadLine();
		string Line = Server.StandardOutput.ReadLine();
		WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(Line.Substring(Line.LastIndexOf(':') + 1)));
		// Relative paths such as "Data" in the test constructor resolve against the output folder.
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Pages);
	}

	/// <summary>
	/// Creates the page's parent folders under Pages and wraps the body in html and body tags.
	/// </summary>
	void Page(string Name, string Body)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Pages, Name)));
		File.WriteAllText(Path.Combine(Pages, Name), "<html><body>" + Body + "</body></html>");
	}

	public void Dispose()
	{
		Server.Kill();
		Directory.Delete(Pages, true);
	}
}

/// <summary>
/// Loads the catalogues as cGmManager.Load does, without the account set-up dialog that an empty
/// account list opens (the tests add their accounts themselves).
/// </summary>
public class cTestManager : cGmManager
{
	public cTestManager()
	{
		int Progress;
		Load("Gamizer", false, 0, out Progress);
	}
}

public class cGamizerTests : IClassFixture<cGameServer>, IDisposable
{
	const string ORION = "http://orion.pardus.at";
	/// <summary>
	/// Form of the current test; it stays null when a test never calls Start.
	/// </summary>
	fMain F;

	/// <summary>
	/// The fixture parameter is unused but makes xUnit create the server first. xUnit builds a new
	/// instance per test, so this resets the password that one test changes.
	/// </summary>
	public cGamizerTests(cGameServer Server)
	{
		cConfig.SdkDataPath = Path.GetFullPath("Data");
		cConfig.PardusAccountMail = "pilot@example.com";
		cConfig.PardusAccountPassword = "secret";
	}

	/// <summary>
	/// Closes the form if it is still open, then pumps messages for 300 ms so the close and its
	/// pending events finish before the next test.
	/// </summary>
	public void Dispose()
	{
		if (F == null) return;
		if (!F.IsDisposed) F.Close();
		DateTime End = DateTime.Now.AddMilliseconds(300);
		while (DateTime.Now < End) Application.DoEvents();
	}

	/// <summary>
	/// Gamizer as cMain starts it, with accounts in the given universes, shown and left to log on.
	/// </summary>
	cGmManager Start(params string[] Universes)
	{
		// Installs a Windows Forms context on the test thread, so work posted through
		// SynchronizationContext.Current runs here when WaitFor pumps messages.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		cGmManager M = new cTestManager();
		foreach (string Key in Universes)
		{
			cAccount A = M.Accounts.Add();
			A.Name = "Pilot " + Key;
			A.Universe = (cUniverse)M.Universes.GetByKey(Key);
		}
		F = new fMain();
		// Form and manager are linked both ways before Show.
		F.Manager = M;
		M.Form = F;
		F.Show();
		return M;
	}

	/// <summary>
	/// Polls the condition, pumping messages and sleeping 10 ms between checks, and throws
	/// TimeoutException after 20 seconds. A condition that is already true returns at once.
	/// </summary>
	void WaitFor(Func<bool> Condition)
	{
		DateTime End = DateTime.Now.AddSeconds(20);
		while (!Condition())
		{
			if (DateTime.Now > End) throw new TimeoutException();
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// The URL must match exactly, query string included, and the pane must have finished loading.
	/// </summary>
	void WaitMain(string Url)
	{
		WaitFor(() => F.eMain.LocationURL == Url && F.eMain.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE);
	}

	cGmManager Logon(params string[] Universes)
	{
		// Defaults to a single orion account, then waits for logon, an enabled form, the head pane
		// on msgframe.php and any chat URL.
		cGmManager M = Start(Universes.Length == 0 ? new[] { "orion" } : Universes);
		WaitFor(() => M.Logon && F.Enabled && F.eHead.LocationURL.EndsWith("/msgframe.php") && F.eChat.LocationURL != "");
		return M;
	}

	[Fact]
	public void AutoLogonOpensTheUniverseInAllPanes()
	{
		Logon();
		WaitMain(ORION + "/main.php");
		Assert.Equal(ORION + "/msgframe.php", F.eHead.LocationURL);
		Assert.Equal("http://chat.pardus.at/chat.php", F.eChat.LocationURL);
		Assert.True(F.eTimer.Enabled);
	}

	[Fact]
	public void WrongPasswordGivesUpWithAMessage()
	{
		cConfig.PardusAccountPassword = "wrong";
		string Shown = null;
		// Every 100 ms looks for a visible form other than fMain, reads its private msgbox_text
		// and closes it, so the failure dialog does not block the test.
		System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 100 };
		Closer.Tick += delegate {
			foreach (Form Open in Application.OpenForms)
				if (Open != F && Open.Visible)
				{
					Shown = (string)Open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Open);
					Open.Close();
					return;
				}
		};
		Closer.Start();
		Start("orion");
		// After the failed logon the main form disposes itself.
		WaitFor(() => F.IsDisposed);
		Closer.Stop();
		Assert.Equal("Auto-Logon failed.", Shown);
	}

	[Fact]
	public void UniverseChangeSwitchesAccount()
	{
		Logon("orion", "artemis");
		WaitMain("http://" + F.Manager.GmTools.UniverseName + ".pardus.at/main.php");
		// Reads from GmTools which account logged on, and selects the other universe.
		F.eUniverse.SelectedIndex = F.eUniverse.Items.IndexOf(F.Manager.Universes.GetByKey(F.Manager.GmTools.UniverseName == "orion" ? "artemis" : "orion"));
		string Other = "http://" + ((cUniverse)F.eUniverse.SelectedItem).Name.ToLower() + ".pardus.at";
		F.Manager.GmTools.DoUniverseChange();
		// The form is disabled at once, before the new universe loads.
		Assert.False(F.Enabled);
		WaitMain(Other + "/main.php");
		WaitFor(() => F.Enabled && F.eHead.LocationURL == Other + "/msgframe.php");
	}

	[Fact]
	public void ButtonsNavigateAndRefreshThePanes()
	{
		Logon();
		string[][] Pages = {
			new[] { "bOverview", ORION + "/overview_stats.php" }, new[] { "bMessage", ORION + "/messages.php?sort=received" },
			new[] { "bDiplomacy", ORION + "/diplomacy.php" }, new[] { "bStatistics", ORION + "/statistics.php?display=stats" },
			new[] { "bNews", ORION + "/news.php" }, new[] { "bChat", "http://chat.pardus.at/chat.php" },
			new[] { "bForum", "http://forum.pardus.at/" }, new[] { "bOptions", ORION + "/options.php" }, new[] { "bNav", ORION + "/main.php" } };
		foreach (string[] Page in Pages)
		{
			((Button)typeof(fMain).GetField(Page[0]).GetValue(F)).PerformClick();
			WaitMain(Page[1]);
		}
		// Counters attach after the navigations, so only the refresh loads are counted. A second
		// load in any pane would leave WaitFor to time out.
		int Main = 0, Head = 0, Chat = 0;
		F.eMain.DocumentComplete += delegate { Main++; };
		F.eHead.DocumentComplete += delegate { Head++; };
		F.eChat.DocumentComplete += delegate { Chat++; };
		F.bRefreshMain.PerformClick();
		F.bRefreshHead.PerformClick();
		F.bRefreshChat.PerformClick();
		WaitFor(() => Main == 1 && Head == 1 && Chat == 1);
	}

	[Fact]
	public void HeadPaneStaysOnTheMessageFrame()
	{
		Logon();
		F.eHead.Navigate(ORION + "/news.php");
		// The navigation is refused: right after the call the pane is still on msgframe.php and
		// complete.
		Assert.Equal(ORION + "/msgframe.php", F.eHead.LocationURL);
		Assert.Equal(SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE, F.eHead.ReadyState);
	}

	[Fact]
	public void PopUpIsCancelled()
	{
		cGmManager M = Logon();
		M.GoMain("/popup.php");
		WaitMain(ORION + "/popup.php");
		int Opened = 0;
		// The popup page's form targets _blank, so its submit asks for a new window.
		F.eMain.NewWindow3 += delegate { Opened++; };
		((mshtml.HTMLInputElement)((mshtml.HTMLDocument)F.eMain.Document).getElementsByTagName("input").item(0)).click();
		// NewWindow3 fired once, yet the main pane stayed on popup.php, so the new window was
		// cancelled.
		Assert.Equal(1, Opened);
		Assert.Equal(SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE, F.eMain.ReadyState);
		Assert.Equal(ORION + "/popup.php", F.eMain.LocationURL);
	}

	[Fact]
	public void BulletinBoardAcceptOpensInTheHeadPane()
	{
		cGmManager M = Logon();
		M.GoMain("/bulletin_board.php");
		WaitMain(ORION + "/bulletin_board.php");
		((mshtml.HTMLInputElement)((mshtml.HTMLDocument)F.eMain.Document).getElementsByTagName("input").item(1)).click();
		WaitFor(() => F.eHead.LocationURL == ORION + "/bulletin_board_accept.php?id=1" && F.eHead.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE);
		Assert.Equal(new[] { ORION + "/bulletin_board.php", "Done.", F.eHead.LocationURL }, new[] { F.eMain.LocationURL, F.eStatusMessage.Text, F.eStatusUrl.Text });
		M.GoHead("/news.php");
		// While the accept page shows, GoHead to another page leaves the head pane where it is.
		Assert.Equal(ORION + "/bulletin_board_accept.php?id=1", F.eHead.LocationURL);
		// Cleared so that WaitFor sees the count filled again by the msgframe load.
		F.eStatusMsg.Text = "";
		M.GoHead("/msgframe.php");
		WaitFor(() => F.eStatusMsg.Text == "Msg: 2");
	}

	[Fact]
	public void HeadAlertsShowInStatusPanelsAndOpenTheirPage()
	{
		Logon();
		// The mission panel appears once the head alerts have been read.
		WaitFor(() => F.eStatus.Panels.Contains(F.eStatusMission));
		Assert.Equal("Msg: 2", F.eStatusMsg.Text);
		Assert.Equal("Trade: 1", F.eStatusTrade.Text);
		Assert.Equal("Mission: 1", F.eStatusMission.Text);
		Assert.True(F.eStatus.Panels.Contains(F.eStatusMsg) && F.eStatus.Panels.Contains(F.eStatusTrade));
		// OnPanelClick is protected, so a left click on the trade panel is raised by reflection.
		typeof(StatusBar).GetMethod("OnPanelClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(F.eStatus, new object[] { new StatusBarPanelClickEventArgs(F.eStatusTrade, MouseButtons.Left, 1, 0, 0) });
		WaitMain(ORION + "/overview_tl_res.php");
	}

	[Fact]
	public void ClocksShowGmtAndTickCountdowns()
	{
		Logon();
		WaitFor(() => F.eClockGmt.Text != "");
		DateTime Now = DateTime.UtcNow;
		// The GMT clock text after its first four characters is parsed as a time and must be
		// within 3 seconds of UTC now.
		Assert.InRange((Now.TimeOfDay - TimeSpan.Parse(F.eClockGmt.Text.Substring(4))).TotalSeconds, -3, 3);
		// Building tick: every 6 hours, offset 1 hour.
		TimeSpan Left = TimeSpan.FromHours(6) - TimeSpan.FromTicks((Now.TimeOfDay + TimeSpan.FromHours(1)).Ticks % TimeSpan.FromHours(6).Ticks);
		// For example, at 04:00 UTC (4 + 1) mod 6 is 5 hours, leaving 1 hour. The building clock's
		// text after its first two characters must match within 3 seconds.
		TimeSpan Shown = TimeSpan.Parse(F.eClockBuilding.Text.Substring(2));
		Assert.InRange((Left - Shown).TotalSeconds, -3, 3);
		Assert.StartsWith("S ", F.eClockStarbase.Text);
	}

	[Fact]
	public void ViewMenuTogglesBarsPanesAndPanels()
	{
		Logon();
		F.nVieToolsBar.PerformClick();
		Assert.False(F.pTools.Visible);
		// With the tools bar hidden, the left panel shrinks to the messenger's width.
		Assert.Equal(F.pMessenger.Width, F.pLeft.Width);
		F.nVieMessengerBar.PerformClick();
		Assert.False(F.pMessenger.Visible);
		F.nVieToolsBar.PerformClick();
		// With the messenger hidden and the tools shown again, the left panel is 128 wide.
		Assert.Equal(128, F.pLeft.Width);
		F.nVieHeadWindow.PerformClick();
		F.nVieChatWindow.PerformClick();
		Assert.False(F.pHead.Visible || F.pChat.Visible || F.nVieHeadWindow.Checked || F.nVieChatWindow.Checked);
		F.nVieClockGmt.PerformClick();
		Assert.False(F.eStatus.Panels.Contains(F.eClockGmt));
		F.nVieClockGmt.PerformClick();
		Assert.True(F.eStatus.Panels.Contains(F.eClockGmt));
	}

	/// <summary>
	/// Finds a non-public instance method of cGmStatus by name, by argument count and by the
	/// runtime type of the first argument, which tells the EncodeTime overloads apart. Returns null
	/// when none matches. Out parameters are written back into the Arguments array.
	/// </summary>
	static object Call(cGmStatus Status, string Name, params object[] Arguments)
	{
		foreach (MethodInfo Method in typeof(cGmStatus).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
			if (Method.Name == Name && Method.GetParameters().Length == Arguments.Length && Method.GetParameters()[0].ParameterType == Arguments[0].GetType())
				return Method.Invoke(Status, Arguments);
		return null;
	}

	[Fact]
	public void TickStatusAtThirtyAndFiveMinutes()
	{
		// Needs no form and no server, only the loaded catalogues.
		cGmManager M = new cTestManager();
		cGmIcons I = M.GmIcons;
		TimeSpan Tick = TimeSpan.FromHours(3);
		// The third slot receives the icon through the out parameter.
		object[] Args = { TimeSpan.FromMinutes(30), Tick, null };
		// Thirty minutes before a 3 hour tick is still idle; from 29 minutes on the status warns.
		Assert.Equal("Waiting ...", Call(M.GmStatus, "EncodeStatus", Args));
		Args[0] = TimeSpan.FromMinutes(29);
		Assert.Equal("Prepare ... 30 minutes left !", Call(M.GmStatus, "EncodeStatus", Args));
		Assert.Same(I.ClockPrepare, Args[2]);
		Args[0] = TimeSpan.FromMinutes(4);
		Assert.Equal("Attention ... 5 minutes left !", Call(M.GmStatus, "EncodeStatus", Args));
		// Four minutes after a tick, with nearly the full 3 hours left, trading is due.
		Args[0] = Tick - TimeSpan.FromMinutes(4);
		Assert.Equal("Trade now !", Call(M.GmStatus, "EncodeStatus", Args));
		Assert.Same(I.ClockTrade, Args[2]);
		// With a 1 hour offset a 3 hour tick comes at 23:00 and 02:00 GMT.
		Assert.Equal(TimeSpan.FromMinutes(30), Call(M.GmStatus, "EncodeTime", new TimeSpan(22, 30, 0), TimeSpan.FromHours(1), Tick));
		Assert.Equal(TimeSpan.FromMinutes(5), Call(M.GmStatus, "EncodeTime", new TimeSpan(1, 55, 0), TimeSpan.FromHours(1), Tick));
		// At 23:35 the 23:00 tick has passed, so the next one comes at 02:00, 2 h 25 min away.
		Assert.Equal(new TimeSpan(2, 25, 0), Call(M.GmStatus, "EncodeTime", new TimeSpan(23, 35, 0), TimeSpan.FromHours(1), Tick));
		// The string overload puts its prefix before the time, formatted as hh:mm:ss.
		Assert.Equal("B 00:05:00", Call(M.GmStatus, "EncodeTime", "B ", TimeSpan.FromMinutes(5)));
	}

	[Fact]
	public void EachSectionRemembersItsLastPage()
	{
		cGmManager M = Logon();
		string[][] Pages = {
			new[] { "/overview_buildings.php", "bOverview" }, new[] { "/messages.php?sort=all", "bMessage" },
			new[] { "/faction_relations.php", "bDiplomacy" }, new[] { "/statistics.php?display=alliances", "bStatistics" },
			new[] { "http://chat.pardus.at/chat_rpg.php", "bChat" } };
		// Each section is sent to a non-default page and left via Nav. Its button must then bring
		// that same page back.
		foreach (string[] Page in Pages)
		{
			// The chat page is absolute; the others are relative to the universe.
			string Url = Page[0].StartsWith("http") ? Page[0] : ORION + Page[0];
			M.GoMain(Page[0]);
			WaitMain(Url);
			F.bNav.PerformClick();
			WaitMain(ORION + "/main.php");
			((Button)typeof(fMain).GetField(Page[1]).GetValue(F)).PerformClick();
			WaitMain(Url);
		}
	}
}
