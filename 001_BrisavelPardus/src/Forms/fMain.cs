/*
 * Main window that edits the data of the public Manager field on eight tab pages: accounting,
 * stockholders, resource prices, orders, inventory, announcements, construction and votings. The
 * form never assigns Manager, so the caller must set it before Load reads images, menus, tab
 * visibility and column layouts from it. Tab switches, removals and several dialogs end in
 * UpdateTab, which redraws only the selected page. The price, stockholder and voting panels keep
 * the selected ListViewItem in their update button's Tag, and Update writes the controls back into
 * the object held in that item's Tag. Closing stores column layouts and saves Manager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brisavel.MX.Windows;
namespace Brisavel.Pardus.Forms
{
    /// <summary>
    /// Zusammenfassung für fMain.
    /// </summary>
    public class fMain : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MenuItem nOrdMarkDiscount;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem nOrdMarkNotAccount;
        private System.Windows.Forms.MenuItem nOrdMarkAccount;
        /// <summary>
        /// Source of every list, price and setting shown here. This public field is never assigned
        /// inside the form, so the owner must set it before the form loads; fMain_Load and nearly
        /// every handler dereference it.
        /// </summary>
        public cSbManager Manager;
        private Brisavel.MX.Windows.cApplication mApplication;
        /// <summary>
        /// One order dialog shared by bOrdNew_Click and eOrdList_DoubleClick. It is created on
        /// first use and then reused, with Order and Manager reassigned before every ShowDialog so
        /// the previous order is never edited by mistake.
        /// </summary>
        private fOrderDetails mFormOrdDetails;
        /// <summary>
        /// True only while eInvList_SelectedIndexChanged fills the side boxes, so that
        /// eInvAmount_TextChanged ignores those programmatic text changes instead of writing the
        /// shown count back into the inventory and recolouring the row.
        /// </summary>
        private bool mInvNoChange;
        private System.Windows.Forms.TabPage pCon;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        /// <summary>
        /// Holds only the pages that are switched on. fMain_Load clears the eight pages the
        /// designer added, Display and DisplayTab put back those whose preference is set, and
        /// UpdateTab compares SelectedTab with the page fields to choose what to redraw.
        /// </summary>
        private System.Windows.Forms.TabControl eTabs;
        private System.Windows.Forms.ListView eConList;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.TabPage pPri;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ListView ePriList;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        /// <summary>
        /// Its Tag holds the ePriList row last selected, set by ePriList_SelectedIndexChanged and
        /// read by bPriUpdate_Click to find the resource to change.
        /// </summary>
        private System.Windows.Forms.Button bPriUpdate;
        private System.Windows.Forms.TextBox ePriSellSb;
        private System.Windows.Forms.TextBox ePriBuySb;
        private System.Windows.Forms.TextBox ePriSellAlly;
        private System.Windows.Forms.TextBox ePriBuyAlly;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.TextBox ePriTotal;
        private System.Windows.Forms.TextBox ePriTax;
        private System.Windows.Forms.TextBox ePriSell;
        private System.Windows.Forms.TextBox ePriBuy;
        private System.Windows.Forms.TabPage pOrd;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.Button bOrdNew;
        private System.Windows.Forms.Button bOrdRemove;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ListView eOrdList;
        /// <summary>
        /// Passed together with eOrdHideDividend to every SbOrders.Display call, and checked in
        /// bOrdNew_Click before a new order gets its row.
        /// </summary>
        private System.Windows.Forms.CheckBox eOrdHideSold;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button bOrdReport;
        private System.Windows.Forms.TabPage pSto;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.Button bStoNew;
        private System.Windows.Forms.CheckBox eStoCeo;
        /// <summary>
        /// Its Tag holds the eStoList row last selected, set in eStoList_SelectedIndexChanged;
        /// bStoUpdate_Click edits the stockholder stored in that row's Tag.
        /// </summary>
        private System.Windows.Forms.Button bStoUpdate;
        private System.Windows.Forms.TextBox eStoName;
        private System.Windows.Forms.TextBox eStoShares;
        private System.Windows.Forms.ListView eStoList;
        private System.Windows.Forms.Button bStoRemove;
        /// <summary>
        /// Shared by both classic CSV imports; after a ShowDialog that is not cancelled, its
        /// FileName is the path handed to the Import call.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dOpenFileCsv;
        private System.Windows.Forms.MainMenu nMain;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem nGenConfig;
        private System.Windows.Forms.MenuItem nGenPrices;
        private System.Windows.Forms.MenuItem nGenModules;
        /// <summary>
        /// First of sixteen queue boxes, eConModule0 to eConModule15, each tied by its
        /// SelectedIndexChanged handler to the SbModules slot with the same number. They sit in
        /// four columns of four, numbered top to bottom and then left to right, so eConModule5 is
        /// second in the second column. All start disabled; SbModules.Display refills all sixteen
        /// in one call.
        /// </summary>
        private System.Windows.Forms.ComboBox eConModule12;
        private System.Windows.Forms.ComboBox eConModule15;
        private System.Windows.Forms.ComboBox eConModule14;
        private System.Windows.Forms.ComboBox eConModule13;
        private System.Windows.Forms.ComboBox eConModule8;
        private System.Windows.Forms.ComboBox eConModule11;
        private System.Windows.Forms.ComboBox eConModule10;
        private System.Windows.Forms.ComboBox eConModule9;
        private System.Windows.Forms.ComboBox eConModule4;
        private System.Windows.Forms.ComboBox eConModule7;
        private System.Windows.Forms.ComboBox eConModule6;
        private System.Windows.Forms.ComboBox eConModule5;
        private System.Windows.Forms.ComboBox eConModule0;
        private System.Windows.Forms.ComboBox eConModule3;
        private System.Windows.Forms.ComboBox eConModule2;
        private System.Windows.Forms.ComboBox eConModule1;
        private System.Windows.Forms.ListView eConCosts;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.TabPage pInv;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView eInvList;
        private System.Windows.Forms.TextBox eInvAmount;
        private System.Windows.Forms.TextBox eInvName;
        private System.Windows.Forms.MenuItem nRepBusiness;
        private System.Windows.Forms.TabPage pAcc;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader51;
        private System.Windows.Forms.Button bAccNew;
        private System.Windows.Forms.Button bAccRemove;
        private System.Windows.Forms.Button bAccReport;
        private System.Windows.Forms.ListView eAccList;
        private System.Windows.Forms.MenuItem nOrdMarkDividend;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        private System.Windows.Forms.ColumnHeader columnHeader52;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox eStoSumShares;
        private System.Windows.Forms.TextBox eStoSumValue;
        private System.Windows.Forms.TextBox eStoSumVotes;
        private System.Windows.Forms.CheckBox eOrdHideDividend;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.ColumnHeader columnHeader58;
        private System.Windows.Forms.ColumnHeader columnHeader59;
        private System.Windows.Forms.ColumnHeader columnHeader60;
        private System.Windows.Forms.ColumnHeader columnHeader61;
        private System.Windows.Forms.ColumnHeader columnHeader62;
        private System.Windows.Forms.TabPage pAnn;
        private System.Windows.Forms.ColumnHeader columnHeader84;
        private System.Windows.Forms.ColumnHeader columnHeader85;
        private System.Windows.Forms.ColumnHeader columnHeader86;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button bAnnUpdate;
        private System.Windows.Forms.Button bAnnRemove;
        private System.Windows.Forms.Button bAnnNew;
        private System.Windows.Forms.ListView eAnnList;
        private System.Windows.Forms.TextBox eAnnTitle;
        private System.Windows.Forms.TextBox eAnnText;
        private System.Windows.Forms.DateTimePicker eAnnDate;
        private System.Windows.Forms.TabPage pVot;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.ColumnHeader columnHeader64;
        private System.Windows.Forms.ColumnHeader columnHeader65;
        private System.Windows.Forms.ColumnHeader columnHeader66;
        private System.Windows.Forms.ColumnHeader columnHeader67;
        private System.Windows.Forms.ColumnHeader columnHeader68;
        /// <summary>
        /// Category filter for eAnnList. UpdateTab fills it on the first visit to the page, its
        /// choice sets the category of new announcements, its SelectedIndex gates the level boxes,
        /// and its SelectedIndexChanged is wired to eAnnCategory_SelectedIndexChanged, which
        /// redraws the page.
        /// </summary>
        private System.Windows.Forms.ComboBox eAnnFilter;
        /// <summary>
        /// Category of the selected announcement, filled in eAnnList_SelectedIndexChanged and read
        /// by bAnnUpdate_Click; it has no change handler of its own.
        /// </summary>
        private System.Windows.Forms.ComboBox eAnnCategory;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.MenuItem nHlp;
        private System.Windows.Forms.MenuItem nPrg;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem nVieTabAcc;
        private System.Windows.Forms.MenuItem nVieTabSto;
        private System.Windows.Forms.MenuItem nVieTabOrd;
        private System.Windows.Forms.MenuItem nVieTabRes;
        private System.Windows.Forms.MenuItem nVieTabInv;
        private System.Windows.Forms.MenuItem nVieTabCon;
        private System.Windows.Forms.MenuItem nVieTabAnn;
        private System.Windows.Forms.MenuItem nVieTabVot;
        private System.Windows.Forms.ListView eVotList;
        private System.Windows.Forms.CheckBox eConHideNonConstructable;
        private MenuItem menuItem4;
        private MenuItem nImpClassicOrders;
        private MenuItem nImpClassicStockholders;
        private MenuItem menuItem5;
        private MenuItem menuItem7;
        private MenuItem nExpComplete;
        private MenuItem nImpComplete;
        private Button bOrdClone;
        private MenuItem menuItem6;
        private MenuItem nRepOptions;
        /// <summary>
        /// Edited directly and written back by bStoAllianceUpdate_Click; SbStockholders.Display
        /// also receives it on every stockholder redraw.
        /// </summary>
        private TextBox eStoAllianceFund;
        private GroupBox groupBox9;
        private Button bStoAllianceUpdate;
        private MenuItem menuItem9;
        private MenuItem nGenSync;
        private ColumnHeader columnHeader69;
        private ColumnHeader columnHeader70;
        private ColumnHeader columnHeader71;
        private ColumnHeader columnHeader72;
        private ColumnHeader columnHeader73;
        /// <summary>
        /// Resource list beside eInvList on the inventory page; it has no event handlers, it is
        /// refilled by UpdateTab and its columns go through PushColumns and PopColumns like the
        /// other lists.
        /// </summary>
        private ListView eInvRes;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader75;
        private MenuItem menuItem10;
        private MenuItem nVieReset;
        private ColumnHeader columnHeader16;
        private TextBox eAnnMajor;
        private TextBox eAnnMinor;
        private Label label6;
        private ColumnHeader columnHeader74;
        private GroupBox groupBox10;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Button bVotNew;
        private Button bVotRemove;
        private Button bVotUpdate;
        private TextBox eVotTopic;
        private TextBox eVotYes;
        private TextBox eVotNo;
        private TextBox eVotAbstain;
        private TextBox eVotDetails;
        private DateTimePicker eVotStarted;
        private DateTimePicker eVotFinished;
        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose passes
        /// over it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The layouts suspended at the end of this constructor are resumed by the loop at the
        /// start of fMain_Load, so the pages lay out only once the form has reached Load; the loop
        /// covers all eight pages because the designer put every one of them into eTabs.
        /// </summary>
        public fMain()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            this.mApplication = new cApplication(this);

            // Mono scales the form to its font before Load and lays the tab pages out halfway,
            // which moves their right-anchored controls out of sight; the pages' layout waits
            // until fMain_Load.
            foreach (TabPage lPage in this.eTabs.TabPages) lPage.SuspendLayout();
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call; when disposing is
            // false, control goes straight to the base class.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the selected accounting entry in a modal fAccountingDetails dialog and redraws the
        /// page afterwards, whatever the dialog returned. eAccList has MultiSelect off, so item 0
        /// is the only possible selection.
        /// </summary>
        private void eAccList_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.eAccList.SelectedItems.Count > 0)
            {
                // The selected accounting
                Brisavel.Pardus.Data.cSbAccounting lAccounting = (Brisavel.Pardus.Data.cSbAccounting)this.eAccList.SelectedItems[0].Tag;

                // Create dialogue to update accounting entry
                fAccountingDetails lDialogue = new fAccountingDetails();
                // Set accounting
                lDialogue.Accounting = lAccounting;
                // Show dialogue
                lDialogue.ShowDialog(this);

                this.UpdateTab();
            }
        }

        /// <summary>
        /// The dialog receives the list control as well as Manager. After it closes, UpdateTab
        /// redraws the accounting list from Manager whatever the dialog did with the list.
        /// </summary>
        private void bAccNew_Click(object sender, System.EventArgs e)
        {
            // Create dialogue
            fGeneralAccounting lDialogue = new fGeneralAccounting();
            // Set list
            lDialogue.List = this.eAccList;
            // Set manager
            lDialogue.Manager = this.Manager;
            // Show dialog/wizard
            lDialogue.ShowDialog(this);

            this.UpdateTab();
        }

        private void bAccReport_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Only the data is removed from SbAccountings here; the row goes when UpdateTab rebuilds
        /// the Accounting page, which is the selected page because this button lives on it.
        /// </summary>
        private void bAccRemove_Click(object sender, System.EventArgs e)
        {
            if (this.eAccList.SelectedItems.Count > 0)
            {
                // The selected accounting
                Brisavel.Pardus.Data.cSbAccounting lAccounting = (Brisavel.Pardus.Data.cSbAccounting)this.eAccList.SelectedItems[0].Tag;

                // Remove from accounting manager
                this.Manager.SbAccountings.Remove(lAccounting);

                this.UpdateTab();
            }
        }

        /// <summary>
        /// Creates an announcement in the category picked in eAnnFilter, registers it with
        /// SbAnnouncements, gives it a row of its own, and then lets UpdateTab redraw the page. The
        /// category cast unboxes the cNamedObject's Object straight to byte, so that object must be
        /// a boxed byte and not, for example, a boxed int.
        /// </summary>
        private void bAnnNew_Click(object sender, System.EventArgs e)
        {
            // Create a new announcement
            Brisavel.Pardus.Data.cSbAnnouncement lAnnounce = new Brisavel.Pardus.Data.cSbAnnouncement(this.Manager);
            // Set category
            lAnnounce.Category = (byte)((Brisavel.Pardus.cNamedObject)this.eAnnFilter.SelectedItem).Object;
            // Add
            this.Manager.SbAnnouncements.Add(lAnnounce);
            // Add to list
            lAnnounce.Display(this.eAnnList.Items.Add(""));
            // Update
            this.UpdateTab();
        }

        /// <summary>
        /// Removes the selected announcement from SbAnnouncements only; the list itself is rebuilt
        /// by UpdateTab just below.
        /// </summary>
        private void bAnnRemove_Click(object sender, System.EventArgs e)
        {
            if (this.eAnnList.SelectedItems.Count > 0)
            {
                // Remove the selected announcement from the manager
                this.Manager.SbAnnouncements.Remove((Brisavel.Pardus.Data.cSbAnnouncement)this.eAnnList.SelectedItems[0].Tag);

                this.UpdateTab();
            }
        }

        /// <summary>
        /// Copies the edit panel into the announcement held in the selected row's Tag and redraws
        /// only that row, without a full UpdateTab. The major and minor level boxes are read even
        /// when eAnnList_SelectedIndexChanged left them disabled, so their shown values are written
        /// back as they are.
        /// </summary>
        private void bAnnUpdate_Click(object sender, System.EventArgs e)
        {
            if (this.eAnnList.SelectedItems.Count > 0)
            {
                // The selected list item containing the announcement and its
                // stored information
                ListViewItem lListItem = this.eAnnList.SelectedItems[0];
                // The instance of the announcement
                Brisavel.Pardus.Data.cSbAnnouncement lAnnounce = (Brisavel.Pardus.Data.cSbAnnouncement)lListItem.Tag;
                // Update announcement instance
                lAnnounce.Category = (byte)((Brisavel.Pardus.cNamedObject)this.eAnnCategory.SelectedItem).Object;
                lAnnounce.Date = this.eAnnDate.Value;
                // Levels go through the shared price parser and an unchecked cast to byte, which
                // keeps only the low 8 bits: a parsed value of 300 is stored as 44.
                lAnnounce.Major = (byte)Brisavel.Pardus.cManager.ConvertFromPrice(this.eAnnMajor.Text);
                lAnnounce.Minor = (byte)Brisavel.Pardus.cManager.ConvertFromPrice(this.eAnnMinor.Text);
                lAnnounce.Title = this.eAnnTitle.Text;
                lAnnounce.Text = this.eAnnText.Text;
                // Update list item
                lAnnounce.Display(lListItem);
            }
        }

        /// <summary>
        /// Copies every selected order with Clone and appends each copy as a new row built by the
        /// copy's own Display. The loop re-reads SelectedItems.Count on each pass; the new rows are
        /// added unselected, so the count stays the same while it runs.
        /// </summary>
        private void bOrdClone_Click(object sender, System.EventArgs e)
        {
            // For each selected item
            for (int i = 0; i < this.eOrdList.SelectedItems.Count; i++)
            {
                // List item
                ListViewItem lListItem = this.eOrdList.SelectedItems[i];
                // Order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)lListItem.Tag;

                // Set order
                lOrder = lOrder.Clone();
                // Create list item
                lListItem = new ListViewItem();
                // Update list item
                lOrder.Display(lListItem);
                // Add to list
                this.eOrdList.Items.Add(lListItem);
            }
        }

        /// <summary>
        /// A fresh order goes to the shared details dialog. After the dialog closes, the order is
        /// added to SbOrders unless it has no equipment, and listed unless it is hidden: status 4
        /// is the value hidden together with the "Hide sold" box, so such an order is not listed
        /// while that box is checked.
        /// </summary>
        private void bOrdNew_Click(object sender, System.EventArgs e)
        {
            // List item
            ListViewItem lListItem;
            // Order
            Brisavel.Pardus.Data.cSbOrder lOrder = new Brisavel.Pardus.Data.cSbOrder(this.Manager);

            // If order details form has not been created
            if (this.mFormOrdDetails == null)
                // Create order details form
                this.mFormOrdDetails = new fOrderDetails();
            // Set order
            this.mFormOrdDetails.Order = lOrder;
            // Set manager
            this.mFormOrdDetails.Manager = this.Manager;
            // Show
            this.mFormOrdDetails.ShowDialog(this);

            // Is it an internal changed
            if (this.mFormOrdDetails.Order.Equipment.Default)
                return;

            // Add to order statistics
            this.Manager.SbOrders.Add(lOrder);

            // Does the order need to be displayed
            if (this.mFormOrdDetails.Order.Status == Data.cSbOrder.STATUS_SOLD && this.eOrdHideSold.Checked)
                return;

            // Create the list item with the properties of the order
            lListItem = new ListViewItem();
            // The row is appended with Items.Add instead of redrawing the whole list, so a new
            // order always lands at the end, whatever sort eOrdList_ColumnClick last applied.
            this.mFormOrdDetails.Order.Display(lListItem);
            // Add it to list
            this.eOrdList.Items.Add(lListItem);
        }

        /// <summary>
        /// Deletes every selected order from SbOrders together with its row. The loop always takes
        /// SelectedItems[0]: removing the row also takes it out of the selection, so the count
        /// drops by one each pass until it reaches zero, and no selected row is passed over.
        /// </summary>
        private void bOrdRemove_Click(object sender, System.EventArgs e)
        {
            while (this.eOrdList.SelectedItems.Count > 0)
            {
                // List item
                ListViewItem lListItem = this.eOrdList.SelectedItems[0];
                // Order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)lListItem.Tag;

                // Remove order from database
                this.Manager.SbOrders.Delete(lOrder);
                // Remove list item
                lListItem.Remove();
            }
        }

        /// <summary>
        /// Needs at least one selected order. The report dialog receives the whole list control and
        /// Manager, not a list of the chosen orders.
        /// </summary>
        private void bOrdReport_Click(object sender, System.EventArgs e)
        {
            // If a list item is not even selected
            if (this.eOrdList.SelectedItems.Count < 1)
                return;

            // Create report dialog
            fOrderReport lDialog = new fOrderReport();
            // Set order manager
            lDialog.Manager = this.Manager;
            // Set list
            lDialog.List = this.eOrdList;
            // Show dialog
            lDialog.ShowDialog(this);
        }

        /// <summary>
        /// Saves the four editable prices of the resource whose row was last selected, found
        /// through bPriUpdate.Tag rather than the current selection. The income summary is
        /// recomputed after the prices are stored because DisplayPriFwe reads PriceBuySb and
        /// PriceSellSb; then the resource's row is redrawn and SbEquipments.Flush runs.
        /// </summary>
        private void bPriUpdate_Click(object sender, System.EventArgs e)
        {
            if (this.ePriList.SelectedItems.Count > 0)
            {
                // Selected list item
                ListViewItem lListItem = (ListViewItem)this.bPriUpdate.Tag;
                // Resource
                Brisavel.Pardus.Data.cResource lResource = (Brisavel.Pardus.Data.cResource)lListItem.Tag;
                // Saved resource
                Brisavel.Pardus.Data.cSbResource lSbResource = this.Manager.SbResources[lResource];
                // Update the buy/sel prices
                lSbResource.PriceBuyAlly = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.ePriBuyAlly.Text);
                // Like PriceBuyAlly above, each parsed price is cast to ushort unchecked and keeps
                // only the low 16 bits, so a parsed 70000 is stored as 4464.
                lSbResource.PriceSellAlly = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.ePriSellAlly.Text);
                lSbResource.PriceBuySb = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.ePriBuySb.Text);
                lSbResource.PriceSellSb = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.ePriSellSb.Text);

                // Update FWE
                this.DisplayPriFwe();

                // Update resource
                this.Manager.SbResources.Display(lListItem, lResource);
                // Update constructions
                this.Manager.SbEquipments.Flush();
            }
        }

        /// <summary>
        /// Stores the parsed fund and writes it back formatted, so the box shows the value that was
        /// actually kept rather than the text that was typed.
        /// </summary>
        private void bStoAllianceUpdate_Click(object sender, System.EventArgs e)
        {
            // Update the alliance fund
            this.Manager.SbStockholders.AllianceFund = cManager.ConvertFromPrice(this.eStoAllianceFund.Text);
            // Display
            this.eStoAllianceFund.Text = cManager.ConvertToPrice(this.Manager.SbStockholders.AllianceFund);
        }

        /// <summary>
        /// Adds a stockholder and redraws the list, the three summary boxes and the fund box in one
        /// call.
        /// </summary>
        private void bStoNew_Click(object sender, System.EventArgs e)
        {
            // Add a new stockholder
            this.Manager.SbStockholders.Add();
            // Display
            this.Manager.SbStockholders.Display(this.eStoList, this.eStoSumShares, this.eStoSumValue, this.eStoSumVotes, this.eStoAllianceFund);
        }

        /// <summary>
        /// eStoList is single-select, so this loop runs once at most. Only the data is removed; the
        /// rows stay until UpdateTab rebuilds the page below.
        /// </summary>
        private void bStoRemove_Click(object sender, System.EventArgs e)
        {
            // For each selected shareholder
            for (int i = 0; i < this.eStoList.SelectedItems.Count; i++)
            {
                // The selected stockholder
                Brisavel.Pardus.Data.cSbStockholder lStockholder = (Brisavel.Pardus.Data.cSbStockholder)this.eStoList.SelectedItems[i].Tag;
                // Remove from stockholder manager
                this.Manager.SbStockholders.Remove(lStockholder);
            }

            this.UpdateTab();
        }

        /// <summary>
        /// Writes the shareholder panel into the stockholder of the row remembered in
        /// bStoUpdate.Tag, then DisplayUpdate refreshes the list and the sums. Unlike the price and
        /// vote fields, the shares are checked with ushort.TryParse rather than the shared price
        /// parser.
        /// </summary>
        private void bStoUpdate_Click(object sender, System.EventArgs e)
        {
            if (this.eStoList.SelectedItems.Count > 0)
            {
                // The selected list item containing the stockholder and its
                // stored information
                ListViewItem lListItem = (ListViewItem)this.bStoUpdate.Tag;
                // The instance of the stockholder
                Brisavel.Pardus.Data.cSbStockholder lStockholder = (Brisavel.Pardus.Data.cSbStockholder)lListItem.Tag;
                // The shares are checked first: empty or non-numeric text, a negative value or one
                // above 65535 changes nothing of the stockholder.
                ushort lShares;
                if (!ushort.TryParse(this.eStoShares.Text, out lShares))
                {
                    MessageBox.Show(this, "The shares must be a whole number from 0 to 65535.", this.Text);
                    return;
                }
                // Update stockholder instance
                lStockholder.Ceo = this.eStoCeo.Checked;
                lStockholder.Name = this.eStoName.Text;
                lStockholder.Shares = lShares;
                // Update list item
                this.Manager.SbStockholders.DisplayUpdate(this.eStoList, this.eStoSumShares, this.eStoSumValue, this.eStoSumVotes);
            }
        }

        /// <summary>
        /// Adds a voting and rebuilds the whole voting list from SbVotings.
        /// </summary>
        private void bVotNew_Click(object sender, System.EventArgs e)
        {
            // Add new
            this.Manager.SbVotings.Add();
            // Display
            this.Manager.SbVotings.Display(this.eVotList);
        }

        /// <summary>
        /// Writes the voting panel into the voting held by the row remembered in bVotUpdate.Tag and
        /// redraws only that row.
        /// </summary>
        private void bVotUpdate_Click(object sender, System.EventArgs e)
        {
            if (this.eVotList.SelectedItems.Count > 0)
            {
                // Selected list item
                ListViewItem lListItem = (ListViewItem)this.bVotUpdate.Tag;
                // Instance
                Brisavel.Pardus.Data.cSbVoting lVoting = (Brisavel.Pardus.Data.cSbVoting)lListItem.Tag;

                // Updated voting instance
                lVoting.Started = this.eVotStarted.Value;
                // The picker cannot be left empty, so its MinDate stands for no finish date:
                // choosing MinDate stores cSbOrder.DATE_NONE. This reverses the clamp in
                // eVotList_SelectedIndexChanged.
                lVoting.Finished = this.eVotFinished.Value == this.eVotFinished.MinDate ? Brisavel.Pardus.Data.cSbOrder.DATE_NONE : this.eVotFinished.Value;
                lVoting.Topic = this.eVotTopic.Text;
                // Yes, No and Abstain counts use the price parser and an unchecked ushort cast, so
                // the same 16-bit wrap as the prices applies.
                lVoting.Yes = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.eVotYes.Text);
                lVoting.No = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.eVotNo.Text);
                lVoting.Abstain = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.eVotAbstain.Text);
                lVoting.Details = this.eVotDetails.Text;
                // Update display
                lVoting.Display(lListItem);
            }
        }

        /// <summary>
        /// Wired to eAnnFilter, not eAnnCategory: choosing another filter category redraws the
        /// Announcements page through UpdateTab.
        /// </summary>
        private void eAnnCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateTab();
        }

        /// <summary>
        /// Fills the edit panel from the selected announcement and enables it only while a row is
        /// selected. The level boxes are disabled first and re-enabled only for a selection made
        /// while the filter is past its first entry, so at filter index 0 the level cannot be
        /// edited.
        /// </summary>
        private void eAnnList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.eAnnMajor.Enabled = false;
            this.eAnnMinor.Enabled = false;

            bool lSelected = this.eAnnList.SelectedItems.Count > 0;

            if (lSelected)
            {
                // Get announcement
                Brisavel.Pardus.Data.cSbAnnouncement lAnnounce = (Brisavel.Pardus.Data.cSbAnnouncement)this.eAnnList.SelectedItems[0].Tag;

                // Update controls
                Brisavel.Pardus.Data.cSbAnnouncement.Display(this.eAnnCategory, lAnnounce.Category);
                // The date is put into the picker as stored; a value outside the picker's MinDate
                // to MaxDate range makes the Value setter throw ArgumentOutOfRangeException.
                this.eAnnDate.Value = lAnnounce.Date;
                this.eAnnMajor.Text = lAnnounce.Major.ToString();
                this.eAnnMinor.Text = lAnnounce.Minor.ToString();
                this.eAnnTitle.Text = lAnnounce.Title;
                this.eAnnText.Text = lAnnounce.Text;

                this.eAnnMajor.Enabled = this.eAnnFilter.SelectedIndex > 0;
                this.eAnnMinor.Enabled = this.eAnnFilter.SelectedIndex > 0;
            }

            // With no row selected the fields keep their last text and are only disabled.
            this.eAnnCategory.Enabled = lSelected;
            this.eAnnDate.Enabled = lSelected;
            this.eAnnTitle.Enabled = lSelected;
            this.eAnnText.Enabled = lSelected;

            this.bAnnUpdate.Enabled = lSelected;
            this.bAnnRemove.Enabled = lSelected;
        }

        /// <summary>
        /// Redraws only the construction list with the new filter; the module boxes and the cost
        /// list are left untouched.
        /// </summary>
        private void eConHideNonConstructable_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Manager.SbEquipments.Display(this.eConList, this.eConHideNonConstructable.Checked);
        }

        /// <summary>
        /// Opens the selected equipment in fConstructionDetails. Only when the dialog reports
        /// Modify does UpdateTab redraw the Construction page, which also refills the sixteen
        /// module boxes.
        /// </summary>
        private void eConList_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.eConList.SelectedItems.Count > 0)
            {
                // Selected equipment
                Brisavel.Pardus.Data.cSbEquipment lEquipment = (Brisavel.Pardus.Data.cSbEquipment)this.eConList.SelectedItems[0].Tag;

                // Create dialogue
                fConstructionDetails lDialogue = new fConstructionDetails();
                // Set equipment
                lDialogue.Equipment = lEquipment;
                lDialogue.Manager = this.Manager;
                // Show dialogue
                lDialogue.ShowDialog(this);

                // Is there a need to refresh the list view
                if (lDialogue.Modify)
                    this.UpdateTab();
            }
        }

        /// <summary>
        /// Each module handler sets SbModules[N].Construction to the equipment inside the chosen
        /// cNamedObject and recomputes eConCosts. SelectedIndexChanged also fires when code changes
        /// the selection, so a refill through SbModules.Display that selects an item runs these
        /// handlers too.
        /// </summary>
        private void eConModule0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule0.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[0].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 1, the second box of the first column.
        /// </summary>
        private void eConModule1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule1.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[1].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 2, the third box of the first column.
        /// </summary>
        private void eConModule2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule2.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[2].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 3, the bottom box of the first column.
        /// </summary>
        private void eConModule3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule3.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[3].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 4, the top box of the second column.
        /// </summary>
        private void eConModule4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule4.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[4].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 5, the second box of the second column.
        /// </summary>
        private void eConModule5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule5.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[5].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 6, the third box of the second column.
        /// </summary>
        private void eConModule6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule6.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[6].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 7, the bottom box of the second column.
        /// </summary>
        private void eConModule7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule7.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[7].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 8, the top box of the third column.
        /// </summary>
        private void eConModule8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule8.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[8].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 9, the second box of the third column.
        /// </summary>
        private void eConModule9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule9.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[9].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 10, the third box of the third column.
        /// </summary>
        private void eConModule10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule10.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[10].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 11, the bottom box of the third column.
        /// </summary>
        private void eConModule11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule11.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[11].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 12, the top box of the fourth column.
        /// </summary>
        private void eConModule12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule12.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[12].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 13, the second box of the fourth column.
        /// </summary>
        private void eConModule13_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule13.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[13].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 14, the third box of the fourth column.
        /// </summary>
        private void eConModule14_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule14.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[14].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Module slot 15, the bottom box of the fourth column.
        /// </summary>
        private void eConModule15_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set constructions for module
            Brisavel.Pardus.Data.cEquipment lEquipment = (Brisavel.Pardus.Data.cEquipment)((cNamedObject)this.eConModule15.SelectedItem).Object;

            // Set module construction
            this.Manager.SbModules[15].Construction = lEquipment;
            // Update costs
            this.Manager.SbModules.DisplayCosts(this.eConCosts);
        }

        /// <summary>
        /// Shows the selected equipment's name and count in the side boxes, or clears them when
        /// nothing is selected. The text is written while mInvNoChange is set, and the finally
        /// block clears the flag even if a cast throws, so later typing is still saved.
        /// </summary>
        private void eInvList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set change flag
            this.mInvNoChange = true;
            try
            {
                // If any items are selected
                if (this.eInvList.SelectedItems.Count > 0)
                {
                    Brisavel.Pardus.Data.cSbEquipment lEquipment = (Brisavel.Pardus.Data.cSbEquipment)this.eInvList.SelectedItems[0].Tag;

                    // Show
                    this.eInvName.Text = lEquipment.Equipment.ToString();
                    // The count is shown with the price formatter, and eInvAmount_TextChanged
                    // reads it back with ConvertFromPrice, so both directions use the same format.
                    this.eInvAmount.Text = cManager.ConvertToPrice(lEquipment.Iventory);

                }
                else
                {
                    this.eInvName.Text = "";
                    this.eInvAmount.Text = "";
                }
            }
            finally
            {
                // Reset change flag
                this.mInvNoChange = false;
            }

            // Enabling the boxes does not change their text, so no TextChanged write-back happens
            // here after the flag is cleared.
            this.eInvName.Enabled = this.eInvList.SelectedItems.Count > 0;
            this.eInvAmount.Enabled = this.eInvList.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Every keystroke in the amount box changes the inventory at once; this page has no Update
        /// button. The parsed count is stored first, then the row is recoloured and its Amount
        /// column is rewritten from the stored value, so the column shows the parsed,
        /// ushort-truncated figure and not the raw text.
        /// </summary>
        private void eInvAmount_TextChanged(object sender, System.EventArgs e)
        {
            // If changes are redundant, return
            if (this.mInvNoChange)
                return;

            // If any items are selected
            if (this.eInvList.SelectedItems.Count > 0)
            {
                // The selected list item
                System.Windows.Forms.ListViewItem lListItem = this.eInvList.SelectedItems[0];
                // The associated equipment
                Brisavel.Pardus.Data.cSbEquipment lEquipment = (Brisavel.Pardus.Data.cSbEquipment)lListItem.Tag;

                // Update iventory
                lEquipment.Iventory = (ushort)Brisavel.Pardus.cManager.ConvertFromPrice(this.eInvAmount.Text);

                // Update color
                switch (lEquipment.Iventory)
                {
                    // Colour follows the stored count: 0 is red, 1 or 2 blue, 3 and above green;
                    // typing 2 turns the row blue, typing 5 green.
                    case 0:
                        lListItem.ForeColor = Color.Red;
                        break;
                    case 1:
                        lListItem.ForeColor = Color.Blue;
                        break;
                    case 2:
                        lListItem.ForeColor = Color.Blue;
                        break;
                    default:
                        lListItem.ForeColor = Color.Green;
                        break;
                }

                // Update amount number
                this.eInvList.SelectedItems[0].SubItems[1].Text = Brisavel.Pardus.cManager.ConvertToPrice(lEquipment.Iventory);
            }
        }

        /// <summary>
        /// Return moves the selection one row down, which refills the boxes through
        /// eInvList_SelectedIndexChanged, and then puts the focus back into the amount box so
        /// counts can be typed row after row. eInvList is single-select, so selecting the next row
        /// drops the current one; on the last row the selection stays.
        /// </summary>
        private void eInvAmount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && this.eInvList.SelectedItems.Count > 0)
            {
                // Index
                int lIndex = this.eInvList.SelectedIndices[0] + 1;
                if (lIndex < this.eInvList.Items.Count)
                    this.eInvList.Items[lIndex].Selected = true;

                // Focus back to side control
                this.eInvAmount.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the order list with both hide flags and recomputes the construction costs too,
        /// under a wait cursor that the finally block always restores.
        /// </summary>
        private void eOrdHideSold_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
                this.Manager.SbModules.DisplayCosts(this.eConCosts);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The same rebuild as eOrdHideSold_CheckedChanged, triggered by the other filter box.
        /// </summary>
        private void eOrdHideDividend_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
                this.Manager.SbModules.DisplayCosts(this.eConCosts);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sorts SbOrders by the clicked column and then rebuilds the list from it. e.Column is the
        /// index in the column order set in InitializeComponent: 0 Ship/Equipment, 1 Ordered, 2
        /// Finished, 3 Sold, 4 Player, 5 Status. Clicks on Price, Discount or Comment (6 to 8)
        /// match no case, so the list is only rebuilt in its current order.
        /// </summary>
        private void eOrdList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Determine the sort order
            switch (e.Column)
            {
                case 0:
                    this.Manager.SbOrders.Sort(Data.cSbOrders.SORT_EQUIPMENT);
                    break;

                case 1:
                    this.Manager.SbOrders.Sort(Data.cSbOrders.SORT_ORDERED);
                    break;

                case 2:
                    this.Manager.SbOrders.Sort(Data.cSbOrders.SORT_FINISHED);
                    break;

                case 3:
                    this.Manager.SbOrders.Sort(Data.cSbOrders.SORT_SOLD);
                    break;

                case 4:
                    this.Manager.SbOrders.Sort(Data.cSbOrders.SORT_PILOTNAME);
                    break;

                case 5:
                    this.Manager.SbOrders.Sort(Data.cSbOrders.SORT_STATUS);
                    break;
            }

            // Update the orders list
            this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
        }

        /// <summary>
        /// Edits the first selected order in the shared dialog, then redraws its row and calls
        /// SbOrders.Flush. The order is already in SbOrders, so nothing is added, and its row is
        /// redrawn even if the order is now sold while Hide sold is checked.
        /// </summary>
        private void eOrdList_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.eOrdList.SelectedItems.Count > 0)
            {
                // List item
                ListViewItem lListItem = this.eOrdList.SelectedItems[0];
                // Order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)lListItem.Tag;

                // If order details form has not been created
                if (this.mFormOrdDetails == null)
                    // Create order details form
                    this.mFormOrdDetails = new fOrderDetails();
                // Set order
                this.mFormOrdDetails.Order = lOrder;
                // Set manager
                this.mFormOrdDetails.Manager = this.Manager;

                // Show
                this.mFormOrdDetails.ShowDialog(this);

                // Update list
                lOrder.Display(lListItem);
                this.Manager.SbOrders.Flush();
            }
        }

        /// <summary>
        /// Loads the four editable prices of the selected resource and remembers its row in
        /// bPriUpdate.Tag. When the selection goes away the boxes keep their text and are only
        /// disabled, and the Tag still names the previous row.
        /// </summary>
        private void ePriList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selected?
            bool lSelected = this.ePriList.SelectedItems.Count > 0;

            if (lSelected)
            {
                // Resource
                Brisavel.Pardus.Data.cResource lResource = (Brisavel.Pardus.Data.cResource)this.ePriList.SelectedItems[0].Tag;
                // Saved resource prices
                Brisavel.Pardus.Data.cSbResource lSbResource = this.Manager.SbResources[lResource];

                // Display data
                this.ePriBuyAlly.Text = cManager.ConvertToPrice(lSbResource.PriceBuyAlly);
                this.ePriSellAlly.Text = cManager.ConvertToPrice(lSbResource.PriceSellAlly);
                this.ePriBuySb.Text = cManager.ConvertToPrice(lSbResource.PriceBuySb);
                this.ePriSellSb.Text = cManager.ConvertToPrice(lSbResource.PriceSellSb);

                // Tag list item
                this.bPriUpdate.Tag = this.ePriList.SelectedItems[0];
            }

            // Update control state/enables
            this.ePriBuyAlly.Enabled = lSelected;
            this.ePriSellAlly.Enabled = lSelected;
            this.ePriBuySb.Enabled = lSelected;
            this.ePriSellSb.Enabled = lSelected;
            this.bPriUpdate.Enabled = lSelected;
        }

        /// <summary>
        /// Fills the shareholder panel from the selected row and remembers it in bStoUpdate.Tag;
        /// Remove is enabled with the panel, while New stays available.
        /// </summary>
        private void eStoList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selected
            bool lSelected = this.eStoList.SelectedItems.Count > 0;

            if (lSelected)
            {
                // Selected stockholder
                Brisavel.Pardus.Data.cSbStockholder lStockholder = (Brisavel.Pardus.Data.cSbStockholder)this.eStoList.SelectedItems[0].Tag;

                // Update controls
                this.eStoName.Text = lStockholder.Name;
                this.eStoShares.Text = lStockholder.Shares.ToString();
                this.eStoCeo.Checked = lStockholder.Ceo;
                this.bStoUpdate.Tag = this.eStoList.SelectedItems[0];
            }

            // Update control state
            this.eStoName.Enabled = lSelected;
            this.eStoShares.Enabled = lSelected;
            this.eStoCeo.Enabled = lSelected;
            this.bStoUpdate.Enabled = lSelected;
            this.bStoRemove.Enabled = lSelected;
        }

        /// <summary>
        /// Redraws the page being switched to, so a page is refreshed from Manager only while it is
        /// shown.
        /// </summary>
        private void eTabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateTab();
        }

        /// <summary>
        /// Fills the voting panel from the selected row and remembers it in bVotUpdate.Tag. Without
        /// a selection the fields keep their old values and are only disabled.
        /// </summary>
        private void eVotList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selected?
            bool lSelected = this.eVotList.SelectedItems.Count > 0;

            if (lSelected)
            {
                // Instance
                Brisavel.Pardus.Data.cSbVoting lVoting = (Brisavel.Pardus.Data.cSbVoting)this.eVotList.SelectedItems[0].Tag;

                // Update display
                this.eVotStarted.Value = lVoting.Started;
                // A Finished date below MinDate is shown as MinDate, because the picker's Value
                // setter throws ArgumentOutOfRangeException for such a value; bVotUpdate_Click
                // turns MinDate back into DATE_NONE.
                this.eVotFinished.Value = lVoting.Finished < this.eVotFinished.MinDate ? this.eVotFinished.MinDate : lVoting.Finished;
                this.eVotTopic.Text = lVoting.Topic;
                // Counts are shown with the price formatter, matching the ConvertFromPrice reads
                // in bVotUpdate_Click.
                this.eVotYes.Text = cManager.ConvertToPrice(lVoting.Yes);
                this.eVotNo.Text = cManager.ConvertToPrice(lVoting.No);
                this.eVotAbstain.Text = cManager.ConvertToPrice(lVoting.Abstain);
                this.eVotDetails.Text = lVoting.Details;
                // Tag list item
                this.bVotUpdate.Tag = this.eVotList.SelectedItems[0];
            }

            // Update state
            this.eVotStarted.Enabled = lSelected;
            this.eVotFinished.Enabled = lSelected;
            this.eVotTopic.Enabled = lSelected;
            this.eVotYes.Enabled = lSelected;
            this.eVotNo.Enabled = lSelected;
            this.eVotAbstain.Enabled = lSelected;
            this.eVotDetails.Enabled = lSelected;
            this.bVotUpdate.Enabled = lSelected;
            this.bVotRemove.Enabled = lSelected;

        }

        /// <summary>
        /// The column layouts are handed to the preference lists before Manager.Save is called. The
        /// close is never cancelled here.
        /// </summary>
        private void fMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Store columns
            this.PopColumns();

            // Store configuration file
            this.Manager.Save();
        }

        /// <summary>
        /// Resumes the page layouts suspended in the constructor, gives six list views the Images16
        /// list, and lets Manager fill the Program and Help menus. When no account is set the basic
        /// settings dialog opens first, and the title is built after it so a name entered there
        /// appears. The designer pages are then cleared so Display re-adds only the visible ones in
        /// caption order; PushColumns runs after that, and UpdateTab draws the selected page.
        /// </summary>
        private void fMain_Load(object sender, System.EventArgs e)
        {
            foreach (TabPage lPage in this.eTabs.TabPages) lPage.ResumeLayout();

            this.eConList.SmallImageList = this.Manager.Images16.Images;
            this.eConCosts.SmallImageList = this.Manager.Images16.Images;
            this.eInvList.SmallImageList = this.Manager.Images16.Images;
            this.eInvRes.SmallImageList = this.Manager.Images16.Images;
            this.eOrdList.SmallImageList = this.Manager.Images16.Images;
            this.ePriList.SmallImageList = this.Manager.Images16.Images;

            // Manager fills the top-level Program and Help menus, which the designer left without
            // entries.
            this.Manager.AddMenuHlp(this.nHlp);
            this.Manager.AddMenuPrg(this.nPrg);

            // If configuration still has default name
            if (this.Manager.SbConfig.Account == null)
            {
                // Create dialogue
                fGeneralConfig lGeneral = new fGeneralConfig();
                // Set manager
                lGeneral.Manager = this.Manager;
                // Show dialog
                lGeneral.ShowDialog(this);
            }

            // Update title caption
            this.Text += " - " + this.Manager.SbConfig.Name;

            // Clear tabs
            this.eTabs.TabPages.Clear();
            // Display
            this.Display();

            // Update columns
            this.PushColumns();

            // Display
            this.UpdateTab();
        }

        /// <summary>
        /// Opens the export dialog with Manager; nothing on the form is redrawn afterwards.
        /// </summary>
        private void nExpComplete_Click(object sender, EventArgs e)
        {
            // Create dialogue
            fExportComplete lDialog = new fExportComplete();
            // Manager
            lDialog.Manager = this.Manager;
            // Show dialog
            lDialog.ShowDialog(this);
        }

        /// <summary>
        /// After the basic settings dialog, the title is rebuilt from ProductName instead of
        /// appended to, so repeated use does not chain names. Equipment figures are flushed and all
        /// sixteen module boxes refilled, even when the Construction page is hidden.
        /// </summary>
        private void nGenConfig_Click(object sender, System.EventArgs e)
        {
            // Create dialogue
            fGeneralConfig lDialogue = new fGeneralConfig();
            // Set manager
            lDialogue.Manager = this.Manager;
            // Show
            lDialogue.ShowDialog(this);

            // Update title
            this.Text = Application.ProductName + " - " + this.Manager.SbConfig.Name;

            // Update constructions calculations
            this.Manager.SbEquipments.Flush();
            // Update modules construction (as the ComboBoxes get replaced).
            this.Manager.SbModules.Display(
                this.eConModule0, 
                this.eConModule1, 
                this.eConModule2, 
                this.eConModule3, 
                this.eConModule4,
                this.eConModule5, 
                this.eConModule6, 
                this.eConModule7, 
                this.eConModule8,
                this.eConModule9, 
                this.eConModule10, 
                this.eConModule11, 
                this.eConModule12, 
                this.eConModule13,
                this.eConModule14, 
                this.eConModule15);
        }

        /// <summary>
        /// Refills the sixteen module boxes after module configuration; the construction list and
        /// the cost list are not redrawn here.
        /// </summary>
        private void nGenModules_Click(object sender, System.EventArgs e)
        {
            // Create dialogue
            fGeneralModules lDialogue = new fGeneralModules();
            // Set manager
            lDialogue.Manager = this.Manager;
            // Show
            lDialogue.ShowDialog(this);

            // Update modules construction (as the ComboBoxes get replaced).
            this.Manager.SbModules.Display(
                this.eConModule0, 
                this.eConModule1, 
                this.eConModule2, 
                this.eConModule3, 
                this.eConModule4,
                this.eConModule5, 
                this.eConModule6, 
                this.eConModule7, 
                this.eConModule8,
                this.eConModule9, 
                this.eConModule10, 
                this.eConModule11, 
                this.eConModule12, 
                this.eConModule13,
                this.eConModule14, 
                this.eConModule15);
        }

        /// <summary>
        /// Redraws the selected page after the price calculation dialog closes.
        /// </summary>
        private void nGenPrices_Click(object sender, System.EventArgs e)
        {
            // Create dialogue
            fGeneralPrices lDialogue = new fGeneralPrices();
            // Set manager
            lDialogue.Manager = this.Manager;
            // Show
            lDialogue.ShowDialog(this);

            // Update display
            this.UpdateTab();
        }

        /// <summary>
        /// Redraws the selected page after the synchronize dialog closes; its ShortcutKey is
        /// Ctrl+S.
        /// </summary>
        private void nGenSync_Click(object sender, EventArgs e)
        {
            // Create dialogue
            fSynchronize lDialog = new fSynchronize();
            // Set manager
            lDialog.Manager = this.Manager;
            // Show dialog
            lDialog.ShowDialog(this);
            // Update
            UpdateTab();
        }

        /// <summary>
        /// Redraws the selected page after a complete base data import.
        /// </summary>
        private void nImpComplete_Click(object sender, EventArgs e)
        {
            // Create dialogue
            fImportComplete lDialog = new fImportComplete();
            // Manager
            lDialog.Manager = this.Manager;
            // Show dialog
            lDialog.ShowDialog(this);

            this.UpdateTab();
        }

        /// <summary>
        /// Imports orders from a chosen CSV file whose dates follow the pattern dd.MM.yyyy.
        /// DoEvents lets the area behind the closed file dialog repaint before the import holds the
        /// UI thread; afterwards the list is rebuilt and the Orders page selected.
        /// </summary>
        private void nImpClassicOrders_Click(object sender, EventArgs e)
        {
            // If cancel
            if (this.dOpenFileCsv.ShowDialog(this) == DialogResult.Cancel)
				return;

            // Allow repaint
            Application.DoEvents();
            // Set cursor
            this.Cursor = Cursors.WaitCursor;

            // The wait cursor is reset in finally, so an exception from Import still restores the
            // cursor before it propagates.
            try
            {
                // Import orders
                this.Manager.SbOrders.Import(this.dOpenFileCsv.FileName, "dd.MM.yyyy");
                // Display
                this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
                this.eTabs.SelectedTab = this.pOrd;
            }
            finally
            {
                // Reset cursor
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the order import, but for stockholders; no date pattern is passed, and the
        /// stockholder list, sums and fund box are redrawn before the Stockholders page is
        /// selected.
        /// </summary>
        private void nImpClassicStockholders_Click(object sender, EventArgs e)
        {
            // If cancel
            if (this.dOpenFileCsv.ShowDialog(this) == DialogResult.Cancel)
				return;

            // Allow repaint
            Application.DoEvents();
            // Set cursor
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Import stockholders
                this.Manager.SbStockholders.Import(this.dOpenFileCsv.FileName);
                // Display
                this.Manager.SbStockholders.Display(this.eStoList, this.eStoSumShares, this.eStoSumValue, this.eStoSumVotes, this.eStoAllianceFund);
                this.eTabs.SelectedTab = this.pSto;
            }
            finally
            {
                // Reset cursor
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The four Orders menu commands share one pattern over the selected orders: Mark dividend
        /// sets Dividend, Mark discount sets DiscountPaid, Mark as accounted sets both, Mark as not
        /// accounted clears both. None of them adds or removes orders, and each ends with a full
        /// rebuild using the current hide flags. The loops only change order objects, so the
        /// selection stays stable while they run.
        /// </summary>
        private void nOrdMarkDividend_Click(object sender, System.EventArgs e)
        {
            // For each selected order
            for (int i = 0; i < this.eOrdList.SelectedItems.Count; i++)
            {
                // The associated order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)this.eOrdList.SelectedItems[i].Tag;
                // Mark
                lOrder.Dividend = true;
            }

            // Update list
            this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
        }

        /// <summary>
        /// Sets Dividend and DiscountPaid together on every selected order.
        /// </summary>
        private void nOrdMarkAccount_Click(object sender, System.EventArgs e)
        {
            // For each selected order
            for (int i = 0; i < this.eOrdList.SelectedItems.Count; i++)
            {
                // The associated order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)this.eOrdList.SelectedItems[i].Tag;
                // Mark
                lOrder.Dividend = true;
                // Mark
                lOrder.DiscountPaid = true;
            }

            // Update list
            this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
        }

        /// <summary>
        /// Clears Dividend and DiscountPaid together on every selected order.
        /// </summary>
        private void nOrdMarkNotAccount_Click(object sender, System.EventArgs e)
        {
            // For each selected order
            for (int i = 0; i < this.eOrdList.SelectedItems.Count; i++)
            {
                // The associated order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)this.eOrdList.SelectedItems[i].Tag;
                // Unmark
                lOrder.Dividend = false;
                // Unmark
                lOrder.DiscountPaid = false;
            }

            // Update list
            this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
        }

        /// <summary>
        /// Sets only DiscountPaid; Dividend is left as it was.
        /// </summary>
        private void nOrdMarkDiscount_Click(object sender, System.EventArgs e)
        {
            // For each selected order
            for (int i = 0; i < this.eOrdList.SelectedItems.Count; i++)
            {
                // The associated order
                Brisavel.Pardus.Data.cSbOrder lOrder = (Brisavel.Pardus.Data.cSbOrder)this.eOrdList.SelectedItems[i].Tag;
                // Mark
                lOrder.DiscountPaid = true;
            }

            // Update list
            this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);
        }

        /// <summary>
        /// Opens the web page publishing dialog with Manager; the form is not redrawn afterwards.
        /// </summary>
        private void nRepBusiness_Click(object sender, System.EventArgs e)
        {
            // Create dialogue
            fPublishWebsite lDialog = new fPublishWebsite();
            // Set manager
            lDialog.Manager = this.Manager;
            // Show dialog
            lDialog.ShowDialog(this);
        }

        /// <summary>
        /// Opens the publishing options dialog with Manager; the form is not redrawn afterwards.
        /// </summary>
        private void nRepOptions_Click(object sender, EventArgs e)
        {
            // Create dialogue
            fPublishConfig lDialog = new fPublishConfig();
            // Manager
            lDialog.Manager = this.Manager;
            // Show dialog
            lDialog.ShowDialog(this);
        }

        /// <summary>
        /// Clears SbPreferences, then applies the cleared state: PushColumns with the cleared
        /// column lists and Display with the cleared visibility flags, in the same order fMain_Load
        /// uses.
        /// </summary>
        private void nVieReset_Click(object sender, EventArgs e)
        {
            // Clear state
            this.Manager.SbPreferences.Clear();
            // Push columns to state
            this.PushColumns();

            // Update display
            this.Display();
        }

        /// <summary>
        /// Flips the menu check, saves it as the Accounting page's visibility, and lets Display
        /// reapply every flag. The seven toggles below work the same way for their own pages.
        /// </summary>
        private void nVieTabAcc_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabAcc.Checked ^= true;
            this.Manager.SbPreferences.TabAccVisible = this.nVieTabAcc.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for the Announcements page.
        /// </summary>
        private void nVieTabAnn_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabAnn.Checked ^= true;
            this.Manager.SbPreferences.TabAnnVisible = this.nVieTabAnn.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for the Construction page.
        /// </summary>
        private void nVieTabCon_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabCon.Checked ^= true;
            this.Manager.SbPreferences.TabConVisible = this.nVieTabCon.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for the Inventory page.
        /// </summary>
        private void nVieTabInv_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabInv.Checked ^= true;
            this.Manager.SbPreferences.TabInvVisible = this.nVieTabInv.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for the Orders page.
        /// </summary>
        private void nVieTabOrd_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabOrd.Checked ^= true;
            this.Manager.SbPreferences.TabOrdVisible = this.nVieTabOrd.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for pPri, the page captioned Resources; its preference is TabResVisible.
        /// </summary>
        private void nVieTabRes_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabRes.Checked ^= true;
            this.Manager.SbPreferences.TabResVisible = this.nVieTabRes.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for the Stockholders page.
        /// </summary>
        private void nVieTabSto_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabSto.Checked ^= true;
            this.Manager.SbPreferences.TabStoVisible = this.nVieTabSto.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Same toggle for the Votings page.
        /// </summary>
        private void nVieTabVot_Click(object sender, System.EventArgs e)
        {
            // Change visibility
            this.nVieTabVot.Checked ^= true;
            this.Manager.SbPreferences.TabVotVisible = this.nVieTabVot.Checked;
            // Display
            this.Display();
        }

        /// <summary>
        /// Sets each View menu check from its saved flag and adds or removes the matching page, so
        /// menu and tabs always agree with SbPreferences.
        /// </summary>
        private void Display()
        {
            // Display tabs
            this.nVieTabAcc.Checked = this.Manager.SbPreferences.TabAccVisible;
            this.DisplayTab(this.nVieTabAcc.Checked, this.pAcc);
            this.nVieTabAnn.Checked = this.Manager.SbPreferences.TabAnnVisible;
            this.DisplayTab(this.nVieTabAnn.Checked, this.pAnn);
            this.nVieTabCon.Checked = this.Manager.SbPreferences.TabConVisible;
            this.DisplayTab(this.nVieTabCon.Checked, this.pCon);
            this.nVieTabInv.Checked = this.Manager.SbPreferences.TabInvVisible;
            this.DisplayTab(this.nVieTabInv.Checked, this.pInv);
            this.nVieTabOrd.Checked = this.Manager.SbPreferences.TabOrdVisible;
            this.DisplayTab(this.nVieTabOrd.Checked, this.pOrd);
            this.nVieTabRes.Checked = this.Manager.SbPreferences.TabResVisible;
            // The resources flag drives pPri, whose field name differs from its Res preference.
            this.DisplayTab(this.nVieTabRes.Checked, this.pPri);
            this.nVieTabSto.Checked = this.Manager.SbPreferences.TabStoVisible;
            this.DisplayTab(this.nVieTabSto.Checked, this.pSto);
            this.nVieTabVot.Checked = this.Manager.SbPreferences.TabVotVisible;
            this.DisplayTab(this.nVieTabVot.Checked, this.pVot);

            // With all eight pages switched off the tab control itself is hidden, so no empty
            // frame is shown.
            this.eTabs.Visible = this.eTabs.TabPages.Count > 0;
        }

        /// <summary>
        /// Fills the summary boxes from the config's worker count, its type's upkeep and production
        /// tables, its field resource and the saved SB prices. With 1000 workers, one upkeep
        /// resource at buy price 500 needing 10, a field resource at sell price 40 and one product
        /// at sell price 200 making 5: tax is 1000*2/5 = 400, buy is 500*10*1000/50000 = 100, sell
        /// is (40*125 + 200*5)*1000/50000 = 120, and total is 120 + 400 - 100 = 420.
        /// </summary>
        private void DisplayPriFwe()
        {
            // Upkeep per worker
            this.ePriTax.Text = cManager.ConvertToPrice(Manager.SbConfig.Workers * 2 / 5);
            // Upkeep
            Brisavel.Pardus.Data.cResource[] lResources;
            // Every division here is integer division, so fractions are cut off: 7 workers give a
            // tax of 14/5 = 2.
            Brisavel.Pardus.Data.cUpkeep lUpkeep = Manager.SbConfig.Type.Upkeep;
            lResources = lUpkeep.Resources;
            long lBuy = 0;
            // Resources with no saved SB prices are skipped, so they add nothing to the cost.
            for (int i = 0; i < lResources.Length; i++) if (this.Manager.SbResources.Exists(lResources[i]))
                    lBuy += this.Manager.SbResources[lResources[i]].PriceBuySb * lUpkeep[lResources[i]];
            // The sum is multiplied by the worker count before the division by 50000 so small
            // per-worker amounts are not truncated to zero first; the long accumulator keeps the
            // product from overflowing int.
            lBuy *= Manager.SbConfig.Workers;
            lBuy /= 50000L;

            // Production
            Brisavel.Pardus.Data.cProduction lProduction = Manager.SbConfig.Type.Production;
            lResources = lProduction.Resources;
            long lSell = 0;
            // The field resource's SB sell price counts 125 times, before the production table is
            // added.
            if (this.Manager.SbResources.Exists(Manager.SbConfig.Field.Resource))
                lSell += this.Manager.SbResources[Manager.SbConfig.Field.Resource].PriceSellSb * 125;
            for (int i = 0; i < lResources.Length; i++) if (this.Manager.SbResources.Exists(lResources[i]))
                    lSell += this.Manager.SbResources[lResources[i]].PriceSellSb * lProduction[lResources[i]];
            lSell *= Manager.SbConfig.Workers;
            lSell /= 50000L;

            // Display
            this.ePriBuy.Text = cManager.ConvertToPrice(lBuy);
            // Written before the tax is added, so the Sell box shows production income alone.
            this.ePriSell.Text = cManager.ConvertToPrice(lSell);

            // Total income
            lSell += Manager.SbConfig.Workers * 2 / 5;
            // Total is production income plus the tax figure minus upkeep cost; lSell is reused,
            // so this step must come after the Sell box has been filled.
            this.ePriTotal.Text = cManager.ConvertToPrice(lSell - lBuy);
        }

        /// <summary>
        /// A newly added page goes in at its place by caption. Tab order then does not depend on
        /// the order in which pages were switched on. Hiding a page removes
        /// it without re-sorting, since the rest stay in order.
        /// </summary>
        private void DisplayTab(bool Visible, System.Windows.Forms.TabPage Page)
        {
            // With pages Accouting and Orders shown, adding Inventory walks past Accouting, since
            // it sorts before Inventory, and stops at Orders, so i is 1 and Inventory lands
            // between them. A page whose caption equals an existing one goes after it, because the
            // loop continues on equal captions.
            if (Visible)
            {
                // If tab page has not been added to tab control
                if (!this.eTabs.TabPages.Contains(Page))
                {
                    // Add tab page before the first page whose caption sorts after it, so the
                    // captions stay in ascending CompareTo order (culture-aware). Inserting keeps
                    // every page a child of the tab control, which swapping through the TabPages
                    // indexer does not under Mono.
                    int i = 0;
                    while (i < this.eTabs.TabPages.Count && this.eTabs.TabPages[i].Text.CompareTo(Page.Text) <= 0) i++;
                    this.eTabs.TabPages.Insert(i, Page);
                }
            }
            else
            {
                // If tab page has been added to tab control
                if (this.eTabs.TabPages.Contains(Page))
                    // Remove tab page
                    this.eTabs.TabPages.Remove(Page);
            }
        }

        /// <summary>
        /// Called from fMain_Closing before Manager.Save. It hands each of the nine list views to
        /// cSbPreferences.Pop with its own preference list; eInvRes pairs with TabInrColumns and
        /// ePriList with TabResColumns, and eConCosts is the one list view left out.
        /// </summary>
        private void PopColumns()
        {
            // Pop
            cSbPreferences.Pop(this.eAccList, this.Manager.SbPreferences.TabAccColumns);
            cSbPreferences.Pop(this.eAnnList, this.Manager.SbPreferences.TabAnnColumns);
            cSbPreferences.Pop(this.eConList, this.Manager.SbPreferences.TabConColumns);
            cSbPreferences.Pop(this.eInvList, this.Manager.SbPreferences.TabInvColumns);
            cSbPreferences.Pop(this.eInvRes, this.Manager.SbPreferences.TabInrColumns);
            cSbPreferences.Pop(this.eOrdList, this.Manager.SbPreferences.TabOrdColumns);
            cSbPreferences.Pop(this.ePriList, this.Manager.SbPreferences.TabResColumns);
            cSbPreferences.Pop(this.eStoList, this.Manager.SbPreferences.TabStoColumns);
            cSbPreferences.Pop(this.eVotList, this.Manager.SbPreferences.TabVotColumns);
        }

        /// <summary>
        /// Called by fMain_Load after the pages are built and by nVieReset_Click after the
        /// preferences are cleared, with the same nine pairings as PopColumns.
        /// </summary>
        private void PushColumns()
        {
            // Push
            cSbPreferences.Push(this.eAccList, this.Manager.SbPreferences.TabAccColumns);
            cSbPreferences.Push(this.eAnnList, this.Manager.SbPreferences.TabAnnColumns);
            cSbPreferences.Push(this.eConList, this.Manager.SbPreferences.TabConColumns);
            cSbPreferences.Push(this.eInvList, this.Manager.SbPreferences.TabInvColumns);
            cSbPreferences.Push(this.eInvRes, this.Manager.SbPreferences.TabInrColumns);
            cSbPreferences.Push(this.eOrdList, this.Manager.SbPreferences.TabOrdColumns);
            cSbPreferences.Push(this.ePriList, this.Manager.SbPreferences.TabResColumns);
            cSbPreferences.Push(this.eStoList, this.Manager.SbPreferences.TabStoColumns);
            cSbPreferences.Push(this.eVotList, this.Manager.SbPreferences.TabVotColumns);
        }

        /// <summary>
        /// Redraws only the selected page from Manager, under a wait cursor restored in finally.
        /// Each check compares against one page field, so at most one block runs; when eTabs has no
        /// pages SelectedTab is null and nothing is drawn.
        /// </summary>
        private void UpdateTab()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.eTabs.SelectedTab == this.pAcc)
                    this.Manager.SbAccountings.Display(this.eAccList);

                // An empty filter list means this page has not been visited yet, so the category
                // filter is filled once here before the announcement list is drawn.
                if (this.eTabs.SelectedTab == this.pAnn)
                {
                    // If no filters found = not sufficently initialized
                    if (this.eAnnFilter.Items.Count == 0)
                        Brisavel.Pardus.Data.cSbAnnouncement.Display(this.eAnnFilter, 1);

                    // Shows only announcements of the filter's category; the byte is unboxed from
                    // the selected cNamedObject's Object, so a selection must exist and hold a
                    // boxed byte.
                    this.Manager.SbAnnouncements.Display(this.eAnnList, (byte)((cNamedObject)this.eAnnFilter.SelectedItem).Object);
                }

                // Refreshes the equipment list, honouring the hide box, and refills all sixteen
                // module boxes; the cost list is not redrawn directly here.
                if (this.eTabs.SelectedTab == this.pCon)
                {
                    // Display constructions
                    this.Manager.SbEquipments.Display(this.eConList, this.eConHideNonConstructable.Checked);
                    // Display modules
                    this.Manager.SbModules.Display(
                        this.eConModule0, 
                        this.eConModule1, 
                        this.eConModule2, 
                        this.eConModule3, 
                        this.eConModule4, 
                        this.eConModule5, 
                        this.eConModule6, 
                        this.eConModule7, 
                        this.eConModule8, 
                        this.eConModule9, 
                        this.eConModule10, 
                        this.eConModule11, 
                        this.eConModule12, 
                        this.eConModule13, 
                        this.eConModule14,
                        this.eConModule15);
                }

                // Rebuilds both inventory lists: equipment counts in eInvList on the left and
                // resources in eInvRes on the right.
                if (this.eTabs.SelectedTab == this.pInv)
                {
                    this.Manager.SbEquipments.DisplayIventory(this.eInvList);
                    this.Manager.SbResources.DisplayIventory(this.eInvRes);
                }

                // The price list and the income summary are rebuilt together, so the summary
                // follows prices changed in other dialogs.
                if (this.eTabs.SelectedTab == this.pPri)
                {
                    this.Manager.SbResources.Display(this.ePriList);
                    this.DisplayPriFwe();
                }

                // Rebuilds the order list with both hide flags.
                if (this.eTabs.SelectedTab == this.pOrd)
                    this.Manager.SbOrders.Display(this.eOrdList, this.eOrdHideSold.Checked, this.eOrdHideDividend.Checked);

                // Rebuilds the stockholder list together with the three summary boxes and the fund
                // box.
                if (this.eTabs.SelectedTab == this.pSto)
                    // Display stockholder
                    this.Manager.SbStockholders.Display(this.eStoList, this.eStoSumShares, this.eStoSumValue, this.eStoSumVotes, this.eStoAllianceFund);

                // Rebuilds the whole voting list from SbVotings.
                if (this.eTabs.SelectedTab == this.pVot)
                    this.Manager.SbVotings.Display(this.eVotList);
            }
            finally
            {
                // Runs even when a Display call throws, so the wait cursor never stays on.
                this.Cursor = Cursors.Default;
            }
        }
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            // Create resource manager
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fMain));
            // Setup controls
            eTabs = new System.Windows.Forms.TabControl();
            pAcc = new System.Windows.Forms.TabPage();
            bAccReport = new System.Windows.Forms.Button();
            bAccRemove = new System.Windows.Forms.Button();
            bAccNew = new System.Windows.Forms.Button();
            eAccList = new System.Windows.Forms.ListView();
            columnHeader33 = new System.Windows.Forms.ColumnHeader();
            columnHeader34 = new System.Windows.Forms.ColumnHeader();
            columnHeader35 = new System.Windows.Forms.ColumnHeader();
            columnHeader36 = new System.Windows.Forms.ColumnHeader();
            columnHeader51 = new System.Windows.Forms.ColumnHeader();
            columnHeader52 = new System.Windows.Forms.ColumnHeader();
            columnHeader43 = new System.Windows.Forms.ColumnHeader();
            columnHeader44 = new System.Windows.Forms.ColumnHeader();
            columnHeader16 = new System.Windows.Forms.ColumnHeader();
            columnHeader45 = new System.Windows.Forms.ColumnHeader();
            columnHeader47 = new System.Windows.Forms.ColumnHeader();
            columnHeader49 = new System.Windows.Forms.ColumnHeader();
            columnHeader50 = new System.Windows.Forms.ColumnHeader();
            columnHeader54 = new System.Windows.Forms.ColumnHeader();
            columnHeader55 = new System.Windows.Forms.ColumnHeader();
            columnHeader56 = new System.Windows.Forms.ColumnHeader();
            columnHeader57 = new System.Windows.Forms.ColumnHeader();
            columnHeader58 = new System.Windows.Forms.ColumnHeader();
            columnHeader59 = new System.Windows.Forms.ColumnHeader();
            columnHeader60 = new System.Windows.Forms.ColumnHeader();
            columnHeader61 = new System.Windows.Forms.ColumnHeader();
            columnHeader62 = new System.Windows.Forms.ColumnHeader();
            pSto = new System.Windows.Forms.TabPage();
            groupBox9 = new System.Windows.Forms.GroupBox();
            bStoAllianceUpdate = new System.Windows.Forms.Button();
            eStoAllianceFund = new System.Windows.Forms.TextBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label16 = new System.Windows.Forms.Label();
            eStoSumVotes = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            eStoSumValue = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            eStoSumShares = new System.Windows.Forms.TextBox();
            bStoNew = new System.Windows.Forms.Button();
            groupBox8 = new System.Windows.Forms.GroupBox();
            eStoCeo = new System.Windows.Forms.CheckBox();
            bStoUpdate = new System.Windows.Forms.Button();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            eStoName = new System.Windows.Forms.TextBox();
            eStoShares = new System.Windows.Forms.TextBox();
            eStoList = new System.Windows.Forms.ListView();
            columnHeader29 = new System.Windows.Forms.ColumnHeader();
            columnHeader41 = new System.Windows.Forms.ColumnHeader();
            columnHeader37 = new System.Windows.Forms.ColumnHeader();
            columnHeader38 = new System.Windows.Forms.ColumnHeader();
            columnHeader39 = new System.Windows.Forms.ColumnHeader();
            columnHeader40 = new System.Windows.Forms.ColumnHeader();
            columnHeader42 = new System.Windows.Forms.ColumnHeader();
            bStoRemove = new System.Windows.Forms.Button();
            pPri = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label14 = new System.Windows.Forms.Label();
            ePriTotal = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            ePriTax = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            ePriSell = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            ePriBuy = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            bPriUpdate = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            ePriSellSb = new System.Windows.Forms.TextBox();
            ePriBuySb = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            ePriSellAlly = new System.Windows.Forms.TextBox();
            ePriBuyAlly = new System.Windows.Forms.TextBox();
            ePriList = new System.Windows.Forms.ListView();
            columnHeader11 = new System.Windows.Forms.ColumnHeader();
            columnHeader17 = new System.Windows.Forms.ColumnHeader();
            columnHeader18 = new System.Windows.Forms.ColumnHeader();
            columnHeader12 = new System.Windows.Forms.ColumnHeader();
            columnHeader13 = new System.Windows.Forms.ColumnHeader();
            columnHeader14 = new System.Windows.Forms.ColumnHeader();
            columnHeader15 = new System.Windows.Forms.ColumnHeader();
            pOrd = new System.Windows.Forms.TabPage();
            bOrdClone = new System.Windows.Forms.Button();
            eOrdHideDividend = new System.Windows.Forms.CheckBox();
            bOrdReport = new System.Windows.Forms.Button();
            eOrdHideSold = new System.Windows.Forms.CheckBox();
            bOrdRemove = new System.Windows.Forms.Button();
            bOrdNew = new System.Windows.Forms.Button();
            eOrdList = new System.Windows.Forms.ListView();
            columnHeader20 = new System.Windows.Forms.ColumnHeader();
            columnHeader21 = new System.Windows.Forms.ColumnHeader();
            columnHeader26 = new System.Windows.Forms.ColumnHeader();
            columnHeader27 = new System.Windows.Forms.ColumnHeader();
            columnHeader22 = new System.Windows.Forms.ColumnHeader();
            columnHeader23 = new System.Windows.Forms.ColumnHeader();
            columnHeader24 = new System.Windows.Forms.ColumnHeader();
            columnHeader25 = new System.Windows.Forms.ColumnHeader();
            columnHeader28 = new System.Windows.Forms.ColumnHeader();
            pInv = new System.Windows.Forms.TabPage();
            eInvRes = new System.Windows.Forms.ListView();
            columnHeader69 = new System.Windows.Forms.ColumnHeader();
            columnHeader70 = new System.Windows.Forms.ColumnHeader();
            columnHeader71 = new System.Windows.Forms.ColumnHeader();
            columnHeader72 = new System.Windows.Forms.ColumnHeader();
            columnHeader73 = new System.Windows.Forms.ColumnHeader();
            columnHeader32 = new System.Windows.Forms.ColumnHeader();
            columnHeader75 = new System.Windows.Forms.ColumnHeader();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label5 = new System.Windows.Forms.Label();
            eInvName = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            eInvAmount = new System.Windows.Forms.TextBox();
            eInvList = new System.Windows.Forms.ListView();
            columnHeader31 = new System.Windows.Forms.ColumnHeader();
            columnHeader48 = new System.Windows.Forms.ColumnHeader();
            pAnn = new System.Windows.Forms.TabPage();
            eAnnFilter = new System.Windows.Forms.ComboBox();
            bAnnNew = new System.Windows.Forms.Button();
            bAnnRemove = new System.Windows.Forms.Button();
            groupBox7 = new System.Windows.Forms.GroupBox();
            label6 = new System.Windows.Forms.Label();
            eAnnMinor = new System.Windows.Forms.TextBox();
            eAnnMajor = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            eAnnCategory = new System.Windows.Forms.ComboBox();
            eAnnDate = new System.Windows.Forms.DateTimePicker();
            bAnnUpdate = new System.Windows.Forms.Button();
            label19 = new System.Windows.Forms.Label();
            eAnnText = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            eAnnTitle = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            eAnnList = new System.Windows.Forms.ListView();
            columnHeader84 = new System.Windows.Forms.ColumnHeader();
            columnHeader74 = new System.Windows.Forms.ColumnHeader();
            columnHeader85 = new System.Windows.Forms.ColumnHeader();
            columnHeader86 = new System.Windows.Forms.ColumnHeader();
            pCon = new System.Windows.Forms.TabPage();
            eConHideNonConstructable = new System.Windows.Forms.CheckBox();
            groupBox6 = new System.Windows.Forms.GroupBox();
            eConCosts = new System.Windows.Forms.ListView();
            columnHeader30 = new System.Windows.Forms.ColumnHeader();
            columnHeader46 = new System.Windows.Forms.ColumnHeader();
            groupBox3 = new System.Windows.Forms.GroupBox();
            eConModule12 = new System.Windows.Forms.ComboBox();
            eConModule15 = new System.Windows.Forms.ComboBox();
            eConModule14 = new System.Windows.Forms.ComboBox();
            eConModule13 = new System.Windows.Forms.ComboBox();
            eConModule8 = new System.Windows.Forms.ComboBox();
            eConModule11 = new System.Windows.Forms.ComboBox();
            eConModule10 = new System.Windows.Forms.ComboBox();
            eConModule9 = new System.Windows.Forms.ComboBox();
            eConModule4 = new System.Windows.Forms.ComboBox();
            eConModule7 = new System.Windows.Forms.ComboBox();
            eConModule6 = new System.Windows.Forms.ComboBox();
            eConModule5 = new System.Windows.Forms.ComboBox();
            eConModule0 = new System.Windows.Forms.ComboBox();
            eConModule3 = new System.Windows.Forms.ComboBox();
            eConModule2 = new System.Windows.Forms.ComboBox();
            eConModule1 = new System.Windows.Forms.ComboBox();
            eConList = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader10 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader8 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader7 = new System.Windows.Forms.ColumnHeader();
            columnHeader19 = new System.Windows.Forms.ColumnHeader();
            columnHeader9 = new System.Windows.Forms.ColumnHeader();
            pVot = new System.Windows.Forms.TabPage();
            bVotNew = new System.Windows.Forms.Button();
            bVotRemove = new System.Windows.Forms.Button();
            groupBox10 = new System.Windows.Forms.GroupBox();
            eVotFinished = new System.Windows.Forms.DateTimePicker();
            label27 = new System.Windows.Forms.Label();
            eVotStarted = new System.Windows.Forms.DateTimePicker();
            label26 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            eVotDetails = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            eVotAbstain = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            eVotNo = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            eVotYes = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            eVotTopic = new System.Windows.Forms.TextBox();
            bVotUpdate = new System.Windows.Forms.Button();
            eVotList = new System.Windows.Forms.ListView();
            columnHeader63 = new System.Windows.Forms.ColumnHeader();
            columnHeader64 = new System.Windows.Forms.ColumnHeader();
            columnHeader65 = new System.Windows.Forms.ColumnHeader();
            columnHeader66 = new System.Windows.Forms.ColumnHeader();
            columnHeader67 = new System.Windows.Forms.ColumnHeader();
            columnHeader68 = new System.Windows.Forms.ColumnHeader();
            dOpenFileCsv = new System.Windows.Forms.OpenFileDialog();
            nMain = new System.Windows.Forms.MainMenu();
            nPrg = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            nGenConfig = new System.Windows.Forms.MenuItem();
            nGenPrices = new System.Windows.Forms.MenuItem();
            nGenModules = new System.Windows.Forms.MenuItem();
            menuItem9 = new System.Windows.Forms.MenuItem();
            nGenSync = new System.Windows.Forms.MenuItem();
            menuItem1 = new System.Windows.Forms.MenuItem();
            nVieTabAcc = new System.Windows.Forms.MenuItem();
            nVieTabAnn = new System.Windows.Forms.MenuItem();
            nVieTabCon = new System.Windows.Forms.MenuItem();
            nVieTabInv = new System.Windows.Forms.MenuItem();
            nVieTabOrd = new System.Windows.Forms.MenuItem();
            nVieTabRes = new System.Windows.Forms.MenuItem();
            nVieTabSto = new System.Windows.Forms.MenuItem();
            nVieTabVot = new System.Windows.Forms.MenuItem();
            menuItem10 = new System.Windows.Forms.MenuItem();
            nVieReset = new System.Windows.Forms.MenuItem();
            menuItem3 = new System.Windows.Forms.MenuItem();
            nOrdMarkDividend = new System.Windows.Forms.MenuItem();
            nOrdMarkNotAccount = new System.Windows.Forms.MenuItem();
            menuItem8 = new System.Windows.Forms.MenuItem();
            nRepBusiness = new System.Windows.Forms.MenuItem();
            menuItem6 = new System.Windows.Forms.MenuItem();
            nRepOptions = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            nImpComplete = new System.Windows.Forms.MenuItem();
            menuItem7 = new System.Windows.Forms.MenuItem();
            nImpClassicOrders = new System.Windows.Forms.MenuItem();
            nImpClassicStockholders = new System.Windows.Forms.MenuItem();
            menuItem5 = new System.Windows.Forms.MenuItem();
            nExpComplete = new System.Windows.Forms.MenuItem();
            nHlp = new System.Windows.Forms.MenuItem();
            nOrdMarkDiscount = new System.Windows.Forms.MenuItem();
            menuItem12 = new System.Windows.Forms.MenuItem();
            nOrdMarkAccount = new System.Windows.Forms.MenuItem();
            eTabs.SuspendLayout();
            pAcc.SuspendLayout();
            pSto.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox8.SuspendLayout();
            pPri.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            pOrd.SuspendLayout();
            pInv.SuspendLayout();
            groupBox1.SuspendLayout();
            pAnn.SuspendLayout();
            groupBox7.SuspendLayout();
            pCon.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox3.SuspendLayout();
            pVot.SuspendLayout();
            groupBox10.SuspendLayout();
            SuspendLayout();
            // 
            // eTabs
            // 
            this.eTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eTabs.Controls.Add(this.pAcc);
            this.eTabs.Controls.Add(this.pSto);
            this.eTabs.Controls.Add(this.pPri);
            this.eTabs.Controls.Add(this.pOrd);
            this.eTabs.Controls.Add(this.pInv);
            this.eTabs.Controls.Add(this.pAnn);
            this.eTabs.Controls.Add(this.pCon);
            this.eTabs.Controls.Add(this.pVot);
            this.eTabs.Location = new System.Drawing.Point(8, 8);
            this.eTabs.Name = "eTabs";
            this.eTabs.SelectedIndex = 0;
            this.eTabs.Size = new System.Drawing.Size(808, 512);
            this.eTabs.TabIndex = 0;
            this.eTabs.SelectedIndexChanged += new System.EventHandler(this.eTabs_SelectedIndexChanged);
            // 
            // pAcc
            // 
            this.pAcc.Controls.Add(this.bAccReport);
            this.pAcc.Controls.Add(this.bAccRemove);
            this.pAcc.Controls.Add(this.bAccNew);
            this.pAcc.Controls.Add(this.eAccList);
            this.pAcc.Location = new System.Drawing.Point(4, 22);
            this.pAcc.Name = "pAcc";
            this.pAcc.Size = new System.Drawing.Size(800, 486);
            this.pAcc.TabIndex = 6;
            this.pAcc.Text = "Accouting";
            // 
            // bAccReport
            // 
            this.bAccReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAccReport.Location = new System.Drawing.Point(608, 456);
            this.bAccReport.Name = "bAccReport";
            this.bAccReport.Size = new System.Drawing.Size(88, 24);
            this.bAccReport.TabIndex = 4;
            this.bAccReport.Text = "Report";
            this.bAccReport.Click += new System.EventHandler(this.bAccReport_Click);
            // 
            // bAccRemove
            // 
            this.bAccRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAccRemove.Location = new System.Drawing.Point(704, 456);
            this.bAccRemove.Name = "bAccRemove";
            this.bAccRemove.Size = new System.Drawing.Size(88, 24);
            this.bAccRemove.TabIndex = 3;
            this.bAccRemove.Text = "Remove";
            this.bAccRemove.Click += new System.EventHandler(this.bAccRemove_Click);
            // 
            // bAccNew
            // 
            this.bAccNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAccNew.Location = new System.Drawing.Point(512, 456);
            this.bAccNew.Name = "bAccNew";
            this.bAccNew.Size = new System.Drawing.Size(88, 24);
            this.bAccNew.TabIndex = 2;
            this.bAccNew.Text = "New";
            this.bAccNew.Click += new System.EventHandler(this.bAccNew_Click);
            // 
            // eAccList
            // 
            this.eAccList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eAccList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader51,
            this.columnHeader52,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader16,
            this.columnHeader45,
            this.columnHeader47,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader54,
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57,
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader60,
            this.columnHeader61,
            this.columnHeader62});
            this.eAccList.FullRowSelect = true;
            this.eAccList.GridLines = true;
            this.eAccList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eAccList.Location = new System.Drawing.Point(8, 8);
            this.eAccList.MultiSelect = false;
            this.eAccList.Name = "eAccList";
            this.eAccList.Size = new System.Drawing.Size(784, 440);
            this.eAccList.TabIndex = 1;
            this.eAccList.View = System.Windows.Forms.View.Details;
            this.eAccList.DoubleClick += new System.EventHandler(this.eAccList_DoubleClick);
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Date";
            this.columnHeader33.Width = 64;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "Balance (Total)";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader34.Width = 96;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "Balance (Alteration)";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader35.Width = 96;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Assets (Total)";
            this.columnHeader36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader36.Width = 96;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "Assets (Alteration)";
            this.columnHeader51.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader51.Width = 96;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "Assets (Fund)";
            this.columnHeader52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader52.Width = 96;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "Assets (Cash)";
            this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader43.Width = 96;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "Assets (Equipment)";
            this.columnHeader44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader44.Width = 96;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Assets (Resources)";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader16.Width = 96;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "Liabilities (Total)";
            this.columnHeader45.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader45.Width = 96;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "Liabilities (Alteration)";
            this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader47.Width = 96;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "Liabilities (Fund)";
            this.columnHeader49.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader49.Width = 96;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "Liabilities (Shares)";
            this.columnHeader50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader50.Width = 96;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "Turnover (Total)";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader54.Width = 96;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "Turnver (Aleration)";
            this.columnHeader55.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader55.Width = 96;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "Turnover (Open)";
            this.columnHeader56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader56.Width = 96;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "Turnover (Ally)";
            this.columnHeader57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader57.Width = 96;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "Profit (Total)";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader58.Width = 96;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "Profit (Alteration)";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader59.Width = 96;
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "Profit (Open)";
            this.columnHeader60.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader60.Width = 96;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "Profit (Ally)";
            this.columnHeader61.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader61.Width = 96;
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "Dividend";
            this.columnHeader62.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader62.Width = 96;
            // 
            // pSto
            // 
            this.pSto.Controls.Add(this.groupBox9);
            this.pSto.Controls.Add(this.groupBox5);
            this.pSto.Controls.Add(this.bStoNew);
            this.pSto.Controls.Add(this.groupBox8);
            this.pSto.Controls.Add(this.eStoList);
            this.pSto.Controls.Add(this.bStoRemove);
            this.pSto.Location = new System.Drawing.Point(4, 22);
            this.pSto.Name = "pSto";
            this.pSto.Size = new System.Drawing.Size(800, 486);
            this.pSto.TabIndex = 4;
            this.pSto.Text = "Stockholders";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.bStoAllianceUpdate);
            this.groupBox9.Controls.Add(this.eStoAllianceFund);
            this.groupBox9.Location = new System.Drawing.Point(688, 360);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(104, 88);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Alliance fund";
            // 
            // bStoAllianceUpdate
            // 
            this.bStoAllianceUpdate.Location = new System.Drawing.Point(8, 56);
            this.bStoAllianceUpdate.Name = "bStoAllianceUpdate";
            this.bStoAllianceUpdate.Size = new System.Drawing.Size(88, 24);
            this.bStoAllianceUpdate.TabIndex = 14;
            this.bStoAllianceUpdate.Text = "Update";
            this.bStoAllianceUpdate.Click += new System.EventHandler(this.bStoAllianceUpdate_Click);
            // 
            // eStoAllianceFund
            // 
            this.eStoAllianceFund.Location = new System.Drawing.Point(8, 24);
            this.eStoAllianceFund.Name = "eStoAllianceFund";
            this.eStoAllianceFund.Size = new System.Drawing.Size(88, 20);
            this.eStoAllianceFund.TabIndex = 13;
            this.eStoAllianceFund.Text = "";
            this.eStoAllianceFund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.eStoSumVotes);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.eStoSumValue);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.eStoSumShares);
            this.groupBox5.Location = new System.Drawing.Point(688, 184);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(104, 168);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Summary";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 120);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 16);
            this.label16.TabIndex = 8;
            this.label16.Text = "Votes (positive):";
            // 
            // eStoSumVotes
            // 
            this.eStoSumVotes.Enabled = false;
            this.eStoSumVotes.Location = new System.Drawing.Point(8, 136);
            this.eStoSumVotes.Name = "eStoSumVotes";
            this.eStoSumVotes.Size = new System.Drawing.Size(88, 20);
            this.eStoSumVotes.TabIndex = 7;
            this.eStoSumVotes.Text = "";
            this.eStoSumVotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Value:";
            // 
            // eStoSumValue
            // 
            this.eStoSumValue.Enabled = false;
            this.eStoSumValue.Location = new System.Drawing.Point(8, 88);
            this.eStoSumValue.Name = "eStoSumValue";
            this.eStoSumValue.Size = new System.Drawing.Size(88, 20);
            this.eStoSumValue.TabIndex = 5;
            this.eStoSumValue.Text = "";
            this.eStoSumValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 16);
            this.label10.TabIndex = 4;
            this.label10.Text = "Shares (public):";
            // 
            // eStoSumShares
            // 
            this.eStoSumShares.Enabled = false;
            this.eStoSumShares.Location = new System.Drawing.Point(8, 40);
            this.eStoSumShares.Name = "eStoSumShares";
            this.eStoSumShares.Size = new System.Drawing.Size(88, 20);
            this.eStoSumShares.TabIndex = 3;
            this.eStoSumShares.Text = "";
            this.eStoSumShares.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bStoNew
            // 
            this.bStoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bStoNew.Location = new System.Drawing.Point(608, 456);
            this.bStoNew.Name = "bStoNew";
            this.bStoNew.Size = new System.Drawing.Size(88, 24);
            this.bStoNew.TabIndex = 10;
            this.bStoNew.Text = "New";
            this.bStoNew.Click += new System.EventHandler(this.bStoNew_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.eStoCeo);
            this.groupBox8.Controls.Add(this.bStoUpdate);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.eStoName);
            this.groupBox8.Controls.Add(this.eStoShares);
            this.groupBox8.Location = new System.Drawing.Point(688, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(104, 168);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Shareholder";
            // 
            // eStoCeo
            // 
            this.eStoCeo.Enabled = false;
            this.eStoCeo.Location = new System.Drawing.Point(8, 112);
            this.eStoCeo.Name = "eStoCeo";
            this.eStoCeo.Size = new System.Drawing.Size(56, 16);
            this.eStoCeo.TabIndex = 9;
            this.eStoCeo.Text = "CEO.";
            // 
            // bStoUpdate
            // 
            this.bStoUpdate.Enabled = false;
            this.bStoUpdate.Location = new System.Drawing.Point(8, 136);
            this.bStoUpdate.Name = "bStoUpdate";
            this.bStoUpdate.Size = new System.Drawing.Size(88, 24);
            this.bStoUpdate.TabIndex = 8;
            this.bStoUpdate.Text = "Update";
            this.bStoUpdate.Click += new System.EventHandler(this.bStoUpdate_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "Name:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "Shares:";
            // 
            // eStoName
            // 
            this.eStoName.Enabled = false;
            this.eStoName.Location = new System.Drawing.Point(8, 40);
            this.eStoName.Name = "eStoName";
            this.eStoName.Size = new System.Drawing.Size(88, 20);
            this.eStoName.TabIndex = 1;
            this.eStoName.Text = "";
            // 
            // eStoShares
            // 
            this.eStoShares.Enabled = false;
            this.eStoShares.Location = new System.Drawing.Point(8, 80);
            this.eStoShares.Name = "eStoShares";
            this.eStoShares.Size = new System.Drawing.Size(40, 20);
            this.eStoShares.TabIndex = 0;
            this.eStoShares.Text = "";
            this.eStoShares.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // eStoList
            // 
            this.eStoList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eStoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader41,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader42});
            this.eStoList.FullRowSelect = true;
            this.eStoList.GridLines = true;
            this.eStoList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eStoList.Location = new System.Drawing.Point(8, 8);
            this.eStoList.MultiSelect = false;
            this.eStoList.Name = "eStoList";
            this.eStoList.Size = new System.Drawing.Size(672, 440);
            this.eStoList.TabIndex = 2;
            this.eStoList.View = System.Windows.Forms.View.Details;
            this.eStoList.SelectedIndexChanged += new System.EventHandler(this.eStoList_SelectedIndexChanged);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Name";
            this.columnHeader29.Width = 160;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "Category";
            this.columnHeader41.Width = 163;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "Shares";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "Value";
            this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader38.Width = 105;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "Stake";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "Votes";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "Dividend";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bStoRemove
            // 
            this.bStoRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bStoRemove.Enabled = false;
            this.bStoRemove.Location = new System.Drawing.Point(704, 456);
            this.bStoRemove.Name = "bStoRemove";
            this.bStoRemove.Size = new System.Drawing.Size(88, 24);
            this.bStoRemove.TabIndex = 9;
            this.bStoRemove.Text = "Remove";
            this.bStoRemove.Click += new System.EventHandler(this.bStoRemove_Click);
            // 
            // pPri
            // 
            this.pPri.Controls.Add(this.groupBox4);
            this.pPri.Controls.Add(this.groupBox2);
            this.pPri.Controls.Add(this.ePriList);
            this.pPri.Location = new System.Drawing.Point(4, 22);
            this.pPri.Name = "pPri";
            this.pPri.Size = new System.Drawing.Size(800, 486);
            this.pPri.TabIndex = 1;
            this.pPri.Text = "Resources";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.ePriTotal);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.ePriTax);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.ePriSell);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.ePriBuy);
            this.groupBox4.Location = new System.Drawing.Point(688, 264);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(104, 216);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "FWE summary";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 168);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 16);
            this.label14.TabIndex = 10;
            this.label14.Text = "Total:";
            // 
            // ePriTotal
            // 
            this.ePriTotal.Enabled = false;
            this.ePriTotal.Location = new System.Drawing.Point(8, 184);
            this.ePriTotal.Name = "ePriTotal";
            this.ePriTotal.Size = new System.Drawing.Size(88, 20);
            this.ePriTotal.TabIndex = 9;
            this.ePriTotal.Text = "";
            this.ePriTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 120);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 16);
            this.label13.TabIndex = 8;
            this.label13.Text = "Tax:";
            // 
            // ePriTax
            // 
            this.ePriTax.Enabled = false;
            this.ePriTax.Location = new System.Drawing.Point(8, 136);
            this.ePriTax.Name = "ePriTax";
            this.ePriTax.Size = new System.Drawing.Size(88, 20);
            this.ePriTax.TabIndex = 7;
            this.ePriTax.Text = "";
            this.ePriTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 6;
            this.label12.Text = "Sell (Product.):";
            // 
            // ePriSell
            // 
            this.ePriSell.Enabled = false;
            this.ePriSell.Location = new System.Drawing.Point(8, 88);
            this.ePriSell.Name = "ePriSell";
            this.ePriSell.Size = new System.Drawing.Size(88, 20);
            this.ePriSell.TabIndex = 5;
            this.ePriSell.Text = "";
            this.ePriSell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = "Buy (Upkeep):";
            // 
            // ePriBuy
            // 
            this.ePriBuy.Enabled = false;
            this.ePriBuy.Location = new System.Drawing.Point(8, 40);
            this.ePriBuy.Name = "ePriBuy";
            this.ePriBuy.Size = new System.Drawing.Size(88, 20);
            this.ePriBuy.TabIndex = 3;
            this.ePriBuy.Text = "";
            this.ePriBuy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.bPriUpdate);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.ePriSellSb);
            this.groupBox2.Controls.Add(this.ePriBuySb);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ePriSellAlly);
            this.groupBox2.Controls.Add(this.ePriBuyAlly);
            this.groupBox2.Location = new System.Drawing.Point(688, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(104, 248);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prices";
            // 
            // bPriUpdate
            // 
            this.bPriUpdate.Enabled = false;
            this.bPriUpdate.Location = new System.Drawing.Point(8, 208);
            this.bPriUpdate.Name = "bPriUpdate";
            this.bPriUpdate.Size = new System.Drawing.Size(88, 24);
            this.bPriUpdate.TabIndex = 8;
            this.bPriUpdate.Text = "Update";
            this.bPriUpdate.Click += new System.EventHandler(this.bPriUpdate_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Sell (base):";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Buy (base):";
            // 
            // ePriSellSb
            // 
            this.ePriSellSb.Enabled = false;
            this.ePriSellSb.Location = new System.Drawing.Point(8, 136);
            this.ePriSellSb.Name = "ePriSellSb";
            this.ePriSellSb.Size = new System.Drawing.Size(88, 20);
            this.ePriSellSb.TabIndex = 5;
            this.ePriSellSb.Text = "";
            this.ePriSellSb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ePriBuySb
            // 
            this.ePriBuySb.Enabled = false;
            this.ePriBuySb.Location = new System.Drawing.Point(8, 176);
            this.ePriBuySb.Name = "ePriBuySb";
            this.ePriBuySb.Size = new System.Drawing.Size(88, 20);
            this.ePriBuySb.TabIndex = 4;
            this.ePriBuySb.Text = "";
            this.ePriBuySb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Sell (ally):";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Buy (ally):";
            // 
            // ePriSellAlly
            // 
            this.ePriSellAlly.Enabled = false;
            this.ePriSellAlly.Location = new System.Drawing.Point(8, 40);
            this.ePriSellAlly.Name = "ePriSellAlly";
            this.ePriSellAlly.Size = new System.Drawing.Size(88, 20);
            this.ePriSellAlly.TabIndex = 1;
            this.ePriSellAlly.Text = "";
            this.ePriSellAlly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ePriBuyAlly
            // 
            this.ePriBuyAlly.Enabled = false;
            this.ePriBuyAlly.Location = new System.Drawing.Point(8, 80);
            this.ePriBuyAlly.Name = "ePriBuyAlly";
            this.ePriBuyAlly.Size = new System.Drawing.Size(88, 20);
            this.ePriBuyAlly.TabIndex = 0;
            this.ePriBuyAlly.Text = "";
            this.ePriBuyAlly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ePriList
            // 
            this.ePriList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ePriList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.ePriList.FullRowSelect = true;
            this.ePriList.GridLines = true;
            this.ePriList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ePriList.Location = new System.Drawing.Point(8, 8);
            this.ePriList.MultiSelect = false;
            this.ePriList.Name = "ePriList";
            this.ePriList.Size = new System.Drawing.Size(672, 472);
            this.ePriList.TabIndex = 1;
            this.ePriList.View = System.Windows.Forms.View.Details;
            this.ePriList.SelectedIndexChanged += new System.EventHandler(this.ePriList_SelectedIndexChanged);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Name";
            this.columnHeader11.Width = 160;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Sell (planet)";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 55;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Buy (planet)";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 55;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Sell (ally)";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader12.Width = 55;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Buy (ally)";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader13.Width = 55;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Sell (SB)";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 55;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Buy (SB)";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader15.Width = 55;
            // 
            // pOrd
            // 
            this.pOrd.Controls.Add(this.bOrdClone);
            this.pOrd.Controls.Add(this.eOrdHideDividend);
            this.pOrd.Controls.Add(this.bOrdReport);
            this.pOrd.Controls.Add(this.eOrdHideSold);
            this.pOrd.Controls.Add(this.bOrdRemove);
            this.pOrd.Controls.Add(this.bOrdNew);
            this.pOrd.Controls.Add(this.eOrdList);
            this.pOrd.Location = new System.Drawing.Point(4, 22);
            this.pOrd.Name = "pOrd";
            this.pOrd.Size = new System.Drawing.Size(800, 486);
            this.pOrd.TabIndex = 3;
            this.pOrd.Text = "Orders";
            // 
            // bOrdClone
            // 
            this.bOrdClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOrdClone.Location = new System.Drawing.Point(512, 456);
            this.bOrdClone.Name = "bOrdClone";
            this.bOrdClone.Size = new System.Drawing.Size(88, 24);
            this.bOrdClone.TabIndex = 8;
            this.bOrdClone.Text = "Clone";
            this.bOrdClone.Click += new System.EventHandler(this.bOrdClone_Click);
            // 
            // eOrdHideDividend
            // 
            this.eOrdHideDividend.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.eOrdHideDividend.Checked = true;
            this.eOrdHideDividend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eOrdHideDividend.Location = new System.Drawing.Point(168, 456);
            this.eOrdHideDividend.Name = "eOrdHideDividend";
            this.eOrdHideDividend.Size = new System.Drawing.Size(192, 16);
            this.eOrdHideDividend.TabIndex = 7;
            this.eOrdHideDividend.Text = "Hide accounted ship/equipment.";
            this.eOrdHideDividend.CheckedChanged += new System.EventHandler(this.eOrdHideDividend_CheckedChanged);
            // 
            // bOrdReport
            // 
            this.bOrdReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOrdReport.Location = new System.Drawing.Point(608, 456);
            this.bOrdReport.Name = "bOrdReport";
            this.bOrdReport.Size = new System.Drawing.Size(88, 24);
            this.bOrdReport.TabIndex = 6;
            this.bOrdReport.Text = "Report";
            this.bOrdReport.Click += new System.EventHandler(this.bOrdReport_Click);
            // 
            // eOrdHideSold
            // 
            this.eOrdHideSold.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.eOrdHideSold.Location = new System.Drawing.Point(8, 456);
            this.eOrdHideSold.Name = "eOrdHideSold";
            this.eOrdHideSold.Size = new System.Drawing.Size(160, 16);
            this.eOrdHideSold.TabIndex = 5;
            this.eOrdHideSold.Text = "Hide sold ship/equipment.";
            this.eOrdHideSold.CheckedChanged += new System.EventHandler(this.eOrdHideSold_CheckedChanged);
            // 
            // bOrdRemove
            // 
            this.bOrdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOrdRemove.Location = new System.Drawing.Point(704, 456);
            this.bOrdRemove.Name = "bOrdRemove";
            this.bOrdRemove.Size = new System.Drawing.Size(88, 24);
            this.bOrdRemove.TabIndex = 4;
            this.bOrdRemove.Text = "Remove";
            this.bOrdRemove.Click += new System.EventHandler(this.bOrdRemove_Click);
            // 
            // bOrdNew
            // 
            this.bOrdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOrdNew.Location = new System.Drawing.Point(416, 456);
            this.bOrdNew.Name = "bOrdNew";
            this.bOrdNew.Size = new System.Drawing.Size(88, 24);
            this.bOrdNew.TabIndex = 2;
            this.bOrdNew.Text = "New";
            this.bOrdNew.Click += new System.EventHandler(this.bOrdNew_Click);
            // 
            // eOrdList
            // 
            this.eOrdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eOrdList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader28});
            this.eOrdList.FullRowSelect = true;
            this.eOrdList.GridLines = true;
            this.eOrdList.Location = new System.Drawing.Point(8, 8);
            this.eOrdList.Name = "eOrdList";
            this.eOrdList.Size = new System.Drawing.Size(784, 440);
            this.eOrdList.TabIndex = 1;
            this.eOrdList.View = System.Windows.Forms.View.Details;
            this.eOrdList.DoubleClick += new System.EventHandler(this.eOrdList_DoubleClick);
            this.eOrdList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.eOrdList_ColumnClick);
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Ship/Equipment";
            this.columnHeader20.Width = 160;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Ordered";
            this.columnHeader21.Width = 66;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Finished";
            this.columnHeader26.Width = 66;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Sold";
            this.columnHeader27.Width = 66;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Player";
            this.columnHeader22.Width = 95;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Status";
            this.columnHeader23.Width = 64;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Price";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader24.Width = 64;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Discount";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader25.Width = 58;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Comment";
            this.columnHeader28.Width = 120;
            // 
            // pInv
            // 
            this.pInv.Controls.Add(this.eInvRes);
            this.pInv.Controls.Add(this.groupBox1);
            this.pInv.Controls.Add(this.eInvList);
            this.pInv.Location = new System.Drawing.Point(4, 22);
            this.pInv.Name = "pInv";
            this.pInv.Size = new System.Drawing.Size(800, 486);
            this.pInv.TabIndex = 5;
            this.pInv.Text = "Inventory";
            // 
            // eInvRes
            // 
            this.eInvRes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eInvRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader69,
            this.columnHeader70,
            this.columnHeader71,
            this.columnHeader72,
            this.columnHeader73,
            this.columnHeader32,
            this.columnHeader75});
            this.eInvRes.FullRowSelect = true;
            this.eInvRes.GridLines = true;
            this.eInvRes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eInvRes.Location = new System.Drawing.Point(264, 8);
            this.eInvRes.MultiSelect = false;
            this.eInvRes.Name = "eInvRes";
            this.eInvRes.Size = new System.Drawing.Size(528, 472);
            this.eInvRes.TabIndex = 3;
            this.eInvRes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader69
            // 
            this.columnHeader69.Text = "Name";
            this.columnHeader69.Width = 160;
            // 
            // columnHeader70
            // 
            this.columnHeader70.Text = "Amount";
            this.columnHeader70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader71
            // 
            this.columnHeader71.Text = "Min";
            this.columnHeader71.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader72
            // 
            this.columnHeader72.Text = "Max";
            this.columnHeader72.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader73
            // 
            this.columnHeader73.Text = "Production";
            this.columnHeader73.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Upkeep";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader75
            // 
            this.columnHeader75.Text = "Ticks left";
            this.columnHeader75.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.eInvName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.eInvAmount);
            this.groupBox1.Location = new System.Drawing.Point(0, 408);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 72);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Prices";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(184, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Amount:";
            // 
            // eInvName
            // 
            this.eInvName.Enabled = false;
            this.eInvName.Location = new System.Drawing.Point(8, 40);
            this.eInvName.Name = "eInvName";
            this.eInvName.Size = new System.Drawing.Size(168, 20);
            this.eInvName.TabIndex = 9;
            this.eInvName.Text = "";
            this.eInvName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 3;
            this.label7.Text = "Name:";
            // 
            // eInvAmount
            // 
            this.eInvAmount.Enabled = false;
            this.eInvAmount.Location = new System.Drawing.Point(184, 40);
            this.eInvAmount.Name = "eInvAmount";
            this.eInvAmount.Size = new System.Drawing.Size(64, 20);
            this.eInvAmount.TabIndex = 1;
            this.eInvAmount.Text = "";
            this.eInvAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.eInvAmount.TextChanged += new System.EventHandler(this.eInvAmount_TextChanged);
            this.eInvAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eInvAmount_KeyUp);
            // 
            // eInvList
            // 
            this.eInvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eInvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader31,
            this.columnHeader48});
            this.eInvList.FullRowSelect = true;
            this.eInvList.GridLines = true;
            this.eInvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eInvList.Location = new System.Drawing.Point(8, 8);
            this.eInvList.MultiSelect = false;
            this.eInvList.Name = "eInvList";
            this.eInvList.Size = new System.Drawing.Size(248, 392);
            this.eInvList.TabIndex = 1;
            this.eInvList.View = System.Windows.Forms.View.Details;
            this.eInvList.SelectedIndexChanged += new System.EventHandler(this.eInvList_SelectedIndexChanged);
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Name";
            this.columnHeader31.Width = 160;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "Amount";
            this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pAnn
            // 
            this.pAnn.Controls.Add(this.eAnnFilter);
            this.pAnn.Controls.Add(this.bAnnNew);
            this.pAnn.Controls.Add(this.bAnnRemove);
            this.pAnn.Controls.Add(this.groupBox7);
            this.pAnn.Controls.Add(this.eAnnList);
            this.pAnn.Location = new System.Drawing.Point(4, 22);
            this.pAnn.Name = "pAnn";
            this.pAnn.Size = new System.Drawing.Size(800, 486);
            this.pAnn.TabIndex = 7;
            this.pAnn.Text = "Announcements";
            // 
            // eAnnFilter
            // 
            this.eAnnFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eAnnFilter.Location = new System.Drawing.Point(8, 16);
            this.eAnnFilter.Name = "eAnnFilter";
            this.eAnnFilter.Size = new System.Drawing.Size(472, 21);
            this.eAnnFilter.TabIndex = 13;
            this.eAnnFilter.SelectedIndexChanged += new System.EventHandler(this.eAnnCategory_SelectedIndexChanged);
            // 
            // bAnnNew
            // 
            this.bAnnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAnnNew.Location = new System.Drawing.Point(608, 456);
            this.bAnnNew.Name = "bAnnNew";
            this.bAnnNew.Size = new System.Drawing.Size(88, 24);
            this.bAnnNew.TabIndex = 12;
            this.bAnnNew.Text = "New";
            this.bAnnNew.Click += new System.EventHandler(this.bAnnNew_Click);
            // 
            // bAnnRemove
            // 
            this.bAnnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAnnRemove.Enabled = false;
            this.bAnnRemove.Location = new System.Drawing.Point(704, 456);
            this.bAnnRemove.Name = "bAnnRemove";
            this.bAnnRemove.Size = new System.Drawing.Size(88, 24);
            this.bAnnRemove.TabIndex = 11;
            this.bAnnRemove.Text = "Remove";
            this.bAnnRemove.Click += new System.EventHandler(this.bAnnRemove_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.eAnnMinor);
            this.groupBox7.Controls.Add(this.eAnnMajor);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.eAnnCategory);
            this.groupBox7.Controls.Add(this.eAnnDate);
            this.groupBox7.Controls.Add(this.bAnnUpdate);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.eAnnText);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.eAnnTitle);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Location = new System.Drawing.Point(488, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(304, 440);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Announcement";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(232, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "Level:";
            // 
            // eAnnMinor
            // 
            this.eAnnMinor.Enabled = false;
            this.eAnnMinor.Location = new System.Drawing.Point(264, 88);
            this.eAnnMinor.Name = "eAnnMinor";
            this.eAnnMinor.Size = new System.Drawing.Size(32, 20);
            this.eAnnMinor.TabIndex = 17;
            this.eAnnMinor.Text = "";
            this.eAnnMinor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // eAnnMajor
            // 
            this.eAnnMajor.Enabled = false;
            this.eAnnMajor.Location = new System.Drawing.Point(232, 88);
            this.eAnnMajor.Name = "eAnnMajor";
            this.eAnnMajor.Size = new System.Drawing.Size(32, 20);
            this.eAnnMajor.TabIndex = 16;
            this.eAnnMajor.Text = "";
            this.eAnnMajor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(96, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 16);
            this.label20.TabIndex = 15;
            this.label20.Text = "Category:";
            // 
            // eAnnCategory
            // 
            this.eAnnCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eAnnCategory.Enabled = false;
            this.eAnnCategory.Location = new System.Drawing.Point(96, 40);
            this.eAnnCategory.Name = "eAnnCategory";
            this.eAnnCategory.Size = new System.Drawing.Size(200, 21);
            this.eAnnCategory.TabIndex = 14;
            // 
            // eAnnDate
            // 
            this.eAnnDate.CustomFormat = "yyyy-MM-dd";
            this.eAnnDate.Enabled = false;
            this.eAnnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.eAnnDate.Location = new System.Drawing.Point(8, 40);
            this.eAnnDate.Name = "eAnnDate";
            this.eAnnDate.Size = new System.Drawing.Size(80, 20);
            this.eAnnDate.TabIndex = 12;
            // 
            // bAnnUpdate
            // 
            this.bAnnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAnnUpdate.Enabled = false;
            this.bAnnUpdate.Location = new System.Drawing.Point(208, 408);
            this.bAnnUpdate.Name = "bAnnUpdate";
            this.bAnnUpdate.Size = new System.Drawing.Size(88, 24);
            this.bAnnUpdate.TabIndex = 11;
            this.bAnnUpdate.Text = "Update";
            this.bAnnUpdate.Click += new System.EventHandler(this.bAnnUpdate_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 120);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 16);
            this.label19.TabIndex = 9;
            this.label19.Text = "Text:";
            // 
            // eAnnText
            // 
            this.eAnnText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.eAnnText.Enabled = false;
            this.eAnnText.Location = new System.Drawing.Point(8, 136);
            this.eAnnText.Multiline = true;
            this.eAnnText.Name = "eAnnText";
            this.eAnnText.Size = new System.Drawing.Size(288, 264);
            this.eAnnText.TabIndex = 8;
            this.eAnnText.Text = "";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 16);
            this.label18.TabIndex = 7;
            this.label18.Text = "Title:";
            // 
            // eAnnTitle
            // 
            this.eAnnTitle.Enabled = false;
            this.eAnnTitle.Location = new System.Drawing.Point(8, 88);
            this.eAnnTitle.Name = "eAnnTitle";
            this.eAnnTitle.Size = new System.Drawing.Size(216, 20);
            this.eAnnTitle.TabIndex = 6;
            this.eAnnTitle.Text = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 5;
            this.label17.Text = "Date:";
            // 
            // eAnnList
            // 
            this.eAnnList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eAnnList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader84,
            this.columnHeader74,
            this.columnHeader85,
            this.columnHeader86});
            this.eAnnList.FullRowSelect = true;
            this.eAnnList.GridLines = true;
            this.eAnnList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eAnnList.Location = new System.Drawing.Point(8, 48);
            this.eAnnList.MultiSelect = false;
            this.eAnnList.Name = "eAnnList";
            this.eAnnList.Size = new System.Drawing.Size(472, 432);
            this.eAnnList.TabIndex = 2;
            this.eAnnList.View = System.Windows.Forms.View.Details;
            this.eAnnList.SelectedIndexChanged += new System.EventHandler(this.eAnnList_SelectedIndexChanged);
            // 
            // columnHeader84
            // 
            this.columnHeader84.Text = "Date";
            this.columnHeader84.Width = 64;
            // 
            // columnHeader74
            // 
            this.columnHeader74.Text = "Level";
            this.columnHeader74.Width = 40;
            // 
            // columnHeader85
            // 
            this.columnHeader85.Text = "Title";
            this.columnHeader85.Width = 128;
            // 
            // columnHeader86
            // 
            this.columnHeader86.Text = "Text";
            this.columnHeader86.Width = 192;
            // 
            // pCon
            // 
            this.pCon.Controls.Add(this.eConHideNonConstructable);
            this.pCon.Controls.Add(this.groupBox6);
            this.pCon.Controls.Add(this.groupBox3);
            this.pCon.Controls.Add(this.eConList);
            this.pCon.Location = new System.Drawing.Point(4, 22);
            this.pCon.Name = "pCon";
            this.pCon.Size = new System.Drawing.Size(800, 486);
            this.pCon.TabIndex = 0;
            this.pCon.Text = "Construction";
            // 
            // eConHideNonConstructable
            // 
            this.eConHideNonConstructable.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.eConHideNonConstructable.Location = new System.Drawing.Point(8, 304);
            this.eConHideNonConstructable.Name = "eConHideNonConstructable";
            this.eConHideNonConstructable.Size = new System.Drawing.Size(240, 16);
            this.eConHideNonConstructable.TabIndex = 3;
            this.eConHideNonConstructable.Text = "Hide non-constructable ships/equipment.";
            this.eConHideNonConstructable.CheckedChanged += new System.EventHandler(this.eConHideNonConstructable_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.eConCosts);
            this.groupBox6.Location = new System.Drawing.Point(568, 328);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(224, 152);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Construction costs";
            // 
            // eConCosts
            // 
            this.eConCosts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eConCosts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader30,
            this.columnHeader46});
            this.eConCosts.FullRowSelect = true;
            this.eConCosts.GridLines = true;
            this.eConCosts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eConCosts.Location = new System.Drawing.Point(8, 16);
            this.eConCosts.MultiSelect = false;
            this.eConCosts.Name = "eConCosts";
            this.eConCosts.Size = new System.Drawing.Size(208, 128);
            this.eConCosts.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.eConCosts.TabIndex = 1;
            this.eConCosts.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Resource";
            this.columnHeader30.Width = 126;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "Amount";
            this.columnHeader46.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader46.Width = 55;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.groupBox3.Controls.Add(this.eConModule12);
            this.groupBox3.Controls.Add(this.eConModule15);
            this.groupBox3.Controls.Add(this.eConModule14);
            this.groupBox3.Controls.Add(this.eConModule13);
            this.groupBox3.Controls.Add(this.eConModule8);
            this.groupBox3.Controls.Add(this.eConModule11);
            this.groupBox3.Controls.Add(this.eConModule10);
            this.groupBox3.Controls.Add(this.eConModule9);
            this.groupBox3.Controls.Add(this.eConModule4);
            this.groupBox3.Controls.Add(this.eConModule7);
            this.groupBox3.Controls.Add(this.eConModule6);
            this.groupBox3.Controls.Add(this.eConModule5);
            this.groupBox3.Controls.Add(this.eConModule0);
            this.groupBox3.Controls.Add(this.eConModule3);
            this.groupBox3.Controls.Add(this.eConModule2);
            this.groupBox3.Controls.Add(this.eConModule1);
            this.groupBox3.Location = new System.Drawing.Point(8, 328);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(552, 152);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Construction queues";
            // 
            // eConModule12
            // 
            this.eConModule12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule12.Enabled = false;
            this.eConModule12.Location = new System.Drawing.Point(416, 24);
            this.eConModule12.Name = "eConModule12";
            this.eConModule12.Size = new System.Drawing.Size(128, 21);
            this.eConModule12.TabIndex = 28;
            this.eConModule12.SelectedIndexChanged += new System.EventHandler(this.eConModule12_SelectedIndexChanged);
            // 
            // eConModule15
            // 
            this.eConModule15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule15.Enabled = false;
            this.eConModule15.Location = new System.Drawing.Point(416, 120);
            this.eConModule15.Name = "eConModule15";
            this.eConModule15.Size = new System.Drawing.Size(128, 21);
            this.eConModule15.TabIndex = 26;
            this.eConModule15.SelectedIndexChanged += new System.EventHandler(this.eConModule15_SelectedIndexChanged);
            // 
            // eConModule14
            // 
            this.eConModule14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule14.Enabled = false;
            this.eConModule14.Location = new System.Drawing.Point(416, 88);
            this.eConModule14.Name = "eConModule14";
            this.eConModule14.Size = new System.Drawing.Size(128, 21);
            this.eConModule14.TabIndex = 25;
            this.eConModule14.SelectedIndexChanged += new System.EventHandler(this.eConModule14_SelectedIndexChanged);
            // 
            // eConModule13
            // 
            this.eConModule13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule13.Enabled = false;
            this.eConModule13.Location = new System.Drawing.Point(416, 56);
            this.eConModule13.Name = "eConModule13";
            this.eConModule13.Size = new System.Drawing.Size(128, 21);
            this.eConModule13.TabIndex = 24;
            this.eConModule13.SelectedIndexChanged += new System.EventHandler(this.eConModule13_SelectedIndexChanged);
            // 
            // eConModule8
            // 
            this.eConModule8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule8.Enabled = false;
            this.eConModule8.Location = new System.Drawing.Point(280, 24);
            this.eConModule8.Name = "eConModule8";
            this.eConModule8.Size = new System.Drawing.Size(128, 21);
            this.eConModule8.TabIndex = 22;
            this.eConModule8.SelectedIndexChanged += new System.EventHandler(this.eConModule8_SelectedIndexChanged);
            // 
            // eConModule11
            // 
            this.eConModule11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule11.Enabled = false;
            this.eConModule11.Location = new System.Drawing.Point(280, 120);
            this.eConModule11.Name = "eConModule11";
            this.eConModule11.Size = new System.Drawing.Size(128, 21);
            this.eConModule11.TabIndex = 20;
            this.eConModule11.SelectedIndexChanged += new System.EventHandler(this.eConModule11_SelectedIndexChanged);
            // 
            // eConModule10
            // 
            this.eConModule10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule10.Enabled = false;
            this.eConModule10.Location = new System.Drawing.Point(280, 88);
            this.eConModule10.Name = "eConModule10";
            this.eConModule10.Size = new System.Drawing.Size(128, 21);
            this.eConModule10.TabIndex = 19;
            this.eConModule10.SelectedIndexChanged += new System.EventHandler(this.eConModule10_SelectedIndexChanged);
            // 
            // eConModule9
            // 
            this.eConModule9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule9.Enabled = false;
            this.eConModule9.Location = new System.Drawing.Point(280, 56);
            this.eConModule9.Name = "eConModule9";
            this.eConModule9.Size = new System.Drawing.Size(128, 21);
            this.eConModule9.TabIndex = 18;
            this.eConModule9.SelectedIndexChanged += new System.EventHandler(this.eConModule9_SelectedIndexChanged);
            // 
            // eConModule4
            // 
            this.eConModule4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule4.Enabled = false;
            this.eConModule4.Location = new System.Drawing.Point(144, 24);
            this.eConModule4.Name = "eConModule4";
            this.eConModule4.Size = new System.Drawing.Size(128, 21);
            this.eConModule4.TabIndex = 10;
            this.eConModule4.SelectedIndexChanged += new System.EventHandler(this.eConModule4_SelectedIndexChanged);
            // 
            // eConModule7
            // 
            this.eConModule7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule7.Enabled = false;
            this.eConModule7.Location = new System.Drawing.Point(144, 120);
            this.eConModule7.Name = "eConModule7";
            this.eConModule7.Size = new System.Drawing.Size(128, 21);
            this.eConModule7.TabIndex = 8;
            this.eConModule7.SelectedIndexChanged += new System.EventHandler(this.eConModule7_SelectedIndexChanged);
            // 
            // eConModule6
            // 
            this.eConModule6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule6.Enabled = false;
            this.eConModule6.Location = new System.Drawing.Point(144, 88);
            this.eConModule6.Name = "eConModule6";
            this.eConModule6.Size = new System.Drawing.Size(128, 21);
            this.eConModule6.TabIndex = 7;
            this.eConModule6.SelectedIndexChanged += new System.EventHandler(this.eConModule6_SelectedIndexChanged);
            // 
            // eConModule5
            // 
            this.eConModule5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule5.Enabled = false;
            this.eConModule5.Location = new System.Drawing.Point(144, 56);
            this.eConModule5.Name = "eConModule5";
            this.eConModule5.Size = new System.Drawing.Size(128, 21);
            this.eConModule5.TabIndex = 6;
            this.eConModule5.SelectedIndexChanged += new System.EventHandler(this.eConModule5_SelectedIndexChanged);
            // 
            // eConModule0
            // 
            this.eConModule0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule0.Enabled = false;
            this.eConModule0.Location = new System.Drawing.Point(8, 24);
            this.eConModule0.Name = "eConModule0";
            this.eConModule0.Size = new System.Drawing.Size(128, 21);
            this.eConModule0.TabIndex = 4;
            this.eConModule0.SelectedIndexChanged += new System.EventHandler(this.eConModule0_SelectedIndexChanged);
            // 
            // eConModule3
            // 
            this.eConModule3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule3.Enabled = false;
            this.eConModule3.Location = new System.Drawing.Point(8, 120);
            this.eConModule3.Name = "eConModule3";
            this.eConModule3.Size = new System.Drawing.Size(128, 21);
            this.eConModule3.TabIndex = 2;
            this.eConModule3.SelectedIndexChanged += new System.EventHandler(this.eConModule3_SelectedIndexChanged);
            // 
            // eConModule2
            // 
            this.eConModule2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule2.Enabled = false;
            this.eConModule2.Location = new System.Drawing.Point(8, 88);
            this.eConModule2.Name = "eConModule2";
            this.eConModule2.Size = new System.Drawing.Size(128, 21);
            this.eConModule2.TabIndex = 1;
            this.eConModule2.SelectedIndexChanged += new System.EventHandler(this.eConModule2_SelectedIndexChanged);
            // 
            // eConModule1
            // 
            this.eConModule1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eConModule1.Enabled = false;
            this.eConModule1.Location = new System.Drawing.Point(8, 56);
            this.eConModule1.Name = "eConModule1";
            this.eConModule1.Size = new System.Drawing.Size(128, 21);
            this.eConModule1.TabIndex = 0;
            this.eConModule1.SelectedIndexChanged += new System.EventHandler(this.eConModule1_SelectedIndexChanged);
            // 
            // eConList
            // 
            this.eConList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eConList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2,
            this.columnHeader10,
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader19,
            this.columnHeader9});
            this.eConList.FullRowSelect = true;
            this.eConList.GridLines = true;
            this.eConList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eConList.Location = new System.Drawing.Point(8, 8);
            this.eConList.MultiSelect = false;
            this.eConList.Name = "eConList";
            this.eConList.Size = new System.Drawing.Size(784, 288);
            this.eConList.TabIndex = 0;
            this.eConList.View = System.Windows.Forms.View.Details;
            this.eConList.DoubleClick += new System.EventHandler(this.eConList_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Sell (planet)";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Cost (planet)";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 64;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Cost (ally)";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 64;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Sell (open)";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 64;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Profit (open)";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 64;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Discount (Open)";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 48;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Sell (ally)";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 64;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Profit (ally)";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 64;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Discount(ally)";
            this.columnHeader19.Width = 48;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "History";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 48;
            // 
            // pVot
            // 
            this.pVot.Controls.Add(this.bVotNew);
            this.pVot.Controls.Add(this.bVotRemove);
            this.pVot.Controls.Add(this.groupBox10);
            this.pVot.Controls.Add(this.eVotList);
            this.pVot.Location = new System.Drawing.Point(4, 22);
            this.pVot.Name = "pVot";
            this.pVot.Size = new System.Drawing.Size(800, 486);
            this.pVot.TabIndex = 8;
            this.pVot.Text = "Votings";
            // 
            // bVotNew
            // 
            this.bVotNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bVotNew.Location = new System.Drawing.Point(608, 456);
            this.bVotNew.Name = "bVotNew";
            this.bVotNew.Size = new System.Drawing.Size(88, 24);
            this.bVotNew.TabIndex = 12;
            this.bVotNew.Text = "New";
            this.bVotNew.Click += new System.EventHandler(this.bVotNew_Click);
            // 
            // bVotRemove
            // 
            this.bVotRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bVotRemove.Location = new System.Drawing.Point(704, 456);
            this.bVotRemove.Name = "bVotRemove";
            this.bVotRemove.Size = new System.Drawing.Size(88, 24);
            this.bVotRemove.TabIndex = 11;
            this.bVotRemove.Text = "Remove";
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.eVotFinished);
            this.groupBox10.Controls.Add(this.label27);
            this.groupBox10.Controls.Add(this.eVotStarted);
            this.groupBox10.Controls.Add(this.label26);
            this.groupBox10.Controls.Add(this.label25);
            this.groupBox10.Controls.Add(this.eVotDetails);
            this.groupBox10.Controls.Add(this.label24);
            this.groupBox10.Controls.Add(this.eVotAbstain);
            this.groupBox10.Controls.Add(this.label23);
            this.groupBox10.Controls.Add(this.eVotNo);
            this.groupBox10.Controls.Add(this.label22);
            this.groupBox10.Controls.Add(this.eVotYes);
            this.groupBox10.Controls.Add(this.label21);
            this.groupBox10.Controls.Add(this.eVotTopic);
            this.groupBox10.Controls.Add(this.bVotUpdate);
            this.groupBox10.Location = new System.Drawing.Point(608, 8);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(184, 440);
            this.groupBox10.TabIndex = 4;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Voting";
            // 
            // eVotFinished
            // 
            this.eVotFinished.CustomFormat = "yyyy-MM-dd";
            this.eVotFinished.Enabled = false;
            this.eVotFinished.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.eVotFinished.Location = new System.Drawing.Point(96, 40);
            this.eVotFinished.Name = "eVotFinished";
            this.eVotFinished.Size = new System.Drawing.Size(80, 20);
            this.eVotFinished.TabIndex = 26;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(96, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 16);
            this.label27.TabIndex = 25;
            this.label27.Text = "Finished:";
            // 
            // eVotStarted
            // 
            this.eVotStarted.CustomFormat = "yyyy-MM-dd";
            this.eVotStarted.Enabled = false;
            this.eVotStarted.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.eVotStarted.Location = new System.Drawing.Point(8, 40);
            this.eVotStarted.Name = "eVotStarted";
            this.eVotStarted.Size = new System.Drawing.Size(80, 20);
            this.eVotStarted.TabIndex = 24;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 24);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 16);
            this.label26.TabIndex = 23;
            this.label26.Text = "Started:";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 168);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 16);
            this.label25.TabIndex = 22;
            this.label25.Text = "Details:";
            // 
            // eVotDetails
            // 
            this.eVotDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.eVotDetails.Enabled = false;
            this.eVotDetails.Location = new System.Drawing.Point(8, 184);
            this.eVotDetails.Multiline = true;
            this.eVotDetails.Name = "eVotDetails";
            this.eVotDetails.Size = new System.Drawing.Size(168, 216);
            this.eVotDetails.TabIndex = 21;
            this.eVotDetails.Text = "";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(120, 120);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 16);
            this.label24.TabIndex = 20;
            this.label24.Text = "Abstain:";
            // 
            // eVotAbstain
            // 
            this.eVotAbstain.Enabled = false;
            this.eVotAbstain.Location = new System.Drawing.Point(120, 136);
            this.eVotAbstain.Name = "eVotAbstain";
            this.eVotAbstain.Size = new System.Drawing.Size(56, 20);
            this.eVotAbstain.TabIndex = 19;
            this.eVotAbstain.Text = "";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(64, 120);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 16);
            this.label23.TabIndex = 18;
            this.label23.Text = "No:";
            // 
            // eVotNo
            // 
            this.eVotNo.Enabled = false;
            this.eVotNo.Location = new System.Drawing.Point(64, 136);
            this.eVotNo.Name = "eVotNo";
            this.eVotNo.Size = new System.Drawing.Size(48, 20);
            this.eVotNo.TabIndex = 17;
            this.eVotNo.Text = "";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 120);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 16);
            this.label22.TabIndex = 16;
            this.label22.Text = "Yes:";
            // 
            // eVotYes
            // 
            this.eVotYes.Enabled = false;
            this.eVotYes.Location = new System.Drawing.Point(8, 136);
            this.eVotYes.Name = "eVotYes";
            this.eVotYes.Size = new System.Drawing.Size(48, 20);
            this.eVotYes.TabIndex = 15;
            this.eVotYes.Text = "";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 16);
            this.label21.TabIndex = 14;
            this.label21.Text = "Topic:";
            // 
            // eVotTopic
            // 
            this.eVotTopic.Enabled = false;
            this.eVotTopic.Location = new System.Drawing.Point(8, 88);
            this.eVotTopic.Name = "eVotTopic";
            this.eVotTopic.Size = new System.Drawing.Size(168, 20);
            this.eVotTopic.TabIndex = 13;
            this.eVotTopic.Text = "";
            // 
            // bVotUpdate
            // 
            this.bVotUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bVotUpdate.Enabled = false;
            this.bVotUpdate.Location = new System.Drawing.Point(88, 408);
            this.bVotUpdate.Name = "bVotUpdate";
            this.bVotUpdate.Size = new System.Drawing.Size(88, 24);
            this.bVotUpdate.TabIndex = 12;
            this.bVotUpdate.Text = "Update";
            this.bVotUpdate.Click += new System.EventHandler(this.bVotUpdate_Click);
            // 
            // eVotList
            // 
            this.eVotList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eVotList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader63,
            this.columnHeader64,
            this.columnHeader65,
            this.columnHeader66,
            this.columnHeader67,
            this.columnHeader68});
            this.eVotList.FullRowSelect = true;
            this.eVotList.GridLines = true;
            this.eVotList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eVotList.Location = new System.Drawing.Point(8, 8);
            this.eVotList.MultiSelect = false;
            this.eVotList.Name = "eVotList";
            this.eVotList.Size = new System.Drawing.Size(592, 472);
            this.eVotList.TabIndex = 3;
            this.eVotList.View = System.Windows.Forms.View.Details;
            this.eVotList.SelectedIndexChanged += new System.EventHandler(this.eVotList_SelectedIndexChanged);
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "Started";
            this.columnHeader63.Width = 96;
            // 
            // columnHeader64
            // 
            this.columnHeader64.Text = "Topic";
            this.columnHeader64.Width = 196;
            // 
            // columnHeader65
            // 
            this.columnHeader65.Text = "Yes";
            this.columnHeader65.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader65.Width = 64;
            // 
            // columnHeader66
            // 
            this.columnHeader66.Text = "No";
            this.columnHeader66.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader66.Width = 64;
            // 
            // columnHeader67
            // 
            this.columnHeader67.Text = "Abstain";
            this.columnHeader67.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader67.Width = 64;
            // 
            // columnHeader68
            // 
            this.columnHeader68.Text = "Total";
            this.columnHeader68.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader68.Width = 64;
            // 
            // dOpenFileCsv
            // 
            this.dOpenFileCsv.DefaultExt = "csv";
            this.dOpenFileCsv.Filter = "Microsoft Comma Seperated Values (*.csv)|*.csv";
            //
            // nMain
            //
            this.nMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nPrg,
            this.menuItem2,
            this.menuItem1,
            this.menuItem3,
            this.menuItem8,
            this.menuItem4,
            this.menuItem5,
            this.nHlp});
            // 
            // nPrg
            // 
            this.nPrg.Index = 0;
            this.nPrg.Text = "Program";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nGenConfig,
            this.nGenPrices,
            this.nGenModules,
            this.menuItem9,
            this.nGenSync});
            this.menuItem2.Text = "General";
            // 
            // nGenConfig
            // 
            this.nGenConfig.Index = 0;
            this.nGenConfig.Text = "Basic settings ...";
            this.nGenConfig.Click += new System.EventHandler(this.nGenConfig_Click);
            // 
            // nGenPrices
            // 
            this.nGenPrices.Index = 1;
            this.nGenPrices.Text = "Price calculation ...";
            this.nGenPrices.Click += new System.EventHandler(this.nGenPrices_Click);
            // 
            // nGenModules
            // 
            this.nGenModules.Index = 2;
            this.nGenModules.Text = "Configure modules ...";
            this.nGenModules.Click += new System.EventHandler(this.nGenModules_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 3;
            this.menuItem9.Text = "-";
            // 
            // nGenSync
            // 
            this.nGenSync.Index = 4;
            this.nGenSync.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.nGenSync.Text = "Synchronize data with Pardus ...";
            this.nGenSync.Click += new System.EventHandler(this.nGenSync_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nVieTabAcc,
            this.nVieTabAnn,
            this.nVieTabCon,
            this.nVieTabInv,
            this.nVieTabOrd,
            this.nVieTabRes,
            this.nVieTabSto,
            this.nVieTabVot,
            this.menuItem10,
            this.nVieReset});
            this.menuItem1.Text = "View";
            // 
            // nVieTabAcc
            // 
            this.nVieTabAcc.Checked = true;
            this.nVieTabAcc.Index = 0;
            this.nVieTabAcc.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.nVieTabAcc.Text = "Tab Accounting";
            this.nVieTabAcc.Click += new System.EventHandler(this.nVieTabAcc_Click);
            // 
            // nVieTabAnn
            // 
            this.nVieTabAnn.Checked = true;
            this.nVieTabAnn.Index = 1;
            this.nVieTabAnn.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.nVieTabAnn.Text = "Tab Announcements";
            this.nVieTabAnn.Click += new System.EventHandler(this.nVieTabAnn_Click);
            // 
            // nVieTabCon
            // 
            this.nVieTabCon.Checked = true;
            this.nVieTabCon.Index = 2;
            this.nVieTabCon.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.nVieTabCon.Text = "Tab Construction";
            this.nVieTabCon.Click += new System.EventHandler(this.nVieTabCon_Click);
            // 
            // nVieTabInv
            // 
            this.nVieTabInv.Checked = true;
            this.nVieTabInv.Index = 3;
            this.nVieTabInv.Shortcut = System.Windows.Forms.Shortcut.F7;
            this.nVieTabInv.Text = "Tab Inventory";
            this.nVieTabInv.Click += new System.EventHandler(this.nVieTabInv_Click);
            // 
            // nVieTabOrd
            // 
            this.nVieTabOrd.Checked = true;
            this.nVieTabOrd.Index = 4;
            this.nVieTabOrd.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.nVieTabOrd.Text = "Tab Orders";
            this.nVieTabOrd.Click += new System.EventHandler(this.nVieTabOrd_Click);
            // 
            // nVieTabRes
            // 
            this.nVieTabRes.Checked = true;
            this.nVieTabRes.Index = 5;
            this.nVieTabRes.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.nVieTabRes.Text = "Tab Resources";
            this.nVieTabRes.Click += new System.EventHandler(this.nVieTabRes_Click);
            // 
            // nVieTabSto
            // 
            this.nVieTabSto.Checked = true;
            this.nVieTabSto.Index = 6;
            this.nVieTabSto.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.nVieTabSto.Text = "Tab Stockholders";
            this.nVieTabSto.Click += new System.EventHandler(this.nVieTabSto_Click);
            // 
            // nVieTabVot
            // 
            this.nVieTabVot.Checked = true;
            this.nVieTabVot.Index = 7;
            this.nVieTabVot.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.nVieTabVot.Text = "Tab Votings";
            this.nVieTabVot.Click += new System.EventHandler(this.nVieTabVot_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 8;
            this.menuItem10.Text = "-";
            // 
            // nVieReset
            // 
            this.nVieReset.Index = 9;
            this.nVieReset.Text = "Reset to defaults";
            this.nVieReset.Click += new System.EventHandler(this.nVieReset_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nOrdMarkDividend,
            this.nOrdMarkDiscount,
            this.menuItem12,
            this.nOrdMarkAccount,
            this.nOrdMarkNotAccount});
            this.menuItem3.Text = "Orders";
            // 
            // nOrdMarkDividend
            // 
            this.nOrdMarkDividend.Index = 0;
            this.nOrdMarkDividend.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.nOrdMarkDividend.Text = "Mark dividend as paid";
            this.nOrdMarkDividend.Click += new System.EventHandler(this.nOrdMarkDividend_Click);
            // 
            // nOrdMarkNotAccount
            // 
            this.nOrdMarkNotAccount.Index = 4;
            this.nOrdMarkNotAccount.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.nOrdMarkNotAccount.Text = "Mark as not accounted";
            this.nOrdMarkNotAccount.Click += new System.EventHandler(this.nOrdMarkNotAccount_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 4;
            this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nRepBusiness,
            this.menuItem6,
            this.nRepOptions});
            this.menuItem8.Text = "Publishing";
            // 
            // nRepBusiness
            // 
            this.nRepBusiness.Index = 0;
            this.nRepBusiness.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.nRepBusiness.Text = "Create web pages ...";
            this.nRepBusiness.Click += new System.EventHandler(this.nRepBusiness_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "-";
            // 
            // nRepOptions
            // 
            this.nRepOptions.Index = 2;
            this.nRepOptions.Text = "Options ...";
            this.nRepOptions.Click += new System.EventHandler(this.nRepOptions_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 5;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nImpComplete,
            this.menuItem7,
            this.nImpClassicOrders,
            this.nImpClassicStockholders});
            this.menuItem4.Text = "Import";
            // 
            // nImpComplete
            // 
            this.nImpComplete.Index = 0;
            this.nImpComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.nImpComplete.Text = "Import complete base data ...";
            this.nImpComplete.Click += new System.EventHandler(this.nImpComplete_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "-";
            // 
            // nImpClassicOrders
            // 
            this.nImpClassicOrders.Index = 2;
            this.nImpClassicOrders.Text = "Import orders from classic sheet ...";
            this.nImpClassicOrders.Click += new System.EventHandler(this.nImpClassicOrders_Click);
            // 
            // nImpClassicStockholders
            // 
            this.nImpClassicStockholders.Index = 3;
            this.nImpClassicStockholders.Text = "Import stockholders from classic sheet ...";
            this.nImpClassicStockholders.Click += new System.EventHandler(this.nImpClassicStockholders_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 6;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nExpComplete});
            this.menuItem5.Text = "Export";
            // 
            // nExpComplete
            // 
            this.nExpComplete.Index = 0;
            this.nExpComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.nExpComplete.Text = "Export complete base data ...";
            this.nExpComplete.Click += new System.EventHandler(this.nExpComplete_Click);
            // 
            // nHlp
            // 
            this.nHlp.Index = 7;
            this.nHlp.Text = "Help";
            // 
            // nOrdMarkDiscount
            // 
            this.nOrdMarkDiscount.Index = 1;
            this.nOrdMarkDiscount.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.nOrdMarkDiscount.Text = "Mark discount as paid";
            this.nOrdMarkDiscount.Click += new System.EventHandler(this.nOrdMarkDiscount_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 2;
            this.menuItem12.Text = "-";
            // 
            // nOrdMarkAccount
            // 
            this.nOrdMarkAccount.Index = 3;
            this.nOrdMarkAccount.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.nOrdMarkAccount.Text = "Mark as accounted";
            this.nOrdMarkAccount.Click += new System.EventHandler(this.nOrdMarkAccount_Click);
            // 
            // fMain                                                                                   
            //                                                                                         
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(826, 526);
            this.Controls.Add(this.eTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.nMain;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fMain";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fMain_Closing);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.eTabs.ResumeLayout(false);
            this.pAcc.ResumeLayout(false);
            this.pSto.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.pPri.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pOrd.ResumeLayout(false);
            this.pInv.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pAnn.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.pCon.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.pVot.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
