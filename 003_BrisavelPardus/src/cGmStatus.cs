/*
 * Keeps the form's status bar current. Display* methods set the message panel's icon, text and
 * URL, while DoClock refreshes the GMT clock and four countdown panels and restarts logon when it
 * was lost. DoHeadParsing reads unread counters from the head frame's message page into the Msg,
 * Trade and Mission panels. Show rebuilds the visible panel set from the View menu checks, and the
 * GoMain* methods open the links the parser last found.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using SHDocVw;
using mshtml;
using Brisavel.Pardus.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus {
	/// <summary>
	/// Gamizer Status.
	/// </summary>
	[DebuggerStepThrough()]
	public partial class cGmStatus {
		public readonly cGmManager Manager;
		string mLinkMission;
		string mLinkMsg;
		string mLinkTrade;
		/// <summary>
		/// Counts DoHeadParsing calls so the DOM walk runs only on every second one.
		/// </summary>
		int mParsingDelay;
		readonly TimeSpan CLOCK_5MINS;
		readonly TimeSpan CLOCK_30MINS;
		readonly TimeSpan CLOCK_BUILDING_OFFSET;
		readonly TimeSpan CLOCK_BUILDING_TICK;
		readonly TimeSpan CLOCK_EMATTER_OFFSET;
		readonly TimeSpan CLOCK_EMATTER_TICK;
		readonly TimeSpan CLOCK_PLANET_OFFSET;
		readonly TimeSpan CLOCK_PLANET_TICK;
		readonly TimeSpan CLOCK_STARBASE_OFFSET;
		readonly TimeSpan CLOCK_STARBASE_TICK;

		public void DisplayError(string Message) {
			Display(Manager.GmIcons.StatusError, Message, "");
		}

		public void DisplayError(string Message, string Url) {
			Display(Manager.GmIcons.StatusError, Message, Url);
		}

		public void DisplayMessage(string Message) {
			Display(Manager.GmIcons.StatusMessage, Message, "");
		}

		public void DisplayMessage(string Message, string Url) {
			Display(Manager.GmIcons.StatusMessage, Message, Url);
		}

		public void DisplayLoading(string Message, string Url) {
			Display(Manager.GmIcons.StatusLoading, Message, Url);
		}

		public void DisplayReady(string Message, string Url) {
			Display(Manager.GmIcons.StatusReady, Message, Url);
		}

		public void DoClock() {
			// Logon again if disconnected...
			if (!Manager.Logon) {
				Manager.Form.eTimer.Enabled= false;
				Manager.Login();
			}
			// DateTime...
			StatusBarPanel L;
			DateTime tDT= DateTime.Now.ToUniversalTime();
			// Time elapsed since midnight UTC, the base for every countdown.
			TimeSpan tDTDay= tDT.Subtract(new DateTime(tDT.Year, tDT.Month, tDT.Day));
			TimeSpan tB= EncodeTime(tDTDay, CLOCK_BUILDING_OFFSET, CLOCK_BUILDING_TICK);
			TimeSpan tE= EncodeTime(tDTDay, CLOCK_EMATTER_OFFSET, CLOCK_EMATTER_TICK);
			TimeSpan tP= EncodeTime(tDTDay, CLOCK_PLANET_OFFSET, CLOCK_PLANET_TICK);
			TimeSpan tS= EncodeTime(tDTDay, CLOCK_STARBASE_OFFSET, CLOCK_STARBASE_TICK);
			// Encode time catalog...
			L= Manager.Form.eClockGmt;
			L.Text= "GMT "+ tDT.ToString("HH:mm:ss");
			L.ToolTipText= "Local "+ DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			L= Manager.Form.eClockBuilding;
			L.Text= EncodeTime("B ", tB);
			Icon tIcon;
			L.ToolTipText= EncodeStatus(tB, CLOCK_BUILDING_TICK, out tIcon);
			L.Icon= tIcon;
			L= Manager.Form.eClockEmatter;
			L.Text= EncodeTime("E ", tE);
			L.ToolTipText= EncodeStatus(tE, CLOCK_EMATTER_TICK, out tIcon);
			L.Icon= tIcon;
			L= Manager.Form.eClockPlanet;
			L.Text= EncodeTime("P ", tP);
			L.ToolTipText= EncodeStatus(tP, CLOCK_PLANET_TICK, out tIcon);
			L.Icon= tIcon;
			L= Manager.Form.eClockStarbase;
			L.Text= EncodeTime("S ", tS);
			L.ToolTipText= EncodeStatus(tS, CLOCK_STARBASE_TICK, out tIcon);
			L.Icon= tIcon;
		}

		public void DoHeadParsing() {
			bool t= true;
			// Delayed full parsing (its parsing is consuming) ...
			mParsingDelay++;
			// The counter goes to 1 (return), then 2 (parse and reset to 0), so a full parse
			// happens on alternate calls.
			if (mParsingDelay< 2) return;
			mParsingDelay= 0;
			if (Manager.Form.eHead.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE) return;
			if (Manager.Form.eHead.LocationURL.IndexOf("/msgframe.php") < 0) return;
			StatusBarPanel L1, L2, L3;
			String L4;

			// MS html analysis ...
			HTMLDocument d= (HTMLDocument)Manager.Form.eHead.Document;
			// Fixed DOM path into the message frame: the first table, its third cell, the first
			// font, then the first bold element, whose anchors carry the counters.
			IHTMLElementCollection l1= d.getElementsByTagName ("table");
			HTMLTable e= (HTMLTable)l1.item(0, 0);
			IHTMLElementCollection l2= e.getElementsByTagName ("td");
			HTMLTableCell f= (HTMLTableCell)l2.item(2, 0);
			IHTMLElementCollection l3= f.getElementsByTagName ("font");
			HTMLFontElement g= (HTMLFontElement)l3.item(0, 0);
			IHTMLElementCollection l4;
			HTMLAnchorElement l5;
			IHTMLElementCollection l6= g.getElementsByTagName ("b");
			HTMLBlockElement l7= (HTMLBlockElement)l6.item(0, 0);

			// Exploitation ...
			L1= Manager.Form.eStatusMission;
			// Each flag starts as whether the panel showed text. The panels are then cleared, so
			// kinds with no link this time stay empty.
			bool tLinkMission= L1.Text != "";
			L1.Text= "";
			L2= Manager.Form.eStatusMsg;
			bool tLinkMsg= L2.Text != "";
			L2.Text= "";
			L3= Manager.Form.eStatusTrade;
			bool tLinkTrade= L3.Text != "";
			L3.Text= "";
			l4= l7.getElementsByTagName ("a");
			for (int i= 0; i < l4.length; i++) {
				l5= (HTMLAnchorElement)l4.item(i, 0);
				L4= l5.href;
				if (L4.IndexOf("/messages.php?sort=received")> 0) {
					L2.Text= "Msg"+ l5.innerText;
					// Flipping leaves the flag true only when visibility changed: empty before
					// with a link now, or text before with no link now. For example, a first
					// unread message turns false into true.
					tLinkMsg^= t;
					mLinkMsg= L4;
				}
				if (L4.IndexOf("/overview_tl_res.php")> 0) {
					L3.Text= "Trade"+ l5.innerText;
					tLinkTrade^= t;
					mLinkTrade= L4;
				}
				if (L4.IndexOf("/overview_missions_log.php")> 0) {
					L1.Text= "Mission"+ l5.innerText;
					tLinkMission^= t;
					mLinkMission= L4;
				}
			}
			// Show runs only when a panel appeared or vanished; changed counts just update the
			// text in place.
			if (tLinkMission | tLinkMsg | tLinkTrade)
				Show();
		}

		public void GoMainMission() {
			Manager.GoMain(mLinkMission);
		}

		public void GoMainMsg() {
			Manager.GoMain(mLinkMsg);
		}

		public void GoMainTrade() {
			Manager.GoMain(mLinkTrade);
		}

		public void Show() {
			// Panels are rebuilt in a fixed order: message and URL always, then each counter only
			// if checked and non-empty, then each checked clock.
			StatusBar.StatusBarPanelCollection e= Manager.Form.eStatus.Panels;
			e.Clear();
			e.Add(Manager.Form.eStatusMessage);
			e.Add(Manager.Form.eStatusUrl);
			if (Manager.Form.nVieStatusMsg.Checked)
				if (Manager.Form.eStatusMsg.Text != "")
					e.Add(Manager.Form.eStatusMsg);
			if (Manager.Form.nVieStatusTrade.Checked)
				if (Manager.Form.eStatusTrade.Text != "")
					e.Add(Manager.Form.eStatusTrade);
			if (Manager.Form.nVieStatusMission.Checked)
				if (Manager.Form.eStatusMission.Text != "")
					e.Add(Manager.Form.eStatusMission);
			if (Manager.Form.nVieClockGmt.Checked) e.Add(Manager.Form.eClockGmt);
			if (Manager.Form.nVieClockBuilding.Checked) e.Add(Manager.Form.eClockBuilding);
			if (Manager.Form.nVieClockPlanet.Checked) e.Add(Manager.Form.eClockPlanet);
			if (Manager.Form.nVieClockStarbase.Checked) e.Add(Manager.Form.eClockStarbase);
			if (Manager.Form.nVieClockEmatter.Checked) e.Add(Manager.Form.eClockEmatter);
		}

		void Display(Icon Icon, string Message, string Url) {
			StatusBarPanel L= Manager.Form.eStatusMessage;
			L.Icon= Icon;
			L.Text= Message;
			// An empty Url keeps the URL panel's previous text.
			if (Url != "") {
				L= Manager.Form.eStatusUrl;
				L.Text= Url;
			}
			// Pumps pending messages so the panels repaint while a long synchronous step is still
			// running.
			Application.DoEvents();
		}

		TimeSpan EncodeTime(TimeSpan Time, TimeSpan Offset, TimeSpan Tick) {
			// Returns the time left until the next tick. Example with a 6-hour tick and no offset:
			// 13:30 reduces to 1:30, and 6:00 minus 1:30 gives 4:30.
			TimeSpan L= Time.Add(Offset);
			// When the offset carries the sum past a day, one tick is removed before the loop
			// removes the rest.
			if (L.Days > 0)
				L= L.Subtract(Tick);
			while (L>= Tick)
				L= L.Subtract(Tick);
			L= Tick.Subtract(L);
			return L;
		}

		/// <summary>
		/// Formats as the prefix plus zero-padded hh:mm:ss, ignoring days. For example, 4:30:00
		/// with "B " gives "B 04:30:00".
		/// </summary>
		string EncodeTime(string Prefix, TimeSpan Time) {
			StringBuilder L= new StringBuilder(16);
			L.Append(Prefix);
			if (Time.Hours< 10) L.Append('0');
			L.Append(Time.Hours);
			L.Append(':');
			if (Time.Minutes< 10) L.Append('0');
			L.Append(Time.Minutes);
			L.Append(':');
			if (Time.Seconds< 10) L.Append('0');
			L.Append(Time.Seconds);
			return L.ToString();
		}

		string EncodeStatus(TimeSpan Current, TimeSpan Tick, out Icon Icon) {
			// Checks run in order and later ones win: under 30 minutes left is Prepare and under 5
			// is Attention. Within 5 minutes after a tick (remaining above Tick minus 5 minutes)
			// is Trade, which overrides both. For example, 5:57 left on a 6-hour tick shows Trade.
			Icon= Manager.GmIcons.ClockDefault;
			string L= "Waiting ...";
			if (Current< CLOCK_30MINS) {
				Icon= Manager.GmIcons.ClockPrepare;
				L= "Prepare ... 30 minutes left !";
			}
			if (Current< CLOCK_5MINS) {
				Icon= Manager.GmIcons.ClockAttention;
				L= "Attention ... 5 minutes left !";
			}
			if (Current> Tick.Subtract(CLOCK_5MINS)) {
				Icon= Manager.GmIcons.ClockTrade;
				L= "Trade now !";
			}
			return L;
		}
	}
}
