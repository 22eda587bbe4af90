/*
 * A modal-style dialog that lets the user view and edit the publishing settings stored in
 * Manager.SbConfig.Publishing. When the form loads, DisplayConfig copies each setting into a
 * checkbox or text box with a matching name. The Update button calls UpdateConfig, which copies
 * every control back into the settings, and then closes the form. The shown code writes settings
 * only from the Update button, so closing the dialog any other way leaves them as they were.
 * Manager has to be assigned before the form is shown, because both copy methods read through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Summary description for PublishConfig.
	/// </summary>
	public class fPublishConfig : System.Windows.Forms.Form {
		/// <summary>
		/// The sub-option checkboxes such as the ticks, stock and zero options sit at x=32,
		/// indented under their parent page checkbox. This code never enables or disables them
		/// based on the parent, so each one is stored on its own.
		/// </summary>
		private System.Windows.Forms.CheckBox eWsResourcesZero;
		private System.Windows.Forms.CheckBox eWsResourcesStock;
		private System.Windows.Forms.CheckBox eWsResourcesTicks;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox eWsMapOutside;
		private System.Windows.Forms.TextBox eWsMapInside;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.OpenFileDialog dOpenImages;
		private System.Windows.Forms.CheckBox eWsCustomersHall;
		/// <summary>
		/// The caller sets this after construction and before the form loads. DisplayConfig and
		/// UpdateConfig both dereference Manager.SbConfig.Publishing without a null check.
		/// </summary>
		public cSbManager Manager;
		/// <summary>
		/// Built in the constructor once InitializeComponent has finished, with this form passed
		/// in.
		/// </summary>
		private Brisavel.MX.Windows.cApplication mApplication;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button bUpdate;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.CheckBox eWsContact;
		private System.Windows.Forms.CheckBox eWsMap;
		private System.Windows.Forms.CheckBox eWsInfoCustomers;
		private System.Windows.Forms.CheckBox eWsOrders;
		private System.Windows.Forms.CheckBox eWsCalculator;
		private System.Windows.Forms.CheckBox eWsInfoTraders;
		private System.Windows.Forms.CheckBox eWsResources;
		private System.Windows.Forms.CheckBox eWsResourcesProduction;
		private System.Windows.Forms.CheckBox eWsResourcesUpkeep;
		private System.Windows.Forms.CheckBox eWsEquipmentSales;
		private System.Windows.Forms.CheckBox eWsEquipmentStock;
		private System.Windows.Forms.CheckBox eWsShipsSmall;
		private System.Windows.Forms.CheckBox eWsShipsMedium;
		private System.Windows.Forms.CheckBox eWsShipsLarge;
		private System.Windows.Forms.CheckBox eWsSpecials;
		private System.Windows.Forms.CheckBox eWsShields;
		private System.Windows.Forms.CheckBox eWsMissiles;
		private System.Windows.Forms.CheckBox eWsLasers;
		private System.Windows.Forms.CheckBox eWsDrives;
		private System.Windows.Forms.CheckBox eWsArmors;
		private System.Windows.Forms.CheckBox eWsShips;
		private System.Windows.Forms.CheckBox eWsVotes;
		private System.Windows.Forms.CheckBox eWsStockholders;
		private System.Windows.Forms.CheckBox eWsGuidelines;
		private System.Windows.Forms.CheckBox eWsAccountings;
		private System.Windows.Forms.CheckBox eWsNewsCustom;
		private System.Windows.Forms.TextBox eWsNewsHead;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		///<summary>
		///</summary>
		public fPublishConfig() {
			//
			// Required for Win Form Designer support
			//

			InitializeComponent();

			// Extended Manager initialization
			mApplication = new MX.Windows.cApplication(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are disposed only when disposing is true, that is, on an explicit
			// Dispose rather than finalization. The base class is called in both cases.
			if ( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fPublishConfig));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.eWsNewsHead = new System.Windows.Forms.TextBox();
			this.eWsNewsCustom = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.eWsContact = new System.Windows.Forms.CheckBox();
			this.eWsMap = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.eWsMapInside = new System.Windows.Forms.TextBox();
			this.eWsMapOutside = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.eWsCustomersHall = new System.Windows.Forms.CheckBox();
			this.eWsInfoCustomers = new System.Windows.Forms.CheckBox();
			this.eWsOrders = new System.Windows.Forms.CheckBox();
			this.eWsCalculator = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.eWsResourcesTicks = new System.Windows.Forms.CheckBox();
			this.eWsResourcesStock = new System.Windows.Forms.CheckBox();
			this.eWsInfoTraders = new System.Windows.Forms.CheckBox();
			this.eWsResources = new System.Windows.Forms.CheckBox();
			this.eWsResourcesZero = new System.Windows.Forms.CheckBox();
			this.eWsResourcesProduction = new System.Windows.Forms.CheckBox();
			this.eWsResourcesUpkeep = new System.Windows.Forms.CheckBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.eWsEquipmentSales = new System.Windows.Forms.CheckBox();
			this.eWsEquipmentStock = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.eWsSpecials = new System.Windows.Forms.CheckBox();
			this.eWsShields = new System.Windows.Forms.CheckBox();
			this.eWsMissiles = new System.Windows.Forms.CheckBox();
			this.eWsLasers = new System.Windows.Forms.CheckBox();
			this.eWsDrives = new System.Windows.Forms.CheckBox();
			this.eWsArmors = new System.Windows.Forms.CheckBox();
			this.eWsShips = new System.Windows.Forms.CheckBox();
			this.eWsShipsSmall = new System.Windows.Forms.CheckBox();
			this.eWsShipsMedium = new System.Windows.Forms.CheckBox();
			this.eWsShipsLarge = new System.Windows.Forms.CheckBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.eWsVotes = new System.Windows.Forms.CheckBox();
			this.eWsStockholders = new System.Windows.Forms.CheckBox();
			this.eWsGuidelines = new System.Windows.Forms.CheckBox();
			this.eWsAccountings = new System.Windows.Forms.CheckBox();
			this.bUpdate = new System.Windows.Forms.Button();
			this.dOpenImages = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(368, 392);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox8);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox7);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(360, 366);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.eWsNewsHead);
			this.groupBox8.Controls.Add(this.eWsNewsCustom);
			this.groupBox8.Location = new System.Drawing.Point(8, 144);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(344, 216);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Custom news header";
			// 
			// eWsNewsHead
			// 
			this.eWsNewsHead.Location = new System.Drawing.Point(8, 48);
			this.eWsNewsHead.Multiline = true;
			this.eWsNewsHead.Name = "eWsNewsHead";
			this.eWsNewsHead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.eWsNewsHead.Size = new System.Drawing.Size(328, 160);
			this.eWsNewsHead.TabIndex = 0;
			this.eWsNewsHead.Text = "";
			// 
			// eWsNewsCustom
			// 
			this.eWsNewsCustom.Location = new System.Drawing.Point(8, 24);
			this.eWsNewsCustom.Name = "eWsNewsCustom";
			this.eWsNewsCustom.Size = new System.Drawing.Size(232, 16);
			this.eWsNewsCustom.TabIndex = 0;
			this.eWsNewsCustom.Text = "Use custom news header for new page.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.eWsContact);
			this.groupBox1.Controls.Add(this.eWsMap);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Publish pages";
			// 
			// eWsContact
			// 
			this.eWsContact.Location = new System.Drawing.Point(176, 24);
			this.eWsContact.Name = "eWsContact";
			this.eWsContact.Size = new System.Drawing.Size(136, 16);
			this.eWsContact.TabIndex = 1;
			this.eWsContact.Text = "Contact link.";
			// 
			// eWsMap
			// 
			this.eWsMap.Location = new System.Drawing.Point(8, 24);
			this.eWsMap.Name = "eWsMap";
			this.eWsMap.Size = new System.Drawing.Size(136, 16);
			this.eWsMap.TabIndex = 0;
			this.eWsMap.Text = "Map page.";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label2);
			this.groupBox7.Controls.Add(this.label1);
			this.groupBox7.Controls.Add(this.eWsMapInside);
			this.groupBox7.Controls.Add(this.eWsMapOutside);
			this.groupBox7.Location = new System.Drawing.Point(8, 64);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(344, 72);
			this.groupBox7.TabIndex = 2;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Map images";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Inside:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Outside:";
			// 
			// eWsMapInside
			// 
			this.eWsMapInside.Location = new System.Drawing.Point(176, 40);
			this.eWsMapInside.Name = "eWsMapInside";
			this.eWsMapInside.Size = new System.Drawing.Size(160, 20);
			this.eWsMapInside.TabIndex = 1;
			this.eWsMapInside.Text = "";
			// 
			// eWsMapOutside
			// 
			this.eWsMapOutside.Location = new System.Drawing.Point(8, 40);
			this.eWsMapOutside.Name = "eWsMapOutside";
			this.eWsMapOutside.Size = new System.Drawing.Size(160, 20);
			this.eWsMapOutside.TabIndex = 0;
			this.eWsMapOutside.Text = "";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(360, 366);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Customer services";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.eWsCustomersHall);
			this.groupBox2.Controls.Add(this.eWsInfoCustomers);
			this.groupBox2.Controls.Add(this.eWsOrders);
			this.groupBox2.Controls.Add(this.eWsCalculator);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 120);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Publish pages";
			// 
			// eWsCustomersHall
			// 
			this.eWsCustomersHall.Location = new System.Drawing.Point(8, 72);
			this.eWsCustomersHall.Name = "eWsCustomersHall";
			this.eWsCustomersHall.Size = new System.Drawing.Size(152, 16);
			this.eWsCustomersHall.TabIndex = 4;
			this.eWsCustomersHall.Text = "Hall of Customers page.";
			// 
			// eWsInfoCustomers
			// 
			this.eWsInfoCustomers.Location = new System.Drawing.Point(8, 96);
			this.eWsInfoCustomers.Name = "eWsInfoCustomers";
			this.eWsInfoCustomers.Size = new System.Drawing.Size(136, 16);
			this.eWsInfoCustomers.TabIndex = 3;
			this.eWsInfoCustomers.Text = "Info page.";
			// 
			// eWsOrders
			// 
			this.eWsOrders.Location = new System.Drawing.Point(8, 48);
			this.eWsOrders.Name = "eWsOrders";
			this.eWsOrders.Size = new System.Drawing.Size(136, 16);
			this.eWsOrders.TabIndex = 2;
			this.eWsOrders.Text = "Order bookings page.";
			// 
			// eWsCalculator
			// 
			this.eWsCalculator.Location = new System.Drawing.Point(8, 24);
			this.eWsCalculator.Name = "eWsCalculator";
			this.eWsCalculator.Size = new System.Drawing.Size(136, 16);
			this.eWsCalculator.TabIndex = 1;
			this.eWsCalculator.Text = "Price calculator page.";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(360, 366);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Trader services";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.eWsResourcesTicks);
			this.groupBox3.Controls.Add(this.eWsResourcesStock);
			this.groupBox3.Controls.Add(this.eWsInfoTraders);
			this.groupBox3.Controls.Add(this.eWsResources);
			this.groupBox3.Controls.Add(this.eWsResourcesZero);
			this.groupBox3.Controls.Add(this.eWsResourcesProduction);
			this.groupBox3.Controls.Add(this.eWsResourcesUpkeep);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(344, 192);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Publish pages";
			// 
			// eWsResourcesTicks
			// 
			this.eWsResourcesTicks.Location = new System.Drawing.Point(32, 120);
			this.eWsResourcesTicks.Name = "eWsResourcesTicks";
			this.eWsResourcesTicks.Size = new System.Drawing.Size(152, 16);
			this.eWsResourcesTicks.TabIndex = 8;
			this.eWsResourcesTicks.Text = "Include ticks left.";
			// 
			// eWsResourcesStock
			// 
			this.eWsResourcesStock.Location = new System.Drawing.Point(32, 48);
			this.eWsResourcesStock.Name = "eWsResourcesStock";
			this.eWsResourcesStock.Size = new System.Drawing.Size(152, 16);
			this.eWsResourcesStock.TabIndex = 7;
			this.eWsResourcesStock.Text = "Include stock.";
			// 
			// eWsInfoTraders
			// 
			this.eWsInfoTraders.Location = new System.Drawing.Point(8, 168);
			this.eWsInfoTraders.Name = "eWsInfoTraders";
			this.eWsInfoTraders.Size = new System.Drawing.Size(136, 16);
			this.eWsInfoTraders.TabIndex = 3;
			this.eWsInfoTraders.Text = "Info page.";
			// 
			// eWsResources
			// 
			this.eWsResources.Location = new System.Drawing.Point(8, 24);
			this.eWsResources.Name = "eWsResources";
			this.eWsResources.Size = new System.Drawing.Size(136, 16);
			this.eWsResources.TabIndex = 2;
			this.eWsResources.Text = "Commodities page.";
			// 
			// eWsResourcesZero
			// 
			this.eWsResourcesZero.Location = new System.Drawing.Point(32, 144);
			this.eWsResourcesZero.Name = "eWsResourcesZero";
			this.eWsResourcesZero.Size = new System.Drawing.Size(152, 16);
			this.eWsResourcesZero.TabIndex = 6;
			this.eWsResourcesZero.Text = "Exclude buy/sell zero.";
			// 
			// eWsResourcesProduction
			// 
			this.eWsResourcesProduction.Location = new System.Drawing.Point(32, 96);
			this.eWsResourcesProduction.Name = "eWsResourcesProduction";
			this.eWsResourcesProduction.Size = new System.Drawing.Size(152, 16);
			this.eWsResourcesProduction.TabIndex = 4;
			this.eWsResourcesProduction.Text = "Include production.";
			// 
			// eWsResourcesUpkeep
			// 
			this.eWsResourcesUpkeep.Location = new System.Drawing.Point(32, 72);
			this.eWsResourcesUpkeep.Name = "eWsResourcesUpkeep";
			this.eWsResourcesUpkeep.Size = new System.Drawing.Size(152, 16);
			this.eWsResourcesUpkeep.TabIndex = 3;
			this.eWsResourcesUpkeep.Text = "Include upkeep.";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox6);
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(360, 366);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Inventory";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.eWsEquipmentSales);
			this.groupBox6.Controls.Add(this.eWsEquipmentStock);
			this.groupBox6.Location = new System.Drawing.Point(8, 288);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(344, 72);
			this.groupBox6.TabIndex = 4;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Options";
			// 
			// eWsEquipmentSales
			// 
			this.eWsEquipmentSales.Location = new System.Drawing.Point(8, 48);
			this.eWsEquipmentSales.Name = "eWsEquipmentSales";
			this.eWsEquipmentSales.Size = new System.Drawing.Size(136, 16);
			this.eWsEquipmentSales.TabIndex = 5;
			this.eWsEquipmentSales.Text = "Include sales values.";
			// 
			// eWsEquipmentStock
			// 
			this.eWsEquipmentStock.Location = new System.Drawing.Point(8, 24);
			this.eWsEquipmentStock.Name = "eWsEquipmentStock";
			this.eWsEquipmentStock.Size = new System.Drawing.Size(136, 16);
			this.eWsEquipmentStock.TabIndex = 4;
			this.eWsEquipmentStock.Text = "Include stock values.";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.eWsSpecials);
			this.groupBox4.Controls.Add(this.eWsShields);
			this.groupBox4.Controls.Add(this.eWsMissiles);
			this.groupBox4.Controls.Add(this.eWsLasers);
			this.groupBox4.Controls.Add(this.eWsDrives);
			this.groupBox4.Controls.Add(this.eWsArmors);
			this.groupBox4.Controls.Add(this.eWsShips);
			this.groupBox4.Controls.Add(this.eWsShipsSmall);
			this.groupBox4.Controls.Add(this.eWsShipsMedium);
			this.groupBox4.Controls.Add(this.eWsShipsLarge);
			this.groupBox4.Location = new System.Drawing.Point(8, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(344, 272);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Publish pages";
			// 
			// eWsSpecials
			// 
			this.eWsSpecials.Location = new System.Drawing.Point(8, 248);
			this.eWsSpecials.Name = "eWsSpecials";
			this.eWsSpecials.Size = new System.Drawing.Size(136, 16);
			this.eWsSpecials.TabIndex = 11;
			this.eWsSpecials.Text = "Special page.";
			// 
			// eWsShields
			// 
			this.eWsShields.Location = new System.Drawing.Point(8, 224);
			this.eWsShields.Name = "eWsShields";
			this.eWsShields.Size = new System.Drawing.Size(136, 16);
			this.eWsShields.TabIndex = 10;
			this.eWsShields.Text = "Shield page.";
			// 
			// eWsMissiles
			// 
			this.eWsMissiles.Location = new System.Drawing.Point(8, 200);
			this.eWsMissiles.Name = "eWsMissiles";
			this.eWsMissiles.Size = new System.Drawing.Size(136, 16);
			this.eWsMissiles.TabIndex = 9;
			this.eWsMissiles.Text = "Missile page.";
			// 
			// eWsLasers
			// 
			this.eWsLasers.Location = new System.Drawing.Point(8, 176);
			this.eWsLasers.Name = "eWsLasers";
			this.eWsLasers.Size = new System.Drawing.Size(136, 16);
			this.eWsLasers.TabIndex = 8;
			this.eWsLasers.Text = "Laser page.";
			// 
			// eWsDrives
			// 
			this.eWsDrives.Location = new System.Drawing.Point(8, 152);
			this.eWsDrives.Name = "eWsDrives";
			this.eWsDrives.Size = new System.Drawing.Size(136, 16);
			this.eWsDrives.TabIndex = 7;
			this.eWsDrives.Text = "Drive page.";
			// 
			// eWsArmors
			// 
			this.eWsArmors.Location = new System.Drawing.Point(8, 128);
			this.eWsArmors.Name = "eWsArmors";
			this.eWsArmors.Size = new System.Drawing.Size(136, 16);
			this.eWsArmors.TabIndex = 6;
			this.eWsArmors.Text = "Armor page.";
			// 
			// eWsShips
			// 
			this.eWsShips.Location = new System.Drawing.Point(8, 24);
			this.eWsShips.Name = "eWsShips";
			this.eWsShips.Size = new System.Drawing.Size(136, 16);
			this.eWsShips.TabIndex = 2;
			this.eWsShips.Text = "Ship page.";
			// 
			// eWsShipsSmall
			// 
			this.eWsShipsSmall.Location = new System.Drawing.Point(32, 48);
			this.eWsShipsSmall.Name = "eWsShipsSmall";
			this.eWsShipsSmall.Size = new System.Drawing.Size(136, 16);
			this.eWsShipsSmall.TabIndex = 3;
			this.eWsShipsSmall.Text = "Include small ships.";
			// 
			// eWsShipsMedium
			// 
			this.eWsShipsMedium.Location = new System.Drawing.Point(32, 72);
			this.eWsShipsMedium.Name = "eWsShipsMedium";
			this.eWsShipsMedium.Size = new System.Drawing.Size(136, 16);
			this.eWsShipsMedium.TabIndex = 4;
			this.eWsShipsMedium.Text = "Include medium ships.";
			// 
			// eWsShipsLarge
			// 
			this.eWsShipsLarge.Location = new System.Drawing.Point(32, 96);
			this.eWsShipsLarge.Name = "eWsShipsLarge";
			this.eWsShipsLarge.Size = new System.Drawing.Size(136, 16);
			this.eWsShipsLarge.TabIndex = 5;
			this.eWsShipsLarge.Text = "Include large ships.";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox5);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(360, 366);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Stockholders";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.eWsVotes);
			this.groupBox5.Controls.Add(this.eWsStockholders);
			this.groupBox5.Controls.Add(this.eWsGuidelines);
			this.groupBox5.Controls.Add(this.eWsAccountings);
			this.groupBox5.Location = new System.Drawing.Point(8, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(344, 120);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Publish pages";
			// 
			// eWsVotes
			// 
			this.eWsVotes.Location = new System.Drawing.Point(8, 96);
			this.eWsVotes.Name = "eWsVotes";
			this.eWsVotes.Size = new System.Drawing.Size(136, 16);
			this.eWsVotes.TabIndex = 3;
			this.eWsVotes.Text = "Votes page.";
			// 
			// eWsStockholders
			// 
			this.eWsStockholders.Location = new System.Drawing.Point(8, 72);
			this.eWsStockholders.Name = "eWsStockholders";
			this.eWsStockholders.Size = new System.Drawing.Size(136, 16);
			this.eWsStockholders.TabIndex = 2;
			this.eWsStockholders.Text = "Stockholders page.";
			// 
			// eWsGuidelines
			// 
			this.eWsGuidelines.Location = new System.Drawing.Point(8, 48);
			this.eWsGuidelines.Name = "eWsGuidelines";
			this.eWsGuidelines.Size = new System.Drawing.Size(136, 16);
			this.eWsGuidelines.TabIndex = 1;
			this.eWsGuidelines.Text = "Guidelines page.";
			// 
			// eWsAccountings
			// 
			this.eWsAccountings.Location = new System.Drawing.Point(8, 24);
			this.eWsAccountings.Name = "eWsAccountings";
			this.eWsAccountings.Size = new System.Drawing.Size(136, 16);
			this.eWsAccountings.TabIndex = 0;
			this.eWsAccountings.Text = "Accountings page.";
			// 
			// bUpdate
			// 
			this.bUpdate.Location = new System.Drawing.Point(288, 408);
			this.bUpdate.Name = "bUpdate";
			this.bUpdate.Size = new System.Drawing.Size(88, 24);
			this.bUpdate.TabIndex = 1;
			this.bUpdate.Text = "Update";
			this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
			// 
			// dOpenImages
			// 
			this.dOpenImages.DefaultExt = "*.png";
			this.dOpenImages.Filter = "Portable Network Picture file (*.PNG)|*.png|JPEG file (*.JPG)|*.jpg|Graphic Inte" +
				"rchange Format file (*.GIF)|*.gif|All supported image files (*.PNG|*.GIF|*.JPG)|" +
				"*.png;*.gif;*.jpg|All files (*.*)|*.*";
			// 
			// fPublishConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(386, 440);
			this.Controls.Add(this.bUpdate);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "fPublishConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "fPublishConfig";
			this.Load += new System.EventHandler(this.fPublishConfig_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// UpdateConfig runs first so the control values are captured while the form is still open.
		/// Close follows once the settings hold the new values.
		/// </summary>
		private void bUpdate_Click(object sender, System.EventArgs e) {
			UpdateConfig();
			Close();
		}

		/// <summary>
		/// Load fires before the form is first shown, so the controls show the current settings
		/// rather than their designer defaults.
		/// </summary>
		private void fPublishConfig_Load(object sender, System.EventArgs e) {
			DisplayConfig();
		}

		/// <summary>
		/// Copies settings into controls one by one. Every assignment here has a reverse in
		/// UpdateConfig, so a new setting needs a control in InitializeComponent plus a line in
		/// both methods.
		/// </summary>
		private void DisplayConfig() {
			cSbConfigPublishing mPubli = Manager.SbConfig.Publishing;

			// General
			eWsContact.Checked = mPubli.WsContact;
			eWsMap.Checked = mPubli.WsMap;
			// Map image names appear as plain text. Whatever the user types is stored unchanged,
			// with no check that the file exists.
			eWsMapInside.Text = mPubli.WsMapInside;
			eWsMapOutside.Text = mPubli.WsMapOutside;

			// Customers
			eWsInfoCustomers.Checked = mPubli.WsInfoCustomers;
			eWsOrders.Checked = mPubli.WsOrders;
			eWsCalculator.Checked = mPubli.WsCalculator;
			eWsCustomersHall.Checked = mPubli.WsCustomersHall;

			// Traders
			eWsInfoTraders.Checked = mPubli.WsInfoTraders;
			eWsResources.Checked = mPubli.WsResources; ;
			eWsResourcesProduction.Checked = mPubli.WsResourcesProduction;
			eWsResourcesUpkeep.Checked = mPubli.WsResourcesUpkeep;
			eWsResourcesZero.Checked = mPubli.WsResourcesZero;
			eWsResourcesStock.Checked = mPubli.WsResourcesStock;
			eWsResourcesTicks.Checked = mPubli.WsResourcesTicks;

			// Inventory
			eWsEquipmentSales.Checked = mPubli.WsEquipmentSold;
			// The sales checkbox on the line above pairs with WsEquipmentSold, not a property
			// named after the control, so searching by control name misses it.
			eWsEquipmentStock.Checked = mPubli.WsEquipmentStock;
			// The small, medium and large ship options are indented under the ship page checkbox
			// but are read independently of it.
			eWsShipsSmall.Checked = mPubli.WsShipsSmall;
			eWsShipsMedium.Checked = mPubli.WsShipsMedium;
			eWsShipsLarge.Checked = mPubli.WsShipsLarge;
			eWsSpecials.Checked = mPubli.WsSpecials;
			eWsShields.Checked = mPubli.WsShields;
			eWsMissiles.Checked = mPubli.WsMissiles;
			eWsLasers.Checked = mPubli.WsLasers;
			eWsDrives.Checked = mPubli.WsDrives;
			eWsArmors.Checked = mPubli.WsArmors;
			eWsShips.Checked = mPubli.WsShips;

			// Stockholders
			eWsVotes.Checked = mPubli.WsVotes;
			eWsStockholders.Checked = mPubli.WsStockholders;
			eWsGuidelines.Checked = mPubli.WsGuidelines;
			eWsAccountings.Checked = mPubli.WsAccountings;

			// The checkbox and the multiline text box are separate settings. The header text is
			// loaded and saved even when the checkbox is clear.
			eWsNewsCustom.Checked = mPubli.WsNewsCustom;
			// If WsNewsHead is null, assigning it to Text gives an empty box. A later Update then
			// stores "" instead of null.
			eWsNewsHead.Text = mPubli.WsNewsHead;
		}

		/// <summary>
		/// Writes every setting back without checking whether it changed. Even settings the user
		/// never touched are overwritten with the values DisplayConfig put into the controls.
		/// </summary>
		private void UpdateConfig() {
			cSbConfigPublishing mPubli = Manager.SbConfig.Publishing;

			// General
			mPubli.WsContact = eWsContact.Checked;
			mPubli.WsMap = eWsMap.Checked;
			// Empty map fields are saved as empty strings; nothing here blocks or substitutes a
			// blank name.
			mPubli.WsMapInside = eWsMapInside.Text;
			mPubli.WsMapOutside = eWsMapOutside.Text;

			// Customers
			mPubli.WsInfoCustomers = eWsInfoCustomers.Checked;
			mPubli.WsOrders = eWsOrders.Checked;
			mPubli.WsCalculator = eWsCalculator.Checked;
			mPubli.WsCustomersHall = eWsCustomersHall.Checked;

			// Traders
			mPubli.WsInfoTraders = eWsInfoTraders.Checked;
			mPubli.WsResources = eWsResources.Checked;
			mPubli.WsResourcesProduction = eWsResourcesProduction.Checked;
			mPubli.WsResourcesUpkeep = eWsResourcesUpkeep.Checked;
			mPubli.WsResourcesZero = eWsResourcesZero.Checked;
			mPubli.WsResourcesStock = eWsResourcesStock.Checked;
			mPubli.WsResourcesTicks = eWsResourcesTicks.Checked;

			// Inventory
			mPubli.WsEquipmentSold = eWsEquipmentSales.Checked;
			mPubli.WsEquipmentStock = eWsEquipmentStock.Checked;
			mPubli.WsShipsSmall = eWsShipsSmall.Checked;
			mPubli.WsShipsMedium = eWsShipsMedium.Checked;
			mPubli.WsShipsLarge = eWsShipsLarge.Checked;
			mPubli.WsSpecials = eWsSpecials.Checked;
			mPubli.WsShields = eWsShields.Checked;
			mPubli.WsMissiles = eWsMissiles.Checked;
			mPubli.WsLasers = eWsLasers.Checked;
			mPubli.WsDrives = eWsDrives.Checked;
			mPubli.WsArmors = eWsArmors.Checked;
			mPubli.WsShips = eWsShips.Checked;

			// Stockholders
			mPubli.WsVotes = eWsVotes.Checked;
			mPubli.WsStockholders = eWsStockholders.Checked;
			mPubli.WsGuidelines = eWsGuidelines.Checked;
			mPubli.WsAccountings = eWsAccountings.Checked;

			mPubli.WsNewsCustom = eWsNewsCustom.Checked;
			// The multiline box stores its line breaks as CRLF pairs. For example, typing two
			// lines "A" and "B" saves "A\r\nB".
			mPubli.WsNewsHead = eWsNewsHead.Text;
		}
	}
}
