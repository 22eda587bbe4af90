/*
 * Hosts three embedded browser controls, a tools panel, a View menu and a status bar. Nearly every
 * event is forwarded to the shared cGmManager or its GmTools and GmStatus parts. Manager must be
 * assigned before the form loads, because fMain_Load uses it to fill the Program and Help menus,
 * list universes, show the status and log in; closing the form logs off. The browser handlers pass
 * each URL to the manager, and for navigation and new windows its return value decides whether to
 * cancel. Each tick of eTimer (1000 ms interval) updates the clocks and then parses the head pane.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brisavel.MX.Windows;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Gamizer main window: the game's main pane, its head (message frame) and chat panes, the
	/// tools bar and the status bar with the alerts and tick clocks.
	/// </summary>
	public class fMain : System.Windows.Forms.Form {
		/// <summary>
		/// Assigned by the creator before Load. No handler here checks it for null.
		/// </summary>
		public cGmManager Manager;
		private cApplication mApplication;
		public AxSHDocVw.AxWebBrowser eMain;
		public AxSHDocVw.AxWebBrowser eHead;
		public AxSHDocVw.AxWebBrowser eChat;
		public System.Windows.Forms.Timer eTimer;
		/// <summary>
		/// InitializeComponent adds only the message and URL panels to Panels. The alert and clock
		/// panels are constructed and configured but not added there.
		/// </summary>
		public System.Windows.Forms.StatusBar eStatus;
		public System.Windows.Forms.StatusBarPanel eStatusMessage;
		public System.Windows.Forms.StatusBarPanel eStatusUrl;
		public System.Windows.Forms.StatusBarPanel eStatusMsg;
		public System.Windows.Forms.StatusBarPanel eStatusTrade;
		public System.Windows.Forms.StatusBarPanel eStatusMission;
		public System.Windows.Forms.StatusBarPanel eClockGmt;
		public System.Windows.Forms.StatusBarPanel eClockBuilding;
		public System.Windows.Forms.StatusBarPanel eClockEmatter;
		public System.Windows.Forms.StatusBarPanel eClockPlanet;
		public System.Windows.Forms.StatusBarPanel eClockStarbase;
		public System.Windows.Forms.ComboBox eUniverse;
		public System.Windows.Forms.Panel pLeft;
		public System.Windows.Forms.Panel pTools;
		public System.Windows.Forms.Panel pMessenger;
		public System.Windows.Forms.Panel pChat;
		public System.Windows.Forms.Panel pHead;
		private System.Windows.Forms.MainMenu nMain;
		private System.Windows.Forms.MenuItem nPrg;
		private System.Windows.Forms.MenuItem nVie;
		private System.Windows.Forms.MenuItem nHlp;
		/// <summary>
		/// These four items start checked. Their handlers pass the negated state to GmTools and do
		/// not change Checked themselves.
		/// </summary>
		public System.Windows.Forms.MenuItem nVieToolsBar;
		public System.Windows.Forms.MenuItem nVieMessengerBar;
		public System.Windows.Forms.MenuItem nVieHeadWindow;
		public System.Windows.Forms.MenuItem nVieChatWindow;
		private System.Windows.Forms.MenuItem menuItem1;
		/// <summary>
		/// The status and clock items all share nVieStatus_Click, which flips Checked itself.
		/// </summary>
		public System.Windows.Forms.MenuItem nVieStatusMsg;
		public System.Windows.Forms.MenuItem nVieStatusTrade;
		public System.Windows.Forms.MenuItem nVieStatusMission;
		private System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem nVieClockGmt;
		public System.Windows.Forms.MenuItem nVieClockBuilding;
		public System.Windows.Forms.MenuItem nVieClockPlanet;
		public System.Windows.Forms.MenuItem nVieClockStarbase;
		public System.Windows.Forms.MenuItem nVieClockEmatter;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button bNav;
		public System.Windows.Forms.Button bOverview;
		public System.Windows.Forms.Button bMessage;
		public System.Windows.Forms.Button bDiplomacy;
		public System.Windows.Forms.Button bStatistics;
		public System.Windows.Forms.Button bNews;
		public System.Windows.Forms.Button bChat;
		public System.Windows.Forms.Button bForum;
		public System.Windows.Forms.Button bOptions;
		public System.Windows.Forms.Button bRefreshMain;
		public System.Windows.Forms.Button bRefreshHead;
		public System.Windows.Forms.Button bRefreshChat;
		private System.ComponentModel.IContainer components;

		public fMain() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mApplication= new cApplication(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.eMain = new AxSHDocVw.AxWebBrowser();
			this.eHead = new AxSHDocVw.AxWebBrowser();
			this.eChat = new AxSHDocVw.AxWebBrowser();
			this.eTimer = new System.Windows.Forms.Timer(this.components);
			this.eStatus = new System.Windows.Forms.StatusBar();
			this.eStatusMessage = new System.Windows.Forms.StatusBarPanel();
			this.eStatusUrl = new System.Windows.Forms.StatusBarPanel();
			this.eStatusMsg = new System.Windows.Forms.StatusBarPanel();
			this.eStatusTrade = new System.Windows.Forms.StatusBarPanel();
			this.eStatusMission = new System.Windows.Forms.StatusBarPanel();
			this.eClockGmt = new System.Windows.Forms.StatusBarPanel();
			this.eClockBuilding = new System.Windows.Forms.StatusBarPanel();
			this.eClockEmatter = new System.Windows.Forms.StatusBarPanel();
			this.eClockPlanet = new System.Windows.Forms.StatusBarPanel();
			this.eClockStarbase = new System.Windows.Forms.StatusBarPanel();
			this.eUniverse = new System.Windows.Forms.ComboBox();
			this.pLeft = new System.Windows.Forms.Panel();
			this.pTools = new System.Windows.Forms.Panel();
			this.pMessenger = new System.Windows.Forms.Panel();
			this.pChat = new System.Windows.Forms.Panel();
			this.pHead = new System.Windows.Forms.Panel();
			this.nMain = new System.Windows.Forms.MainMenu();
			this.nPrg = new System.Windows.Forms.MenuItem();
			this.nVie = new System.Windows.Forms.MenuItem();
			this.nHlp = new System.Windows.Forms.MenuItem();
			this.nVieToolsBar = new System.Windows.Forms.MenuItem();
			this.nVieMessengerBar = new System.Windows.Forms.MenuItem();
			this.nVieHeadWindow = new System.Windows.Forms.MenuItem();
			this.nVieChatWindow = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.nVieStatusMsg = new System.Windows.Forms.MenuItem();
			this.nVieStatusTrade = new System.Windows.Forms.MenuItem();
			this.nVieStatusMission = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.nVieClockGmt = new System.Windows.Forms.MenuItem();
			this.nVieClockBuilding = new System.Windows.Forms.MenuItem();
			this.nVieClockPlanet = new System.Windows.Forms.MenuItem();
			this.nVieClockStarbase = new System.Windows.Forms.MenuItem();
			this.nVieClockEmatter = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.bNav = new System.Windows.Forms.Button();
			this.bOverview = new System.Windows.Forms.Button();
			this.bMessage = new System.Windows.Forms.Button();
			this.bDiplomacy = new System.Windows.Forms.Button();
			this.bStatistics = new System.Windows.Forms.Button();
			this.bNews = new System.Windows.Forms.Button();
			this.bChat = new System.Windows.Forms.Button();
			this.bForum = new System.Windows.Forms.Button();
			this.bOptions = new System.Windows.Forms.Button();
			this.bRefreshMain = new System.Windows.Forms.Button();
			this.bRefreshHead = new System.Windows.Forms.Button();
			this.bRefreshChat = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.eStatusMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusUrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusMsg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusTrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusMission)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockGmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockBuilding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockEmatter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockPlanet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockStarbase)).BeginInit();
			this.pLeft.SuspendLayout();
			this.pTools.SuspendLayout();
			this.pMessenger.SuspendLayout();
			this.pChat.SuspendLayout();
			this.pHead.SuspendLayout();
			this.SuspendLayout();
			// 
			// eMain
			// 
			this.eMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eMain.Location = new System.Drawing.Point(324, 0);
			this.eMain.Name = "eMain";
			this.eMain.Size = new System.Drawing.Size(676, 678);
			this.eMain.TabIndex = 0;
			this.eMain.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.eMain_BeforeNavigate2);
			this.eMain.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.eMain_NavigateComplete2);
			this.eMain.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.eMain_DocumentComplete);
			this.eMain.NewWindow3 += new AxSHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(this.eMain_NewWindow3);
			// 
			// eHead
			// 
			this.eHead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eHead.Location = new System.Drawing.Point(0, 0);
			this.eHead.Name = "eHead";
			this.eHead.Size = new System.Drawing.Size(196, 40);
			this.eHead.TabIndex = 0;
			this.eHead.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.eHead_BeforeNavigate2);
			this.eHead.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.eHead_NavigateComplete2);
			// 
			// eChat
			// 
			this.eChat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eChat.Location = new System.Drawing.Point(0, 0);
			this.eChat.Name = "eChat";
			this.eChat.Size = new System.Drawing.Size(196, 638);
			this.eChat.TabIndex = 0;
			// 
			// eTimer
			// 
			this.eTimer.Interval = 1000;
			this.eTimer.Tick += new System.EventHandler(this.eTimer_Tick);
			// 
			// eStatus
			// 
			this.eStatus.Location = new System.Drawing.Point(0, 678);
			this.eStatus.Name = "eStatus";
			this.eStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
			this.eStatusMessage,
			this.eStatusUrl});
			this.eStatus.ShowPanels = true;
			this.eStatus.Size = new System.Drawing.Size(1000, 22);
			this.eStatus.TabIndex = 2;
			this.eStatus.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.eStatus_PanelClick);
			// 
			// eStatusMessage
			// 
			this.eStatusMessage.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.eStatusMessage.Width = 200;
			// 
			// eStatusUrl
			// 
			this.eStatusUrl.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.eStatusUrl.Width = 200;
			// 
			// eStatusMsg
			// 
			this.eStatusMsg.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eStatusMsg.ToolTipText = "New messages";
			this.eStatusMsg.Width = 60;
			// 
			// eStatusTrade
			// 
			this.eStatusTrade.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eStatusTrade.ToolTipText = "New trades";
			this.eStatusTrade.Width = 60;
			// 
			// eStatusMission
			// 
			this.eStatusMission.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eStatusMission.ToolTipText = "Missions";
			this.eStatusMission.Width = 60;
			// 
			// eClockGmt
			// 
			this.eClockGmt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eClockGmt.Width = 90;
			// 
			// eClockBuilding
			// 
			this.eClockBuilding.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eClockBuilding.Width = 90;
			// 
			// eClockEmatter
			// 
			this.eClockEmatter.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eClockEmatter.Width = 90;
			// 
			// eClockPlanet
			// 
			this.eClockPlanet.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eClockPlanet.Width = 90;
			// 
			// eClockStarbase
			// 
			this.eClockStarbase.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.eClockStarbase.Width = 90;
			// 
			// pLeft
			// 
			this.pLeft.Controls.Add(this.pMessenger);
			this.pLeft.Controls.Add(this.pTools);
			this.pLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pLeft.Location = new System.Drawing.Point(0, 0);
			this.pLeft.Name = "pLeft";
			this.pLeft.Size = new System.Drawing.Size(324, 678);
			this.pLeft.TabIndex = 1;
			// 
			// pTools
			// 
			this.pTools.Controls.Add(this.bRefreshChat);
			this.pTools.Controls.Add(this.bRefreshHead);
			this.pTools.Controls.Add(this.bRefreshMain);
			this.pTools.Controls.Add(this.bOptions);
			this.pTools.Controls.Add(this.bForum);
			this.pTools.Controls.Add(this.bChat);
			this.pTools.Controls.Add(this.bNews);
			this.pTools.Controls.Add(this.bStatistics);
			this.pTools.Controls.Add(this.bDiplomacy);
			this.pTools.Controls.Add(this.bMessage);
			this.pTools.Controls.Add(this.bOverview);
			this.pTools.Controls.Add(this.bNav);
			this.pTools.Controls.Add(this.eUniverse);
			this.pTools.Controls.Add(this.label1);
			this.pTools.Dock = System.Windows.Forms.DockStyle.Left;
			this.pTools.Location = new System.Drawing.Point(0, 0);
			this.pTools.Name = "pTools";
			this.pTools.Size = new System.Drawing.Size(125, 678);
			this.pTools.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Universe:";
			// 
			// eUniverse
			// 
			this.eUniverse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eUniverse.Location = new System.Drawing.Point(4, 26);
			this.eUniverse.Name = "eUniverse";
			this.eUniverse.Size = new System.Drawing.Size(116, 21);
			this.eUniverse.TabIndex = 1;
			this.eUniverse.SelectionChangeCommitted += new System.EventHandler(this.eUniverse_SelectionChangeCommitted);
			// 
			// bNav
			// 
			this.bNav.Location = new System.Drawing.Point(4, 60);
			this.bNav.Name = "bNav";
			this.bNav.Size = new System.Drawing.Size(116, 24);
			this.bNav.TabIndex = 2;
			this.bNav.Text = "Nav";
			this.bNav.Click += new System.EventHandler(this.bNav_Click);
			// 
			// bOverview
			// 
			this.bOverview.Location = new System.Drawing.Point(4, 88);
			this.bOverview.Name = "bOverview";
			this.bOverview.Size = new System.Drawing.Size(116, 24);
			this.bOverview.TabIndex = 3;
			this.bOverview.Text = "Overview";
			this.bOverview.Click += new System.EventHandler(this.bOverview_Click);
			// 
			// bMessage
			// 
			this.bMessage.Location = new System.Drawing.Point(4, 116);
			this.bMessage.Name = "bMessage";
			this.bMessage.Size = new System.Drawing.Size(116, 24);
			this.bMessage.TabIndex = 4;
			this.bMessage.Text = "Messages";
			this.bMessage.Click += new System.EventHandler(this.bMessage_Click);
			// 
			// bDiplomacy
			// 
			this.bDiplomacy.Location = new System.Drawing.Point(4, 144);
			this.bDiplomacy.Name = "bDiplomacy";
			this.bDiplomacy.Size = new System.Drawing.Size(116, 24);
			this.bDiplomacy.TabIndex = 5;
			this.bDiplomacy.Text = "Diplomacy";
			this.bDiplomacy.Click += new System.EventHandler(this.bDiplomacy_Click);
			// 
			// bStatistics
			// 
			this.bStatistics.Location = new System.Drawing.Point(4, 172);
			this.bStatistics.Name = "bStatistics";
			this.bStatistics.Size = new System.Drawing.Size(116, 24);
			this.bStatistics.TabIndex = 6;
			this.bStatistics.Text = "Statistics";
			this.bStatistics.Click += new System.EventHandler(this.bStatistics_Click);
			// 
			// bNews
			// 
			this.bNews.Location = new System.Drawing.Point(4, 200);
			this.bNews.Name = "bNews";
			this.bNews.Size = new System.Drawing.Size(116, 24);
			this.bNews.TabIndex = 7;
			this.bNews.Text = "News";
			this.bNews.Click += new System.EventHandler(this.bNews_Click);
			// 
			// bChat
			// 
			this.bChat.Location = new System.Drawing.Point(4, 228);
			this.bChat.Name = "bChat";
			this.bChat.Size = new System.Drawing.Size(116, 24);
			this.bChat.TabIndex = 8;
			this.bChat.Text = "Chat";
			this.bChat.Click += new System.EventHandler(this.bChat_Click);
			// 
			// bForum
			// 
			this.bForum.Location = new System.Drawing.Point(4, 256);
			this.bForum.Name = "bForum";
			this.bForum.Size = new System.Drawing.Size(116, 24);
			this.bForum.TabIndex = 9;
			this.bForum.Text = "Forum";
			this.bForum.Click += new System.EventHandler(this.bForum_Click);
			// 
			// bOptions
			// 
			this.bOptions.Location = new System.Drawing.Point(4, 284);
			this.bOptions.Name = "bOptions";
			this.bOptions.Size = new System.Drawing.Size(116, 24);
			this.bOptions.TabIndex = 10;
			this.bOptions.Text = "Options";
			this.bOptions.Click += new System.EventHandler(this.bOptions_Click);
			// 
			// bRefreshMain
			// 
			this.bRefreshMain.Location = new System.Drawing.Point(4, 324);
			this.bRefreshMain.Name = "bRefreshMain";
			this.bRefreshMain.Size = new System.Drawing.Size(116, 24);
			this.bRefreshMain.TabIndex = 11;
			this.bRefreshMain.Text = "Refresh main";
			this.bRefreshMain.Click += new System.EventHandler(this.bRefreshMain_Click);
			// 
			// bRefreshHead
			// 
			this.bRefreshHead.Location = new System.Drawing.Point(4, 352);
			this.bRefreshHead.Name = "bRefreshHead";
			this.bRefreshHead.Size = new System.Drawing.Size(116, 24);
			this.bRefreshHead.TabIndex = 12;
			this.bRefreshHead.Text = "Refresh head";
			this.bRefreshHead.Click += new System.EventHandler(this.bRefreshHead_Click);
			// 
			// bRefreshChat
			// 
			this.bRefreshChat.Location = new System.Drawing.Point(4, 380);
			this.bRefreshChat.Name = "bRefreshChat";
			this.bRefreshChat.Size = new System.Drawing.Size(116, 24);
			this.bRefreshChat.TabIndex = 13;
			this.bRefreshChat.Text = "Refresh chat";
			this.bRefreshChat.Click += new System.EventHandler(this.bRefreshChat_Click);
			// 
			// pMessenger
			// 
			this.pMessenger.Controls.Add(this.pChat);
			this.pMessenger.Controls.Add(this.pHead);
			this.pMessenger.Dock = System.Windows.Forms.DockStyle.Right;
			this.pMessenger.Location = new System.Drawing.Point(128, 0);
			this.pMessenger.Name = "pMessenger";
			this.pMessenger.Size = new System.Drawing.Size(196, 678);
			this.pMessenger.TabIndex = 2;
			// 
			// pHead
			// 
			this.pHead.Controls.Add(this.eHead);
			this.pHead.Dock = System.Windows.Forms.DockStyle.Top;
			this.pHead.Location = new System.Drawing.Point(0, 0);
			this.pHead.Name = "pHead";
			this.pHead.Size = new System.Drawing.Size(196, 40);
			this.pHead.TabIndex = 0;
			// 
			// pChat
			// 
			this.pChat.Controls.Add(this.eChat);
			this.pChat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pChat.Location = new System.Drawing.Point(0, 40);
			this.pChat.Name = "pChat";
			this.pChat.Size = new System.Drawing.Size(196, 638);
			this.pChat.TabIndex = 1;
			// 
			// nMain
			// 
			this.nMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.nPrg,
			this.nVie,
			this.nHlp});
			// 
			// nPrg
			// 
			this.nPrg.Index = 0;
			this.nPrg.Text = "Program";
			// 
			// nVie
			// 
			this.nVie.Index = 1;
			this.nVie.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.nVieToolsBar,
			this.nVieMessengerBar,
			this.nVieHeadWindow,
			this.nVieChatWindow,
			this.menuItem1,
			this.nVieStatusMsg,
			this.nVieStatusTrade,
			this.nVieStatusMission,
			this.menuItem2,
			this.nVieClockGmt,
			this.nVieClockBuilding,
			this.nVieClockPlanet,
			this.nVieClockStarbase,
			this.nVieClockEmatter});
			this.nVie.Text = "View";
			// 
			// nVieToolsBar
			// 
			this.nVieToolsBar.Checked = true;
			this.nVieToolsBar.Index = 0;
			this.nVieToolsBar.Text = "Tools bar";
			this.nVieToolsBar.Click += new System.EventHandler(this.nVieToolsBar_Click);
			// 
			// nVieMessengerBar
			// 
			this.nVieMessengerBar.Checked = true;
			this.nVieMessengerBar.Index = 1;
			this.nVieMessengerBar.Text = "Messenger bar";
			this.nVieMessengerBar.Click += new System.EventHandler(this.nVieMessengerBar_Click);
			// 
			// nVieHeadWindow
			// 
			this.nVieHeadWindow.Checked = true;
			this.nVieHeadWindow.Index = 2;
			this.nVieHeadWindow.Text = "Head window";
			this.nVieHeadWindow.Click += new System.EventHandler(this.nVieHeadWindow_Click);
			// 
			// nVieChatWindow
			// 
			this.nVieChatWindow.Checked = true;
			this.nVieChatWindow.Index = 3;
			this.nVieChatWindow.Text = "Chat window";
			this.nVieChatWindow.Click += new System.EventHandler(this.nVieChatWindow_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// nVieStatusMsg
			// 
			this.nVieStatusMsg.Checked = true;
			this.nVieStatusMsg.Index = 5;
			this.nVieStatusMsg.Text = "Status: messages";
			this.nVieStatusMsg.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nVieStatusTrade
			// 
			this.nVieStatusTrade.Checked = true;
			this.nVieStatusTrade.Index = 6;
			this.nVieStatusTrade.Text = "Status: trades";
			this.nVieStatusTrade.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nVieStatusMission
			// 
			this.nVieStatusMission.Checked = true;
			this.nVieStatusMission.Index = 7;
			this.nVieStatusMission.Text = "Status: missions";
			this.nVieStatusMission.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 8;
			this.menuItem2.Text = "-";
			// 
			// nVieClockGmt
			// 
			this.nVieClockGmt.Checked = true;
			this.nVieClockGmt.Index = 9;
			this.nVieClockGmt.Text = "Clock: GMT";
			this.nVieClockGmt.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nVieClockBuilding
			// 
			this.nVieClockBuilding.Checked = true;
			this.nVieClockBuilding.Index = 10;
			this.nVieClockBuilding.Text = "Clock: building tick";
			this.nVieClockBuilding.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nVieClockPlanet
			// 
			this.nVieClockPlanet.Checked = true;
			this.nVieClockPlanet.Index = 11;
			this.nVieClockPlanet.Text = "Clock: planet tick";
			this.nVieClockPlanet.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nVieClockStarbase
			// 
			this.nVieClockStarbase.Checked = true;
			this.nVieClockStarbase.Index = 12;
			this.nVieClockStarbase.Text = "Clock: starbase tick";
			this.nVieClockStarbase.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nVieClockEmatter
			// 
			this.nVieClockEmatter.Checked = true;
			this.nVieClockEmatter.Index = 13;
			this.nVieClockEmatter.Text = "Clock: E-matter tick";
			this.nVieClockEmatter.Click += new System.EventHandler(this.nVieStatus_Click);
			// 
			// nHlp
			// 
			this.nHlp.Index = 2;
			this.nHlp.Text = "Help";
			// 
			// fMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.eMain);
			this.Controls.Add(this.pLeft);
			this.Controls.Add(this.eStatus);
			this.Menu = this.nMain;
			this.Name = "fMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "fMain";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fMain_Closing);
			this.Load += new System.EventHandler(this.fMain_Load);
			this.Resize += new System.EventHandler(this.fMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.eStatusMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusUrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusMsg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusTrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eStatusMission)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockGmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockBuilding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockEmatter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockPlanet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eClockStarbase)).EndInit();
			this.pLeft.ResumeLayout(false);
			this.pTools.ResumeLayout(false);
			this.pMessenger.ResumeLayout(false);
			this.pChat.ResumeLayout(false);
			this.pHead.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void fMain_Load(object sender, System.EventArgs e) {
			// Order of setup: the menus, universe list and status panels are all in place before
			// Login is called.
			Manager.AddMenuPrg(nPrg);
			Manager.AddMenuHlp(nHlp);
			Manager.GmTools.DisplayUniverses();
			Manager.GmStatus.Show();
			Manager.Login();
		}

		private void fMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Runs on every close attempt. e.Cancel is never set here, so closing is not blocked.
			Manager.Logoff();
		}

		private void fMain_Resize(object sender, System.EventArgs e) {
			Manager.GmTools.DoLeftResize();
		}

		private void eMain_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e) {
			// A true result from the manager cancels navigation in the main pane.
			e.cancel= Manager.DoMainBeforeNavigate(e.uRL.ToString());
		}

		private void eMain_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e) {
			Manager.DoMainNavigateComplete(e.uRL.ToString());
		}

		private void eMain_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e) {
			Manager.DoMainDocumentComplete(e.uRL.ToString());
		}

		private void eMain_NewWindow3(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow3Event e) {
			// NewWindow3 supplies the target as bstrUrl; a true result suppresses the new window.
			e.cancel= Manager.DoMainNewWindow(e.bstrUrl);
		}

		private void eHead_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e) {
			// Works like the main pane's handler, but for the head pane.
			e.cancel= Manager.DoHeadBeforeNavigate(e.uRL.ToString());
		}

		private void eHead_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e) {
			Manager.DoHeadNavigateComplete(e.uRL.ToString());
		}

		private void eTimer_Tick(object sender, System.EventArgs e) {
			// The clock update runs first and head parsing second, on each tick.
			Manager.GmStatus.DoClock();
			Manager.GmStatus.DoHeadParsing();
		}

		private void eUniverse_SelectionChangeCommitted(object sender, System.EventArgs e) {
			Manager.GmTools.DoUniverseChange();
		}

		private void eStatus_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e) {
			// A click matches at most one of these panels. Clicks on any other panel do nothing.
			if (e.StatusBarPanel== eStatusMsg) Manager.GmStatus.GoMainMsg();
			if (e.StatusBarPanel== eStatusTrade) Manager.GmStatus.GoMainTrade();
			if (e.StatusBarPanel== eStatusMission) Manager.GmStatus.GoMainMission();
		}

		private void nVieToolsBar_Click(object sender, System.EventArgs e) {
			// Passes the wanted state, the opposite of the current check; for example, clicking
			// while checked asks to hide the tools bar.
			Manager.GmTools.ShowToolsBar(!nVieToolsBar.Checked);
		}

		private void nVieMessengerBar_Click(object sender, System.EventArgs e) {
			Manager.GmTools.ShowMessengerBar(!nVieMessengerBar.Checked);
		}

		private void nVieHeadWindow_Click(object sender, System.EventArgs e) {
			Manager.GmTools.ShowHeadFrame(!nVieHeadWindow.Checked);
		}

		private void nVieChatWindow_Click(object sender, System.EventArgs e) {
			Manager.GmTools.ShowChatFrame(!nVieChatWindow.Checked);
		}

		private void nVieStatus_Click(object sender, System.EventArgs e) {
			// The cast holds because only View menu items are wired to this handler.
			MenuItem L= (MenuItem)sender;
			L.Checked= !L.Checked;
			// Called after the flip, so Show sees the new state.
			Manager.GmStatus.Show();
		}

		private void bNav_Click(object sender, System.EventArgs e) {
			Manager.GoMainNav();
		}

		private void bOverview_Click(object sender, System.EventArgs e) {
			Manager.GoMainOverview();
		}

		private void bMessage_Click(object sender, System.EventArgs e) {
			Manager.GoMainMessage();
		}

		private void bDiplomacy_Click(object sender, System.EventArgs e) {
			Manager.GoMainDiplomacy();
		}

		private void bStatistics_Click(object sender, System.EventArgs e) {
			Manager.GoMainStatistics();
		}

		private void bNews_Click(object sender, System.EventArgs e) {
			Manager.GoMainNews();
		}

		private void bChat_Click(object sender, System.EventArgs e) {
			Manager.GoMainChat();
		}

		private void bForum_Click(object sender, System.EventArgs e) {
			Manager.GoMainForum();
		}

		private void bOptions_Click(object sender, System.EventArgs e) {
			Manager.GoMainOptions();
		}

		private void bRefreshMain_Click(object sender, System.EventArgs e) {
			Manager.RefreshMain();
		}

		private void bRefreshHead_Click(object sender, System.EventArgs e) {
			Manager.RefreshHead();
		}

		private void bRefreshChat_Click(object sender, System.EventArgs e) {
			Manager.RefreshChat();
		}
	}
}
