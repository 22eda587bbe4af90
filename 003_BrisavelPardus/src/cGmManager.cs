/*
 * Drives three embedded browsers (main, head and chat) for the Pardus game. It logs on by filling
 * the login form, enters the selected universe, and remembers which sub-page of each section was
 * last shown so menu commands reopen it. Navigation events from the form arrive through the Do*
 * handlers, which advance the logon counter, reload the side frames after an account switch and
 * record default pages. Go* methods pass through EncodeUrl, so relative paths land on the current
 * universe's host, and report progress through GmStatus.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using SHDocVw;
using mshtml;
using Brisavel.Pardus.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus {
	/// <summary>
	/// Gamizer Manager.
	/// </summary>
	[DebuggerStepThrough()]
	public class cGmManager: cManager {
		#region Pardus Pages...
		const string PAGE_ACCOUNTSWITCH= "http://www.pardus.at/index.php?section=account_play&universe=";
		const string PAGE_FRAMESET= "/game.php";
		const string PAGE_LOGIN= "http://www.pardus.at/index.php?section=login";
		const string PAGE_HEAD= "/msgframe.php";
		const string PAGE_INDEX= "/index.php";
		const string PAGE_NAV= "/main.php";
		const string PAGE_OVERVIEW_SHIP= "/overview_ship.php";
		const string PAGE_OVERVIEW_BUILDINGS= "/overview_buildings.php";
		const string PAGE_OVERVIEW_LOGS= "/overview_tl_res.php";
		const string PAGE_OVERVIEW_STARBASE= "/overview_sb.php";
		const string PAGE_OVERVIEW_STATS= "/overview_stats.php";
		const string PAGE_OVERVIEW_ADVSKILLS= "/overview_advanced_skills.php";
		const string PAGE_OVERVIEW_JOBS= "/overview_jobs.php";
		const string PAGE_MSG_RECEIVED= "/messages.php?sort=received";
		const string PAGE_MSG_SEND= "/messages.php?sort=sent";
		const string PAGE_MSG_ALL= "/messages.php?sort=all";
		const string PAGE_NEWS= "/news.php";
		const string PAGE_DIPL_FF= "/diplomacy.php";
		const string PAGE_DIPL_RELATIONS= "/faction_relations.php";
		const string PAGE_DIPL_ALLIANCES= "/alliances.php";
		const string PAGE_DIPL_MYALLIANCE= "/myalliance.php";
		const string PAGE_DIPL_ACSLOGS= "/acs_log.php";
		const string PAGE_DIPL_MEMBERS= "/alliance_members.php";
		const string PAGE_STAT_ONLINE= "/statistics.php?display=onlinelist";
		const string PAGE_STAT_TOP20= "/statistics.php?display=stats";
		const string PAGE_STAT_FACTIONS= "/statistics.php?display=factions";
		const string PAGE_STAT_ALLIANCES= "/statistics.php?display=alliances";
		const string PAGE_STAT_PARDUS= "/statistics.php?display=parduscluster";
		const string PAGE_STAT_WARS= "/statistics.php?display=wars";
		const string PAGE_OPTIONS= "/options.php";
		const string PAGE_FORUM= "http://forum.pardus.at";
		const string PAGE_CHAT_GENERAL= "http://chat.pardus.at/chat.php";
		const string PAGE_CHAT_RPG= "http://chat.pardus.at/chat_rpg.php";
		const string PAGE_CHAT_TRADE= "http://chat.pardus.at/chat_trade.php";
		const string PAGE_CHAT_ALLY= "http://chat.pardus.at/chat_ally.php";
		#endregion

		public fMain Form;
		public readonly cGmIcons GmIcons;
		public readonly cGmStatus GmStatus;
		public readonly cGmTools GmTools;
		/// <summary>
		/// Logon state: 0 right after Login, then counts main-document loads while logging on, and
		/// -1 once logged on or after giving up.
		/// </summary>
		int mLogon;
		/// <summary>
		/// These hold the last shown page of each section. ResetPageDefaults sets them, DefaultPage
		/// updates them, and GoMainOverview and its siblings navigate to them.
		/// </summary>
		string mMainOverview;
		string mMainMessage;
		string mMainDiplomacy;
		string mMainStatistics;
		string mMainChat;
		/// <summary>
		/// Raised while an account switch or a frameset load is pending, so the next ordinary
		/// main-page load reloads the head and chat frames and re-enables the form.
		/// </summary>
		bool mSwitchAccount;

		public cGmManager() {
			GmIcons= new cGmIcons(this);
			GmStatus= new cGmStatus(this);
			GmTools= new cGmTools(this);
		}

		public bool DoHeadBeforeNavigate(string Url) {
			return Url.IndexOf(PAGE_HEAD)< 0&& Url.IndexOf("/bulletin_board_accept.php")< 0;
		}

		public void DoHeadNavigateComplete(string Url) {
			// The message frame loads beside the main page; only a page redirected into the head is reported.
			if (Url.IndexOf(PAGE_HEAD)< 0) GmStatus.DisplayReady("Done.", Url);
		}

		public bool DoMainBeforeNavigate(string Url) {
			return false;
		}

		public void DoMainDocumentComplete(string Url) {
			if (mLogon< 0) {
				// Once logged on, showing the received messages, the trade logs or the mission log
				// reloads the head frame so its unread counters catch up.
				if (Url.IndexOf(PAGE_MSG_RECEIVED)> 0) RefreshHead();
				if (Url.IndexOf(PAGE_OVERVIEW_LOGS)> 0) RefreshHead();
				if (Url.IndexOf("/overview_missions_log.php")> 0) RefreshHead();
			} else {
				// Logon page ...
				mLogon++;
				if (Url== PAGE_LOGIN) {
					if (mLogon> 2) {
						MessageBox.Show(Form, "Auto-Logon failed.");
						mLogon= -1;
						Form.Close();
					} else {
						// Exploitation des champs...
						HTMLDocument d= (HTMLDocument)Form.eMain.Document;
						IHTMLElementCollection l= d.getElementsByTagName("input");
						// Relies on the order of the login form's inputs: items 0 and 1 take mail
						// and password, and item 3 is clicked to submit.
						HTMLInputElement i= (HTMLInputElement)l.item(0, 0);
						i.value= cConfig.PardusAccountMail;
						i= (HTMLInputElement)l.item(1, 0);
						i.value= cConfig.PardusAccountPassword;
						i= (HTMLInputElement)l.item(3, 0);
						i.click();
					}
				} else {
					// Any other page means the logon got through. The clock timer, stopped by
					// DoClock before Login, runs again, and the selected universe is entered.
					mLogon= -1;
					Form.eTimer.Enabled= true;
					SwitchAccount();
				}
			}
		}

		public void DoMainNavigateComplete(string Url) {
			// After the frameset loads, the main frame is sent to the navigation page. The switch
			// flag is raised so the side frames reload on the next load.
			if (Url.IndexOf(PAGE_FRAMESET)>= 0) {
				// Auto load default pages...
				mSwitchAccount= true;
				GoMainNav();
			} else {
				if (mSwitchAccount) {
					// Reset left frames and default pages after switch account...
					GoHead(PAGE_HEAD);
					GoChat(mMainChat);
					mSwitchAccount= false;
					GmTools.DoSwitchAccountComplete();
				}
				// Each DefaultPage call matches by substring, so whichever page of a section was
				// just shown becomes that section's page for its Go* command. For example, loading
				// /overview_ship.php sets mMainOverview to it.
				GmStatus.DisplayReady("Done.", Url);
				DefaultPage(Url, PAGE_OVERVIEW_SHIP, ref mMainOverview);
				DefaultPage(Url, PAGE_OVERVIEW_BUILDINGS, ref mMainOverview);
				DefaultPage(Url, PAGE_OVERVIEW_LOGS, ref mMainOverview);
				DefaultPage(Url, PAGE_OVERVIEW_STARBASE, ref mMainOverview);
				DefaultPage(Url, PAGE_OVERVIEW_STATS, ref mMainOverview);
				DefaultPage(Url, PAGE_OVERVIEW_ADVSKILLS, ref mMainOverview);
				DefaultPage(Url, PAGE_OVERVIEW_JOBS, ref mMainOverview);
				DefaultPage(Url, PAGE_MSG_RECEIVED, ref mMainMessage);
				DefaultPage(Url, PAGE_MSG_SEND, ref mMainMessage);
				DefaultPage(Url, PAGE_MSG_ALL, ref mMainMessage);
				DefaultPage(Url, PAGE_DIPL_FF, ref mMainDiplomacy);
				DefaultPage(Url, PAGE_DIPL_RELATIONS, ref mMainDiplomacy);
				DefaultPage(Url, PAGE_DIPL_ALLIANCES, ref mMainDiplomacy);
				DefaultPage(Url, PAGE_DIPL_MYALLIANCE, ref mMainDiplomacy);
				DefaultPage(Url, PAGE_DIPL_ACSLOGS, ref mMainDiplomacy);
				DefaultPage(Url, PAGE_DIPL_MEMBERS, ref mMainDiplomacy);
				DefaultPage(Url, PAGE_STAT_ONLINE, ref mMainStatistics);
				DefaultPage(Url, PAGE_STAT_TOP20, ref mMainStatistics);
				DefaultPage(Url, PAGE_STAT_FACTIONS, ref mMainStatistics);
				DefaultPage(Url, PAGE_STAT_ALLIANCES, ref mMainStatistics);
				DefaultPage(Url, PAGE_STAT_PARDUS, ref mMainStatistics);
				DefaultPage(Url, PAGE_STAT_WARS, ref mMainStatistics);
				DefaultPage(Url, PAGE_CHAT_GENERAL, ref mMainChat);
				DefaultPage(Url, PAGE_CHAT_RPG, ref mMainChat);
				DefaultPage(Url, PAGE_CHAT_TRADE, ref mMainChat);
				DefaultPage(Url, PAGE_CHAT_ALLY, ref mMainChat);
			}
		}

		public bool DoMainNewWindow(string Url) {
			// Redirect bulletin_board_accept into Head frame...
			if (Url.IndexOf("/bulletin_board_accept.php")> 0) {
				// Both branches return true; the bulletin accept page is additionally loaded into
				// the head frame.
				GoHead(Url);
				return true;
			} else
				return true;
		}

		public void GoChat(string Url) {
			GmStatus.DisplayLoading("Loading ...", Url);
			Form.eChat.Navigate(EncodeUrl(Url));
		}

		public void GoHead(string Url) {
			GmStatus.DisplayLoading("Loading ...", Url);
			Form.eHead.Navigate(EncodeUrl(Url));
		}

		public void GoMain(string Url) {
			GmStatus.DisplayLoading("Loading ...", Url);
			Form.eMain.Navigate(EncodeUrl(Url));
		}

		public void GoMainChat() {
			GoMain(mMainChat);
		}

		public void GoMainDiplomacy() {
			GoMain(mMainDiplomacy);
		}

		public void GoMainForum() {
			GoMain(PAGE_FORUM);
		}

		public void GoMainMessage() {
			GoMain(mMainMessage);
		}

		public void GoMainNav() {
			GoMain(PAGE_NAV);
		}

		public void GoMainNews() {
			GoMain(PAGE_NEWS);
		}

		public void GoMainOptions() {
			GoMain(PAGE_OPTIONS);
		}

		public void GoMainOverview() {
			GoMain(mMainOverview);
		}

		public void GoMainStatistics() {
			GoMain(mMainStatistics);
		}

		public void Login() {
			GmStatus.DisplayLoading("Logon for '"+ cConfig.PardusAccountMail+ "' ...", PAGE_LOGIN);
			NavigateMain(PAGE_LOGIN);
			// mLogon is set only after the navigation is started; DoMainDocumentComplete counts
			// loads up from this 0.
			mLogon= 0;
		}

		public void Logoff() {
		}
		
		public bool Logon {
			get {
				return mLogon< 0;
			}
		}

		public void RefreshChat() {
			Form.eChat.Refresh2();
		}

		public void RefreshHead() {
			Form.eHead.Refresh2();
		}

		public void RefreshMain() {
			Form.eMain.Refresh2();
		}

		public void SwitchAccount() {
			// Ignored before logon; DoMainDocumentComplete calls it again once logon succeeds. The
			// form stays disabled until DoMainNavigateComplete sees the following page and calls
			// DoSwitchAccountComplete.
			if (mLogon< 0) {
				GmTools.DoBeforeSwitchAccount();
				// Uses Universe.Name as it stands, while EncodeUrl builds host names from the
				// lowercased UniverseName.
				GoMain(PAGE_ACCOUNTSWITCH+ GmTools.Universe.Name);
				mSwitchAccount= true;
				ResetPageDefaults();
			}
		}
		
		protected override fSplash Load(string Title, bool Splash, int ProgressMax, out int Progress) {
			// One extra progress step is reserved for the icons. The splash is closed here only
			// when the caller asked for no further steps.
			fSplash s= base.Load (Title, Splash, ProgressMax + 1, out Progress);
			if (Splash) s.Display("Loading icons", Progress++);
			GmIcons.Load();
			if (Splash&& (ProgressMax== 0)) s.Close();
			return s;
		}
		
		void DefaultPage(string Url, string Page, ref string Result) {
			// A substring test, so full URLs and query strings still match; a non-match leaves
			// Result unchanged.
			if (Url.IndexOf(Page)>= 0)
				Result= Page;
		}

		string EncodeUrl(string Url) {
			if (Url.Substring(0, 7)== "http://") return Url;
			else {
				StringBuilder L= new StringBuilder(256);
				L.Append("http://");
				L.Append(GmTools.UniverseName);
				L.Append(".pardus.at");
				L.Append(Url);
				return L.ToString();
			}
		}

		void NavigateChat(string Url) {
			Form.eChat.Navigate(Url);
		}

		void NavigateHead(string Url) {
			Form.eHead.Navigate(Url);
		}

		void NavigateMain(string Url) {
			Form.eMain.Navigate(Url);
		}

		void ResetPageDefaults() {
			// These section pages are used until the player shows another page of each section.
			mMainChat= PAGE_CHAT_GENERAL;
			mMainDiplomacy= PAGE_DIPL_FF;
			mMainMessage= PAGE_MSG_RECEIVED;
			mMainOverview= PAGE_OVERVIEW_STATS;
			mMainStatistics= PAGE_STAT_TOP20;
		}
	}
}
