/*
 * Lets the user edit the program's settings in a dialog. On Load, values from the static cConfig
 * store and from Manager.Accounts are copied into the controls. When the dialog closes, they are
 * copied back and cConfig.Update is called. The link labels on the left panel swap which group of
 * tab pages eTabs shows; the pages themselves stay alive as fields. Manager must be assigned
 * before the form loads, because Display, the account handlers and the Closing check all
 * dereference it. FTP sites and accounts are edited one at a time in the fConfigFtp and
 * fConfigAccount dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Brisavel;
using Brisavel.Pardus;

namespace Brisavel.Pardus.Forms {
	public class fConfig : Form {
		private TextBox eArpidBasizer;

		/// <summary>
		/// Supplies the account collection shown on the Pardus page; the caller must set it before
		/// showing the form.
		/// </summary>
		public cManager Manager;
		private Brisavel.MX.Windows.cApplication mApplication;
		private Panel panel1;
		private PictureBox pictureBox2;
		private ImageList eImages;
		private GroupBox groupBox1;
		private GroupBox groupBox4;
		private Label label5;
		private Label label6;
		private GroupBox groupBox6;
		private Button button3;
		private Label label8;
		private RadioButton eBasizerWebPublic2;
		private RadioButton eBasizerWebPublic1;
		private RadioButton eBasizerWebPublic0;
		private TextBox eBasizerWebPublicUrl;
		private RadioButton eBasizerWebPrivate2;
		private RadioButton eBasizerWebPrivate1;
		private RadioButton eBasizerWebPrivate0;
		private TextBox eBasizerWebPrivateUrl;
		private GroupBox groupBox7;
		private GroupBox groupBox10;
		private Button button4;
		private Label label11;
		private TextBox eArpidHelpizer;
		private GroupBox groupBox11;
		private RadioButton eHelpizerWeb2;
		private RadioButton eHelpizerWeb1;
		private RadioButton eHelpizerWeb0;
		private Label label12;
		private TextBox eHelpizerWebUrl;
		private Label label10;
		private TabPage pHlpGeneral;
		private TabPage pHlpFtp;
		private Button bPardusImagesPath;
		private FolderBrowserDialog dFolder;
		private GroupBox groupBox8;
		private GroupBox groupBox2;
		private Button bFtpDelete;
		private Button bFtpCreate;
		private ListView eFtpSites;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ComboBox eHelpizerWebFtp;
		private Label label1;
		private Label label2;
		private ComboBox eBasizerWebPublicFtp;
		private Label label3;
		private ComboBox eBasizerWebPrivateFtp;
		private GroupBox groupBox3;
		private Button button5;
		private Label label13;
		private TextBox textBox2;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private TabPage pGenDownloading;
		private GroupBox groupBox12;
		private Label label4;
		private TextBox ePardusAccountPassword;
		private Label label14;
		private TextBox ePardusAccountMail;
		private LinkLabel nGam;
		private PictureBox nGamImage;
		private GroupBox groupBox13;
		private Label label15;
		private TextBox ePardusVariousUrl;
		private ColumnHeader columnHeader8;
		private GroupBox groupBox14;
		private GroupBox groupBox15;
		private Label label16;
		private GroupBox groupBox16;
		private Label label17;
		private Label label18;
		private ComboBox eSynchrizerMapFtp;
		private Label label19;
		private ComboBox eSynchrizerPublicFtp;
		private ComboBox eSynchrizerPrivateFtp;
		private TextBox eSynchrizerPrivateUrl;
		private Label label21;
		private TextBox eSynchrizerPublicUrl;
		private Label label22;
		private TextBox eSynchrizerMapUrl;
		private TabPage pSynUpload;
		private Label label9;
		private TabPage pGenGeneral;
		private TabPage pGenPardus;
		private TabPage pGenFtp;
		private TabPage pBasGeneral;
		private TabPage pBasFtp;
		private LinkLabel nGen;
		private LinkLabel nBas;
		private TabControl eTabs;
		private LinkLabel nLea;
		private LinkLabel nMap;
		private LinkLabel nSyn;
		private PictureBox nSynImage;
		private PictureBox nMapImage;
		private PictureBox nLeaImage;
		private PictureBox nBasImage;
		private GroupBox groupBox9;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Button bGenPardusDelete;
		private Button bGenPardusCreate;
		private ListView eGenPardusAccounts;
		private LinkLabel nHlp;
		private PictureBox nHlpImage;
		private CheckBox eSdkImagesPreload;
		private CheckBox eSdkDataPresort;
		private TextBox ePardusImagesUrl;
		private TextBox ePardusImagesPath;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent runs first so every control exists before the cApplication helper is
		/// built around this form.
		/// </summary>
		public fConfig() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mApplication = new Brisavel.MX.Windows.cApplication(this);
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

		#region FTP

		/// <summary>
		/// Appends a new site to the shared collection before the dialog opens. The ShowDialog
		/// result is not read, so the site stays in the collection however the dialog is closed.
		/// </summary>
		private void bFtpCreate_Click(object sender, EventArgs e) {
			fConfigFtp iWindow;
			ListViewItem iListViewItem;
			cFtpSite iFtpSite;

			iFtpSite = cConfig.FtpSites.Add();
			iWindow = new fConfigFtp();
			iWindow.FtpSite = iFtpSite;
			iWindow.ShowDialog(this);
			// The whole list is shown again, as the site may be one already listed.
			cConfig.FtpSites.Display(eFtpSites);

			// Refills the six FTP combo boxes so the new site can be picked on the publishing and
			// upload pages.
			DisplayFtpSites();
		}

		private void bFtpDelete_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// MultiSelect is off in the designer, so index 0 is the only possible selection.
		/// </summary>
		private void eFtpSites_DoubleClick(object sender, EventArgs e) {
			fConfigFtp iWindow;
			ListViewItem iListViewItem;
			cFtpSite iFtpSite;

			if (eFtpSites.SelectedItems.Count > 0) {
				iListViewItem = eFtpSites.SelectedItems[0];
				// Each row's Tag holds the cFtpSite it shows; the cast depends on
				// cConfig.FtpSites.Display filling Tag that way.
				iFtpSite = (cFtpSite)(iListViewItem.Tag);
				iWindow = new fConfigFtp();
				iWindow.FtpSite = iFtpSite;
				iWindow.ShowDialog(this);
				// Only the edited row is redrawn from the site after the dialog closes.
				iFtpSite.Display(iListViewItem);
			}
		}

		#endregion

		#region Accounts

		/// <summary>
		/// A new account is added to Manager.Accounts first, then edited in the dialog. A blank row
		/// is appended afterwards and the account fills in its own columns.
		/// </summary>
		private void bGenPardusCreate_Click(object sender, EventArgs e) {
			fConfigAccount iWindow;
			ListViewItem iListViewItem;
			cAccount iAccount;

			iAccount = Manager.Accounts.Add();
			iWindow = new fConfigAccount();
			iWindow.Account = iAccount;
			iWindow.Manager = Manager;
			iWindow.ShowDialog(this);
			iListViewItem = eGenPardusAccounts.Items.Add("");
			iAccount.Display(iListViewItem);
		}

		/// <summary>
		/// Same pattern as the FTP list: the selected row's Tag is the cAccount, and the row is
		/// redrawn after editing.
		/// </summary>
		private void eGenPardusAccounts_DoubleClick(object sender, EventArgs e) {
			fConfigAccount iWindow;
			ListViewItem iListViewItem;
			cAccount iAccount;

			if (eGenPardusAccounts.SelectedItems.Count > 0) {
				iListViewItem = eGenPardusAccounts.SelectedItems[0];
				iAccount = (cAccount)iListViewItem.Tag;
				iWindow = new fConfigAccount();
				iWindow.Account = iAccount;
				iWindow.Manager = Manager;
				iWindow.ShowDialog(this);
				iAccount.Display(iListViewItem);
			}
		}

		#endregion

		/// <summary>
		/// The path box changes only when the folder dialog returns OK; Cancel leaves the previous
		/// text.
		/// </summary>
		private void bPardusImagesPath_Click(object sender, EventArgs e) {
			if (dFolder.ShowDialog(this) == DialogResult.OK)
				ePardusImagesPath.Text = dFolder.SelectedPath;
		}

		/// <summary>
		/// The close is blocked while no account exists. Answering Yes kills the current process at
		/// once, so nothing on the form is saved. Answering No sets Cancel and keeps the dialog
		/// open.
		/// </summary>
		private void fConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (Manager.Accounts.Count == 0) {
				if (MessageBox.Show(this, "No Pardus account defined. PardusTools need at least one valid account definition !\r\n\r\nDo you want to quit this program now ?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes) {
					Process.GetCurrentProcess().Kill();
				} else {
					e.Cancel = true;
				}
			} else {
				// Controls are copied into cConfig first so that cConfig.Update persists the
				// edited values rather than the old ones.
				UpdateTabs();
				cConfig.Update();
			}
		}

		/// <summary>
		/// Fields are filled before the tabs are rearranged. The designer adds all nine pages to
		/// eTabs, so they are cleared and the General group is shown by calling its link handler
		/// directly; that handler ignores its arguments, so null is passed.
		/// </summary>
		private void fConfig_Load(object sender, EventArgs e) {
			Display();
			DisplayIcons();
			DisplayFtpSites();
			eTabs.TabPages.Clear();
			nGen_LinkClicked(this, null);
		}

		/// <summary>
		/// Each link handler clears eTabs and adds only its own pages. Cleared pages stay
		/// referenced by their fields and can be added again later.
		/// </summary>
		private void nBas_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			eTabs.TabPages.Clear();
			eTabs.TabPages.Add(pBasGeneral);
			eTabs.TabPages.Add(pBasFtp);
		}

		private void nGen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			eTabs.TabPages.Clear();
			eTabs.TabPages.Add(pGenGeneral);
			eTabs.TabPages.Add(pGenPardus);
			eTabs.TabPages.Add(pGenFtp);
		}

		private void nHlp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			eTabs.TabPages.Clear();
			eTabs.TabPages.Add(pHlpGeneral);
			eTabs.TabPages.Add(pHlpFtp);
		}

		private void nSyn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			eTabs.TabPages.Clear();
			eTabs.TabPages.Add(pSynUpload);
		}

		#region Conf method

		/// <summary>
		/// Copies every setting from cConfig into its control; UpdateTabs does the reverse.
		/// </summary>
		private void Display() {
			eSdkDataPresort.Checked = cConfig.SdkDataPresort;
			eSdkImagesPreload.Checked = cConfig.SdkImagesPreload;

			ePardusAccountMail.Text = cConfig.PardusAccountMail;
			ePardusAccountPassword.Text = cConfig.PardusAccountPassword;
			ePardusImagesPath.Text = cConfig.PardusImagesPath;
			ePardusImagesUrl.Text = cConfig.PardusImagesUrl;
			ePardusVariousUrl.Text = cConfig.PardusVariousUrl;

			Manager.Accounts.Display(eGenPardusAccounts);
			cConfig.FtpSites.Display(eFtpSites);

			// The key is shown as its string form and rebuilt from the text in UpdateTabs.
			eArpidBasizer.Text = cConfig.ArpidBasizer.ToString();
			eBasizerWebPublicUrl.Text = cConfig.BasizerWebPublicUrl;
			// Stored value 2 checks button 1 and value 1 checks button 2; UpdateTabs applies the
			// inverse mapping. Example: BasizerWebPublic = 2 checks eBasizerWebPublic1, labelled
			// "Confirm uploading.". A value outside 0 to 2 matches no case, so the designer
			// default, button 0, stays checked.
			switch (cConfig.BasizerWebPublic) {
				case 0:
					eBasizerWebPublic0.Checked = true;
					break;
				case 2:
					eBasizerWebPublic1.Checked = true;
					break;
				case 1:
					eBasizerWebPublic2.Checked = true;
					break;
			}
			eBasizerWebPrivateUrl.Text = cConfig.BasizerWebPrivateUrl;
			// Uses the same 0/2/1 mapping as the public site.
			switch (cConfig.BasizerWebPrivate) {
				case 0:
					eBasizerWebPrivate0.Checked = true;
					break;
				case 2:
					eBasizerWebPrivate1.Checked = true;
					break;
				case 1:
					eBasizerWebPrivate2.Checked = true;
					break;
			}

			eArpidHelpizer.Text = cConfig.ArpidHelpizer.ToString();
			eHelpizerWebUrl.Text = cConfig.HelpizerWebUrl;
			// Uses the same 0/2/1 mapping as the Basizer buttons.
			switch (cConfig.HelpizerWeb) {
				case 0:
					eHelpizerWeb0.Checked = true;
					break;
				case 2:
					eHelpizerWeb1.Checked = true;
					break;
				case 1:
					eHelpizerWeb2.Checked = true;
					break;
			}

			eSynchrizerMapUrl.Text = cConfig.SynchrizerMapUrl;
			eSynchrizerPublicUrl.Text = cConfig.SynchrizerPublicUrl;
			eSynchrizerPrivateUrl.Text = cConfig.SynchrizerPrivateUrl;
		}

		/// <summary>
		/// Each combo is filled from the shared site list, with the site currently configured for
		/// that slot passed in as the second argument.
		/// </summary>
		private void DisplayFtpSites() {
			cConfig.FtpSites.Display(eBasizerWebPublicFtp, cConfig.BasizerWebPublicFtp);
			cConfig.FtpSites.Display(eBasizerWebPrivateFtp, cConfig.BasizerWebPrivateFtp);
			cConfig.FtpSites.Display(eHelpizerWebFtp, cConfig.HelpizerWebFtp);
			cConfig.FtpSites.Display(eSynchrizerMapFtp, cConfig.SynchrizerMapFtp);
			cConfig.FtpSites.Display(eSynchrizerPublicFtp, cConfig.SynchrizerPublicFtp);
			cConfig.FtpSites.Display(eSynchrizerPrivateFtp, cConfig.SynchrizerPrivateFtp);
		}

		/// <summary>
		/// A link whose application cFtpSite-independent check reports not installed is disabled,
		/// and a disabled LinkLabel does not raise LinkClicked. Gamizer, Leadizer and Mapizer have
		/// no click handlers wired.
		/// </summary>
		private void DisplayIcons() {
			nBas.Enabled = cConfig.ApplicationInstalled("Basizer");
			nGam.Enabled = cConfig.ApplicationInstalled("Gamizer");
			nHlp.Enabled = cConfig.ApplicationInstalled("Helpizer");
			nLea.Enabled = cConfig.ApplicationInstalled("Leadizer");
			nMap.Enabled = cConfig.ApplicationInstalled("Mapizer");
			nSyn.Enabled = cConfig.ApplicationInstalled("Synchrizer");
		}

		/// <summary>
		/// Writes the controls back into cConfig and saves the accounts; fConfig_Closing calls it
		/// just before cConfig.Update.
		/// </summary>
		private void UpdateTabs() {
			cConfig.SdkDataPresort = eSdkDataPresort.Checked;
			cConfig.SdkImagesPreload = eSdkImagesPreload.Checked;

			cConfig.PardusAccountMail = ePardusAccountMail.Text;
			cConfig.PardusAccountPassword = ePardusAccountPassword.Text;
			cConfig.PardusImagesPath = ePardusImagesPath.Text;
			cConfig.PardusImagesUrl = ePardusImagesUrl.Text;
			cConfig.PardusVariousUrl = ePardusVariousUrl.Text;
			Manager.Accounts.Save();

			// A new cArpid is built from whatever text is in the box each time the dialog closes.
			cConfig.ArpidBasizer = new MX.Security.cArpid(eArpidBasizer.Text);
			// An unselected combo (SelectedIndex -1) stores null. Otherwise SelectedItem is cast
			// to cFtpSite, which relies on the combos having been filled with site objects by
			// DisplayFtpSites.
			cConfig.BasizerWebPublicFtp = eBasizerWebPublicFtp.SelectedIndex < 0 ? null : (cFtpSite)eBasizerWebPublicFtp.SelectedItem;
			cConfig.BasizerWebPublicUrl = eBasizerWebPublicUrl.Text;
			// The radio buttons share a group box, so exactly one is checked. The lines translate
			// button 1 to value 2 and button 2 to value 1, matching Display.
			if (eBasizerWebPublic0.Checked) cConfig.BasizerWebPublic = 0;
			if (eBasizerWebPublic1.Checked) cConfig.BasizerWebPublic = 2;
			if (eBasizerWebPublic2.Checked) cConfig.BasizerWebPublic = 1;
			cConfig.BasizerWebPrivateFtp = eBasizerWebPrivateFtp.SelectedIndex < 0 ? null : (cFtpSite)eBasizerWebPrivateFtp.SelectedItem;
			cConfig.BasizerWebPrivateUrl = eBasizerWebPrivateUrl.Text;
			if (eBasizerWebPrivate0.Checked) cConfig.BasizerWebPrivate = 0;
			if (eBasizerWebPrivate1.Checked) cConfig.BasizerWebPrivate = 2;
			if (eBasizerWebPrivate2.Checked) cConfig.BasizerWebPrivate = 1;

			cConfig.ArpidHelpizer = new MX.Security.cArpid(eArpidHelpizer.Text);
			// Follows the same null-on-no-selection rule as the Basizer combos.
			cConfig.HelpizerWebFtp = eHelpizerWebFtp.SelectedIndex < 0 ? null : (cFtpSite)eHelpizerWebFtp.SelectedItem;
			cConfig.HelpizerWebUrl = eHelpizerWebUrl.Text;
			// Uses the same inverted 1/2 mapping as the Basizer buttons.
			if (eHelpizerWeb0.Checked) cConfig.HelpizerWeb = 0;
			if (eHelpizerWeb1.Checked) cConfig.HelpizerWeb = 2;
			if (eHelpizerWeb2.Checked) cConfig.HelpizerWeb = 1;

			// The three upload slots follow the same null-on-no-selection rule.
			cConfig.SynchrizerMapFtp = eSynchrizerMapFtp.SelectedIndex < 0 ? null : (cFtpSite)eSynchrizerMapFtp.SelectedItem;
			cConfig.SynchrizerPublicFtp = eSynchrizerPublicFtp.SelectedIndex < 0 ? null : (cFtpSite)eSynchrizerPublicFtp.SelectedItem;
			cConfig.SynchrizerPrivateFtp = eSynchrizerPrivateFtp.SelectedIndex < 0 ? null : (cFtpSite)eSynchrizerPrivateFtp.SelectedItem;
			cConfig.SynchrizerMapUrl = eSynchrizerMapUrl.Text;
			cConfig.SynchrizerPublicUrl = eSynchrizerPublicUrl.Text;
			cConfig.SynchrizerPrivateUrl = eSynchrizerPrivateUrl.Text;
		}

		#endregion


		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fConfig));
			this.eTabs = new System.Windows.Forms.TabControl();
			this.pGenGeneral = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.eSdkDataPresort = new System.Windows.Forms.CheckBox();
			this.eSdkImagesPreload = new System.Windows.Forms.CheckBox();
			this.pGenPardus = new System.Windows.Forms.TabPage();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.ePardusVariousUrl = new System.Windows.Forms.TextBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ePardusAccountPassword = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.ePardusAccountMail = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.bGenPardusDelete = new System.Windows.Forms.Button();
			this.bGenPardusCreate = new System.Windows.Forms.Button();
			this.eGenPardusAccounts = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.bPardusImagesPath = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.ePardusImagesUrl = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ePardusImagesPath = new System.Windows.Forms.TextBox();
			this.pGenDownloading = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.button5 = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.pBasGeneral = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.button3 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.eArpidBasizer = new System.Windows.Forms.TextBox();
			this.pBasFtp = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.eBasizerWebPublicFtp = new System.Windows.Forms.ComboBox();
			this.eBasizerWebPublic2 = new System.Windows.Forms.RadioButton();
			this.eBasizerWebPublic1 = new System.Windows.Forms.RadioButton();
			this.eBasizerWebPublic0 = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.eBasizerWebPublicUrl = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.eBasizerWebPrivateFtp = new System.Windows.Forms.ComboBox();
			this.eBasizerWebPrivate2 = new System.Windows.Forms.RadioButton();
			this.eBasizerWebPrivate1 = new System.Windows.Forms.RadioButton();
			this.eBasizerWebPrivate0 = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.eBasizerWebPrivateUrl = new System.Windows.Forms.TextBox();
			this.pGenFtp = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.bFtpDelete = new System.Windows.Forms.Button();
			this.bFtpCreate = new System.Windows.Forms.Button();
			this.eFtpSites = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.pHlpGeneral = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.button4 = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.eArpidHelpizer = new System.Windows.Forms.TextBox();
			this.pHlpFtp = new System.Windows.Forms.TabPage();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.eHelpizerWebFtp = new System.Windows.Forms.ComboBox();
			this.eHelpizerWeb2 = new System.Windows.Forms.RadioButton();
			this.eHelpizerWeb1 = new System.Windows.Forms.RadioButton();
			this.eHelpizerWeb0 = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.eHelpizerWebUrl = new System.Windows.Forms.TextBox();
			this.eImages = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.nGam = new System.Windows.Forms.LinkLabel();
			this.nGamImage = new System.Windows.Forms.PictureBox();
			this.nHlp = new System.Windows.Forms.LinkLabel();
			this.nHlpImage = new System.Windows.Forms.PictureBox();
			this.nSyn = new System.Windows.Forms.LinkLabel();
			this.nMap = new System.Windows.Forms.LinkLabel();
			this.nLea = new System.Windows.Forms.LinkLabel();
			this.nBas = new System.Windows.Forms.LinkLabel();
			this.nGen = new System.Windows.Forms.LinkLabel();
			this.nSynImage = new System.Windows.Forms.PictureBox();
			this.nMapImage = new System.Windows.Forms.PictureBox();
			this.nLeaImage = new System.Windows.Forms.PictureBox();
			this.nBasImage = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.dFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.pSynUpload = new System.Windows.Forms.TabPage();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.eSynchrizerMapFtp = new System.Windows.Forms.ComboBox();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.eSynchrizerPublicFtp = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.eSynchrizerPrivateFtp = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.eSynchrizerPrivateUrl = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.eSynchrizerPublicUrl = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.eSynchrizerMapUrl = new System.Windows.Forms.TextBox();
			this.eTabs.SuspendLayout();
			this.pGenGeneral.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pGenPardus.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.pGenDownloading.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.pBasGeneral.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.pBasFtp.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.pGenFtp.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pHlpGeneral.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.pHlpFtp.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pSynUpload.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.SuspendLayout();
			// 
			// eTabs
			// 
			this.eTabs.Controls.Add(this.pBasGeneral);
			this.eTabs.Controls.Add(this.pGenGeneral);
			this.eTabs.Controls.Add(this.pGenPardus);
			this.eTabs.Controls.Add(this.pBasFtp);
			this.eTabs.Controls.Add(this.pGenFtp);
			this.eTabs.Controls.Add(this.pGenDownloading);
			this.eTabs.Controls.Add(this.pHlpGeneral);
			this.eTabs.Controls.Add(this.pHlpFtp);
			this.eTabs.Controls.Add(this.pSynUpload);
			this.eTabs.ImageList = this.eImages;
			this.eTabs.Location = new System.Drawing.Point(136, 8);
			this.eTabs.Name = "eTabs";
			this.eTabs.SelectedIndex = 0;
			this.eTabs.Size = new System.Drawing.Size(464, 416);
			this.eTabs.TabIndex = 1;
			// 
			// pGenGeneral
			// 
			this.pGenGeneral.Controls.Add(this.groupBox1);
			this.pGenGeneral.ImageIndex = 0;
			this.pGenGeneral.Location = new System.Drawing.Point(4, 23);
			this.pGenGeneral.Name = "pGenGeneral";
			this.pGenGeneral.Size = new System.Drawing.Size(456, 389);
			this.pGenGeneral.TabIndex = 0;
			this.pGenGeneral.Text = "General";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.eSdkDataPresort);
			this.groupBox1.Controls.Add(this.eSdkImagesPreload);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Performance";
			// 
			// eSdkDataPresort
			// 
			this.eSdkDataPresort.Location = new System.Drawing.Point(16, 24);
			this.eSdkDataPresort.Name = "eSdkDataPresort";
			this.eSdkDataPresort.Size = new System.Drawing.Size(384, 16);
			this.eSdkDataPresort.TabIndex = 1;
			this.eSdkDataPresort.Text = "Presort all data on startup (recommended).";
			// 
			// eSdkImagesPreload
			// 
			this.eSdkImagesPreload.Location = new System.Drawing.Point(16, 48);
			this.eSdkImagesPreload.Name = "eSdkImagesPreload";
			this.eSdkImagesPreload.Size = new System.Drawing.Size(384, 16);
			this.eSdkImagesPreload.TabIndex = 0;
			this.eSdkImagesPreload.Text = "Preload all images on startup (not recommended).";
			// 
			// pGenPardus
			// 
			this.pGenPardus.Controls.Add(this.groupBox13);
			this.pGenPardus.Controls.Add(this.groupBox12);
			this.pGenPardus.Controls.Add(this.groupBox9);
			this.pGenPardus.Controls.Add(this.groupBox4);
			this.pGenPardus.ImageIndex = 0;
			this.pGenPardus.Location = new System.Drawing.Point(4, 23);
			this.pGenPardus.Name = "pGenPardus";
			this.pGenPardus.Size = new System.Drawing.Size(456, 389);
			this.pGenPardus.TabIndex = 1;
			this.pGenPardus.Text = "Pardus";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.label15);
			this.groupBox13.Controls.Add(this.ePardusVariousUrl);
			this.groupBox13.Location = new System.Drawing.Point(232, 88);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(216, 120);
			this.groupBox13.TabIndex = 3;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Various";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 24);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(160, 16);
			this.label15.TabIndex = 5;
			this.label15.Text = "URL for online content:";
			// 
			// ePardusVariousUrl
			// 
			this.ePardusVariousUrl.Location = new System.Drawing.Point(8, 40);
			this.ePardusVariousUrl.Name = "ePardusVariousUrl";
			this.ePardusVariousUrl.Size = new System.Drawing.Size(200, 20);
			this.ePardusVariousUrl.TabIndex = 4;
			this.ePardusVariousUrl.Text = "";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.label4);
			this.groupBox12.Controls.Add(this.ePardusAccountPassword);
			this.groupBox12.Controls.Add(this.label14);
			this.groupBox12.Controls.Add(this.ePardusAccountMail);
			this.groupBox12.Location = new System.Drawing.Point(8, 8);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(440, 72);
			this.groupBox12.TabIndex = 2;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Auto-Logon";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(280, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Pardus account password:";
			// 
			// ePardusAccountPassword
			// 
			this.ePardusAccountPassword.Location = new System.Drawing.Point(280, 40);
			this.ePardusAccountPassword.Name = "ePardusAccountPassword";
			this.ePardusAccountPassword.PasswordChar = '*';
			this.ePardusAccountPassword.Size = new System.Drawing.Size(152, 20);
			this.ePardusAccountPassword.TabIndex = 8;
			this.ePardusAccountPassword.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(120, 16);
			this.label14.TabIndex = 7;
			this.label14.Text = "Pardus account mail:";
			// 
			// ePardusAccountMail
			// 
			this.ePardusAccountMail.Location = new System.Drawing.Point(8, 40);
			this.ePardusAccountMail.Name = "ePardusAccountMail";
			this.ePardusAccountMail.Size = new System.Drawing.Size(264, 20);
			this.ePardusAccountMail.TabIndex = 6;
			this.ePardusAccountMail.Text = "";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.bGenPardusDelete);
			this.groupBox9.Controls.Add(this.bGenPardusCreate);
			this.groupBox9.Controls.Add(this.eGenPardusAccounts);
			this.groupBox9.Location = new System.Drawing.Point(8, 216);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(440, 168);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Accounts";
			// 
			// bGenPardusDelete
			// 
			this.bGenPardusDelete.Location = new System.Drawing.Point(344, 136);
			this.bGenPardusDelete.Name = "bGenPardusDelete";
			this.bGenPardusDelete.Size = new System.Drawing.Size(88, 24);
			this.bGenPardusDelete.TabIndex = 2;
			this.bGenPardusDelete.Text = "Delete";
			this.bGenPardusDelete.Enabled = false;
			// 
			// bGenPardusCreate
			// 
			this.bGenPardusCreate.Location = new System.Drawing.Point(248, 136);
			this.bGenPardusCreate.Name = "bGenPardusCreate";
			this.bGenPardusCreate.Size = new System.Drawing.Size(88, 24);
			this.bGenPardusCreate.TabIndex = 1;
			this.bGenPardusCreate.Text = "Create";
			this.bGenPardusCreate.Click += new System.EventHandler(this.bGenPardusCreate_Click);
			// 
			// eGenPardusAccounts
			// 
			this.eGenPardusAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnHeader1,
																								  this.columnHeader2,
																								  this.columnHeader3,
																								  this.columnHeader8});
			this.eGenPardusAccounts.FullRowSelect = true;
			this.eGenPardusAccounts.GridLines = true;
			this.eGenPardusAccounts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.eGenPardusAccounts.LabelWrap = false;
			this.eGenPardusAccounts.Location = new System.Drawing.Point(8, 24);
			this.eGenPardusAccounts.MultiSelect = false;
			this.eGenPardusAccounts.Name = "eGenPardusAccounts";
			this.eGenPardusAccounts.Size = new System.Drawing.Size(424, 104);
			this.eGenPardusAccounts.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.eGenPardusAccounts.TabIndex = 0;
			this.eGenPardusAccounts.View = System.Windows.Forms.View.Details;
			this.eGenPardusAccounts.DoubleClick += new System.EventHandler(this.eGenPardusAccounts_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 154;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Race";
			this.columnHeader2.Width = 95;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Faction";
			this.columnHeader3.Width = 99;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Default";
			this.columnHeader8.Width = 47;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.bPardusImagesPath);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.ePardusImagesUrl);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.ePardusImagesPath);
			this.groupBox4.Location = new System.Drawing.Point(8, 88);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(216, 120);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Images";
			// 
			// bPardusImagesPath
			// 
			this.bPardusImagesPath.Location = new System.Drawing.Point(184, 88);
			this.bPardusImagesPath.Name = "bPardusImagesPath";
			this.bPardusImagesPath.Size = new System.Drawing.Size(24, 20);
			this.bPardusImagesPath.TabIndex = 6;
			this.bPardusImagesPath.Text = "...";
			this.bPardusImagesPath.Click += new System.EventHandler(this.bPardusImagesPath_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(184, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "URL for online images:";
			// 
			// ePardusImagesUrl
			// 
			this.ePardusImagesUrl.Location = new System.Drawing.Point(8, 40);
			this.ePardusImagesUrl.Name = "ePardusImagesUrl";
			this.ePardusImagesUrl.Size = new System.Drawing.Size(200, 20);
			this.ePardusImagesUrl.TabIndex = 4;
			this.ePardusImagesUrl.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(192, 16);
			this.label5.TabIndex = 3;
			this.label5.Text = "Path to local image pack:";
			// 
			// ePardusImagesPath
			// 
			this.ePardusImagesPath.Location = new System.Drawing.Point(8, 88);
			this.ePardusImagesPath.Name = "ePardusImagesPath";
			this.ePardusImagesPath.Size = new System.Drawing.Size(168, 20);
			this.ePardusImagesPath.TabIndex = 2;
			this.ePardusImagesPath.Text = "";
			// 
			// pGenDownloading
			// 
			this.pGenDownloading.Controls.Add(this.groupBox3);
			this.pGenDownloading.ImageIndex = 0;
			this.pGenDownloading.Location = new System.Drawing.Point(4, 23);
			this.pGenDownloading.Name = "pGenDownloading";
			this.pGenDownloading.Size = new System.Drawing.Size(456, 389);
			this.pGenDownloading.TabIndex = 7;
			this.pGenDownloading.Text = "Downloading";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButton3);
			this.groupBox3.Controls.Add(this.radioButton2);
			this.groupBox3.Controls.Add(this.radioButton1);
			this.groupBox3.Controls.Add(this.button5);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.textBox2);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(440, 144);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Safe downloads";
			// 
			// radioButton3
			// 
			this.radioButton3.Checked = true;
			this.radioButton3.Location = new System.Drawing.Point(8, 72);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(424, 16);
			this.radioButton3.TabIndex = 13;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "Safe downloads.";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(8, 48);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(424, 16);
			this.radioButton2.TabIndex = 12;
			this.radioButton2.Text = "Direct downloads.";
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(8, 24);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(424, 16);
			this.radioButton1.TabIndex = 11;
			this.radioButton1.Text = "Offline - Disable all downloads.";
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(408, 112);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(24, 20);
			this.button5.TabIndex = 10;
			this.button5.Text = "...";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(24, 96);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(336, 16);
			this.label13.TabIndex = 9;
			this.label13.Text = "Path to temporary directory for downloads:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(24, 112);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(376, 20);
			this.textBox2.TabIndex = 8;
			this.textBox2.Text = "";
			// 
			// pBasGeneral
			// 
			this.pBasGeneral.Controls.Add(this.groupBox6);
			this.pBasGeneral.ImageIndex = 1;
			this.pBasGeneral.Location = new System.Drawing.Point(4, 23);
			this.pBasGeneral.Name = "pBasGeneral";
			this.pBasGeneral.Size = new System.Drawing.Size(456, 389);
			this.pBasGeneral.TabIndex = 3;
			this.pBasGeneral.Text = "General";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.button3);
			this.groupBox6.Controls.Add(this.label8);
			this.groupBox6.Controls.Add(this.eArpidBasizer);
			this.groupBox6.Location = new System.Drawing.Point(8, 8);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(440, 72);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Authentifcation";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(376, 40);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(56, 20);
			this.button3.TabIndex = 7;
			this.button3.Text = "Validate";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(336, 16);
			this.label8.TabIndex = 5;
			this.label8.Text = "Application key:";
			// 
			// eArpidBasizer
			// 
			this.eArpidBasizer.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.eArpidBasizer.Location = new System.Drawing.Point(8, 40);
			this.eArpidBasizer.Name = "eArpidBasizer";
			this.eArpidBasizer.Size = new System.Drawing.Size(360, 20);
			this.eArpidBasizer.TabIndex = 4;
			this.eArpidBasizer.Text = "";
			// 
			// pBasFtp
			// 
			this.pBasFtp.Controls.Add(this.groupBox7);
			this.pBasFtp.Controls.Add(this.groupBox8);
			this.pBasFtp.ImageIndex = 1;
			this.pBasFtp.Location = new System.Drawing.Point(4, 23);
			this.pBasFtp.Name = "pBasFtp";
			this.pBasFtp.Size = new System.Drawing.Size(456, 389);
			this.pBasFtp.TabIndex = 4;
			this.pBasFtp.Text = "Publishing";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label2);
			this.groupBox7.Controls.Add(this.eBasizerWebPublicFtp);
			this.groupBox7.Controls.Add(this.eBasizerWebPublic2);
			this.groupBox7.Controls.Add(this.eBasizerWebPublic1);
			this.groupBox7.Controls.Add(this.eBasizerWebPublic0);
			this.groupBox7.Controls.Add(this.label10);
			this.groupBox7.Controls.Add(this.eBasizerWebPublicUrl);
			this.groupBox7.Location = new System.Drawing.Point(8, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(440, 152);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Public web site";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "FTP site:";
			// 
			// eBasizerWebPublicFtp
			// 
			this.eBasizerWebPublicFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eBasizerWebPublicFtp.Location = new System.Drawing.Point(8, 120);
			this.eBasizerWebPublicFtp.Name = "eBasizerWebPublicFtp";
			this.eBasizerWebPublicFtp.Size = new System.Drawing.Size(200, 21);
			this.eBasizerWebPublicFtp.TabIndex = 7;
			// 
			// eBasizerWebPublic2
			// 
			this.eBasizerWebPublic2.Location = new System.Drawing.Point(8, 72);
			this.eBasizerWebPublic2.Name = "eBasizerWebPublic2";
			this.eBasizerWebPublic2.Size = new System.Drawing.Size(232, 16);
			this.eBasizerWebPublic2.TabIndex = 4;
			this.eBasizerWebPublic2.Text = "Automatic uploading.";
			// 
			// eBasizerWebPublic1
			// 
			this.eBasizerWebPublic1.Location = new System.Drawing.Point(8, 48);
			this.eBasizerWebPublic1.Name = "eBasizerWebPublic1";
			this.eBasizerWebPublic1.Size = new System.Drawing.Size(232, 16);
			this.eBasizerWebPublic1.TabIndex = 3;
			this.eBasizerWebPublic1.Text = "Confirm uploading.";
			// 
			// eBasizerWebPublic0
			// 
			this.eBasizerWebPublic0.Checked = true;
			this.eBasizerWebPublic0.Location = new System.Drawing.Point(8, 24);
			this.eBasizerWebPublic0.Name = "eBasizerWebPublic0";
			this.eBasizerWebPublic0.Size = new System.Drawing.Size(232, 16);
			this.eBasizerWebPublic0.TabIndex = 2;
			this.eBasizerWebPublic0.TabStop = true;
			this.eBasizerWebPublic0.Text = "No uploading.";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(216, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(136, 16);
			this.label10.TabIndex = 1;
			this.label10.Text = "Directory:";
			// 
			// eBasizerWebPublicUrl
			// 
			this.eBasizerWebPublicUrl.Location = new System.Drawing.Point(216, 120);
			this.eBasizerWebPublicUrl.Name = "eBasizerWebPublicUrl";
			this.eBasizerWebPublicUrl.Size = new System.Drawing.Size(216, 20);
			this.eBasizerWebPublicUrl.TabIndex = 0;
			this.eBasizerWebPublicUrl.Text = "";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label3);
			this.groupBox8.Controls.Add(this.eBasizerWebPrivateFtp);
			this.groupBox8.Controls.Add(this.eBasizerWebPrivate2);
			this.groupBox8.Controls.Add(this.eBasizerWebPrivate1);
			this.groupBox8.Controls.Add(this.eBasizerWebPrivate0);
			this.groupBox8.Controls.Add(this.label9);
			this.groupBox8.Controls.Add(this.eBasizerWebPrivateUrl);
			this.groupBox8.Location = new System.Drawing.Point(8, 168);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(440, 152);
			this.groupBox8.TabIndex = 5;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Private web site";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "FTP site:";
			// 
			// eBasizerWebPrivateFtp
			// 
			this.eBasizerWebPrivateFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eBasizerWebPrivateFtp.Location = new System.Drawing.Point(8, 120);
			this.eBasizerWebPrivateFtp.Name = "eBasizerWebPrivateFtp";
			this.eBasizerWebPrivateFtp.Size = new System.Drawing.Size(200, 21);
			this.eBasizerWebPrivateFtp.TabIndex = 7;
			// 
			// eBasizerWebPrivate2
			// 
			this.eBasizerWebPrivate2.Location = new System.Drawing.Point(8, 72);
			this.eBasizerWebPrivate2.Name = "eBasizerWebPrivate2";
			this.eBasizerWebPrivate2.Size = new System.Drawing.Size(232, 16);
			this.eBasizerWebPrivate2.TabIndex = 4;
			this.eBasizerWebPrivate2.Text = "Automatic uploading.";
			// 
			// eBasizerWebPrivate1
			// 
			this.eBasizerWebPrivate1.Location = new System.Drawing.Point(8, 48);
			this.eBasizerWebPrivate1.Name = "eBasizerWebPrivate1";
			this.eBasizerWebPrivate1.Size = new System.Drawing.Size(232, 16);
			this.eBasizerWebPrivate1.TabIndex = 3;
			this.eBasizerWebPrivate1.Text = "Confirm uploading.";
			// 
			// eBasizerWebPrivate0
			// 
			this.eBasizerWebPrivate0.Checked = true;
			this.eBasizerWebPrivate0.Location = new System.Drawing.Point(8, 24);
			this.eBasizerWebPrivate0.Name = "eBasizerWebPrivate0";
			this.eBasizerWebPrivate0.Size = new System.Drawing.Size(232, 16);
			this.eBasizerWebPrivate0.TabIndex = 2;
			this.eBasizerWebPrivate0.TabStop = true;
			this.eBasizerWebPrivate0.Text = "No uploading.";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(216, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(136, 16);
			this.label9.TabIndex = 1;
			this.label9.Text = "Directory:";
			// 
			// eBasizerWebPrivateUrl
			// 
			this.eBasizerWebPrivateUrl.Location = new System.Drawing.Point(216, 120);
			this.eBasizerWebPrivateUrl.Name = "eBasizerWebPrivateUrl";
			this.eBasizerWebPrivateUrl.Size = new System.Drawing.Size(216, 20);
			this.eBasizerWebPrivateUrl.TabIndex = 0;
			this.eBasizerWebPrivateUrl.Text = "";
			// 
			// pGenFtp
			// 
			this.pGenFtp.Controls.Add(this.groupBox2);
			this.pGenFtp.ImageIndex = 0;
			this.pGenFtp.Location = new System.Drawing.Point(4, 23);
			this.pGenFtp.Name = "pGenFtp";
			this.pGenFtp.Size = new System.Drawing.Size(456, 389);
			this.pGenFtp.TabIndex = 2;
			this.pGenFtp.Text = "FTP";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.bFtpDelete);
			this.groupBox2.Controls.Add(this.bFtpCreate);
			this.groupBox2.Controls.Add(this.eFtpSites);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(440, 376);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "FTP Sites";
			// 
			// bFtpDelete
			// 
			this.bFtpDelete.Location = new System.Drawing.Point(344, 344);
			this.bFtpDelete.Name = "bFtpDelete";
			this.bFtpDelete.Size = new System.Drawing.Size(88, 24);
			this.bFtpDelete.TabIndex = 2;
			this.bFtpDelete.Text = "Delete";
			this.bFtpDelete.Enabled = false;
			this.bFtpDelete.Click += new System.EventHandler(this.bFtpDelete_Click);
			// 
			// bFtpCreate
			// 
			this.bFtpCreate.Location = new System.Drawing.Point(248, 344);
			this.bFtpCreate.Name = "bFtpCreate";
			this.bFtpCreate.Size = new System.Drawing.Size(88, 24);
			this.bFtpCreate.TabIndex = 1;
			this.bFtpCreate.Text = "Create";
			this.bFtpCreate.Click += new System.EventHandler(this.bFtpCreate_Click);
			// 
			// eFtpSites
			// 
			this.eFtpSites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader4,
																						 this.columnHeader5,
																						 this.columnHeader6,
																						 this.columnHeader7});
			this.eFtpSites.FullRowSelect = true;
			this.eFtpSites.GridLines = true;
			this.eFtpSites.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.eFtpSites.LabelWrap = false;
			this.eFtpSites.Location = new System.Drawing.Point(8, 24);
			this.eFtpSites.MultiSelect = false;
			this.eFtpSites.Name = "eFtpSites";
			this.eFtpSites.Size = new System.Drawing.Size(424, 312);
			this.eFtpSites.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.eFtpSites.TabIndex = 0;
			this.eFtpSites.View = System.Windows.Forms.View.Details;
			this.eFtpSites.DoubleClick += new System.EventHandler(this.eFtpSites_DoubleClick);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Name";
			this.columnHeader4.Width = 141;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Domain";
			this.columnHeader5.Width = 107;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Port";
			this.columnHeader6.Width = 38;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Root directory";
			this.columnHeader7.Width = 103;
			// 
			// pHlpGeneral
			// 
			this.pHlpGeneral.Controls.Add(this.groupBox10);
			this.pHlpGeneral.ImageIndex = 3;
			this.pHlpGeneral.Location = new System.Drawing.Point(4, 23);
			this.pHlpGeneral.Name = "pHlpGeneral";
			this.pHlpGeneral.Size = new System.Drawing.Size(456, 389);
			this.pHlpGeneral.TabIndex = 5;
			this.pHlpGeneral.Text = "General";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.button4);
			this.groupBox10.Controls.Add(this.label11);
			this.groupBox10.Controls.Add(this.eArpidHelpizer);
			this.groupBox10.Location = new System.Drawing.Point(8, 8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(440, 72);
			this.groupBox10.TabIndex = 4;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Authentifcation";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(376, 40);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(56, 20);
			this.button4.TabIndex = 7;
			this.button4.Text = "Validate";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(336, 16);
			this.label11.TabIndex = 5;
			this.label11.Text = "Application key:";
			// 
			// eArpidHelpizer
			// 
			this.eArpidHelpizer.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.eArpidHelpizer.Location = new System.Drawing.Point(8, 40);
			this.eArpidHelpizer.Name = "eArpidHelpizer";
			this.eArpidHelpizer.Size = new System.Drawing.Size(360, 20);
			this.eArpidHelpizer.TabIndex = 4;
			this.eArpidHelpizer.Text = "";
			// 
			// pHlpFtp
			// 
			this.pHlpFtp.Controls.Add(this.groupBox11);
			this.pHlpFtp.ImageIndex = 3;
			this.pHlpFtp.Location = new System.Drawing.Point(4, 23);
			this.pHlpFtp.Name = "pHlpFtp";
			this.pHlpFtp.Size = new System.Drawing.Size(456, 389);
			this.pHlpFtp.TabIndex = 6;
			this.pHlpFtp.Text = "Publishing";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label1);
			this.groupBox11.Controls.Add(this.eHelpizerWebFtp);
			this.groupBox11.Controls.Add(this.eHelpizerWeb2);
			this.groupBox11.Controls.Add(this.eHelpizerWeb1);
			this.groupBox11.Controls.Add(this.eHelpizerWeb0);
			this.groupBox11.Controls.Add(this.label12);
			this.groupBox11.Controls.Add(this.eHelpizerWebUrl);
			this.groupBox11.Location = new System.Drawing.Point(8, 8);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(440, 152);
			this.groupBox11.TabIndex = 2;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Web site";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "FTP site:";
			// 
			// eHelpizerWebFtp
			// 
			this.eHelpizerWebFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eHelpizerWebFtp.Location = new System.Drawing.Point(8, 120);
			this.eHelpizerWebFtp.Name = "eHelpizerWebFtp";
			this.eHelpizerWebFtp.Size = new System.Drawing.Size(200, 21);
			this.eHelpizerWebFtp.TabIndex = 5;
			// 
			// eHelpizerWeb2
			// 
			this.eHelpizerWeb2.Location = new System.Drawing.Point(8, 72);
			this.eHelpizerWeb2.Name = "eHelpizerWeb2";
			this.eHelpizerWeb2.Size = new System.Drawing.Size(232, 16);
			this.eHelpizerWeb2.TabIndex = 4;
			this.eHelpizerWeb2.Text = "Automatic uploading.";
			// 
			// eHelpizerWeb1
			// 
			this.eHelpizerWeb1.Location = new System.Drawing.Point(8, 48);
			this.eHelpizerWeb1.Name = "eHelpizerWeb1";
			this.eHelpizerWeb1.Size = new System.Drawing.Size(232, 16);
			this.eHelpizerWeb1.TabIndex = 3;
			this.eHelpizerWeb1.Text = "Confirm uploading.";
			// 
			// eHelpizerWeb0
			// 
			this.eHelpizerWeb0.Checked = true;
			this.eHelpizerWeb0.Location = new System.Drawing.Point(8, 24);
			this.eHelpizerWeb0.Name = "eHelpizerWeb0";
			this.eHelpizerWeb0.Size = new System.Drawing.Size(232, 16);
			this.eHelpizerWeb0.TabIndex = 2;
			this.eHelpizerWeb0.TabStop = true;
			this.eHelpizerWeb0.Text = "No uploading.";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(216, 104);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(136, 16);
			this.label12.TabIndex = 1;
			this.label12.Text = "Directory:";
			// 
			// eHelpizerWebUrl
			// 
			this.eHelpizerWebUrl.Location = new System.Drawing.Point(216, 120);
			this.eHelpizerWebUrl.Name = "eHelpizerWebUrl";
			this.eHelpizerWebUrl.Size = new System.Drawing.Size(216, 20);
			this.eHelpizerWebUrl.TabIndex = 0;
			this.eHelpizerWebUrl.Text = "";
			// 
			// eImages
			// 
			this.eImages.ImageSize = new System.Drawing.Size(16, 16);
			this.eImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("eImages.ImageStream")));
			this.eImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.nGam);
			this.panel1.Controls.Add(this.nGamImage);
			this.panel1.Controls.Add(this.nHlp);
			this.panel1.Controls.Add(this.nHlpImage);
			this.panel1.Controls.Add(this.nSyn);
			this.panel1.Controls.Add(this.nMap);
			this.panel1.Controls.Add(this.nLea);
			this.panel1.Controls.Add(this.nBas);
			this.panel1.Controls.Add(this.nGen);
			this.panel1.Controls.Add(this.nSynImage);
			this.panel1.Controls.Add(this.nMapImage);
			this.panel1.Controls.Add(this.nLeaImage);
			this.panel1.Controls.Add(this.nBasImage);
			this.panel1.Controls.Add(this.pictureBox2);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(120, 416);
			this.panel1.TabIndex = 2;
			// 
			// nGam
			// 
			this.nGam.Enabled = false;
			this.nGam.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nGam.Location = new System.Drawing.Point(48, 128);
			this.nGam.Name = "nGam";
			this.nGam.Size = new System.Drawing.Size(64, 24);
			this.nGam.TabIndex = 14;
			this.nGam.TabStop = true;
			this.nGam.Text = "Gamizer";
			this.nGam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nGamImage
			// 
			this.nGamImage.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.nGamImage.Image = ((System.Drawing.Image)(resources.GetObject("nGamImage.Image")));
			this.nGamImage.Location = new System.Drawing.Point(8, 120);
			this.nGamImage.Name = "nGamImage";
			this.nGamImage.Size = new System.Drawing.Size(32, 32);
			this.nGamImage.TabIndex = 13;
			this.nGamImage.TabStop = false;
			// 
			// nHlp
			// 
			this.nHlp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nHlp.Location = new System.Drawing.Point(48, 184);
			this.nHlp.Name = "nHlp";
			this.nHlp.Size = new System.Drawing.Size(64, 24);
			this.nHlp.TabIndex = 12;
			this.nHlp.TabStop = true;
			this.nHlp.Text = "Helpizer";
			this.nHlp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nHlp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.nHlp_LinkClicked);
			// 
			// nHlpImage
			// 
			this.nHlpImage.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.nHlpImage.Image = ((System.Drawing.Image)(resources.GetObject("nHlpImage.Image")));
			this.nHlpImage.Location = new System.Drawing.Point(8, 176);
			this.nHlpImage.Name = "nHlpImage";
			this.nHlpImage.Size = new System.Drawing.Size(32, 32);
			this.nHlpImage.TabIndex = 11;
			this.nHlpImage.TabStop = false;
			// 
			// nSyn
			// 
			this.nSyn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nSyn.Location = new System.Drawing.Point(48, 352);
			this.nSyn.Name = "nSyn";
			this.nSyn.Size = new System.Drawing.Size(64, 24);
			this.nSyn.TabIndex = 10;
			this.nSyn.TabStop = true;
			this.nSyn.Text = "Synchrizer";
			this.nSyn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nSyn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.nSyn_LinkClicked);
			// 
			// nMap
			// 
			this.nMap.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nMap.Location = new System.Drawing.Point(48, 296);
			this.nMap.Name = "nMap";
			this.nMap.Size = new System.Drawing.Size(64, 24);
			this.nMap.TabIndex = 9;
			this.nMap.TabStop = true;
			this.nMap.Text = "Mapizer";
			this.nMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nLea
			// 
			this.nLea.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nLea.Location = new System.Drawing.Point(48, 240);
			this.nLea.Name = "nLea";
			this.nLea.Size = new System.Drawing.Size(64, 24);
			this.nLea.TabIndex = 8;
			this.nLea.TabStop = true;
			this.nLea.Text = "Leadizer";
			this.nLea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nBas
			// 
			this.nBas.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nBas.Location = new System.Drawing.Point(48, 72);
			this.nBas.Name = "nBas";
			this.nBas.Size = new System.Drawing.Size(64, 24);
			this.nBas.TabIndex = 7;
			this.nBas.TabStop = true;
			this.nBas.Text = "Basizer";
			this.nBas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nBas.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.nBas_LinkClicked);
			// 
			// nGen
			// 
			this.nGen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.nGen.Location = new System.Drawing.Point(48, 16);
			this.nGen.Name = "nGen";
			this.nGen.Size = new System.Drawing.Size(64, 24);
			this.nGen.TabIndex = 6;
			this.nGen.TabStop = true;
			this.nGen.Text = "General";
			this.nGen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nGen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.nGen_LinkClicked);
			// 
			// nSynImage
			// 
			this.nSynImage.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.nSynImage.Image = ((System.Drawing.Image)(resources.GetObject("nSynImage.Image")));
			this.nSynImage.Location = new System.Drawing.Point(8, 344);
			this.nSynImage.Name = "nSynImage";
			this.nSynImage.Size = new System.Drawing.Size(32, 32);
			this.nSynImage.TabIndex = 5;
			this.nSynImage.TabStop = false;
			// 
			// nMapImage
			// 
			this.nMapImage.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.nMapImage.Image = ((System.Drawing.Image)(resources.GetObject("nMapImage.Image")));
			this.nMapImage.Location = new System.Drawing.Point(8, 288);
			this.nMapImage.Name = "nMapImage";
			this.nMapImage.Size = new System.Drawing.Size(32, 32);
			this.nMapImage.TabIndex = 4;
			this.nMapImage.TabStop = false;
			// 
			// nLeaImage
			// 
			this.nLeaImage.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.nLeaImage.Image = ((System.Drawing.Image)(resources.GetObject("nLeaImage.Image")));
			this.nLeaImage.Location = new System.Drawing.Point(8, 232);
			this.nLeaImage.Name = "nLeaImage";
			this.nLeaImage.Size = new System.Drawing.Size(32, 32);
			this.nLeaImage.TabIndex = 3;
			this.nLeaImage.TabStop = false;
			// 
			// nBasImage
			// 
			this.nBasImage.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.nBasImage.Image = ((System.Drawing.Image)(resources.GetObject("nBasImage.Image")));
			this.nBasImage.Location = new System.Drawing.Point(8, 64);
			this.nBasImage.Name = "nBasImage";
			this.nBasImage.Size = new System.Drawing.Size(32, 32);
			this.nBasImage.TabIndex = 2;
			this.nBasImage.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(8, 8);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// pSynUpload
			// 
			this.pSynUpload.Controls.Add(this.groupBox14);
			this.pSynUpload.Controls.Add(this.groupBox15);
			this.pSynUpload.Controls.Add(this.groupBox16);
			this.pSynUpload.ImageIndex = 5;
			this.pSynUpload.Location = new System.Drawing.Point(4, 23);
			this.pSynUpload.Name = "pSynUpload";
			this.pSynUpload.Size = new System.Drawing.Size(456, 389);
			this.pSynUpload.TabIndex = 8;
			this.pSynUpload.Text = "Upload";
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.label22);
			this.groupBox14.Controls.Add(this.eSynchrizerMapUrl);
			this.groupBox14.Controls.Add(this.label16);
			this.groupBox14.Controls.Add(this.eSynchrizerMapFtp);
			this.groupBox14.Location = new System.Drawing.Point(8, 8);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(440, 72);
			this.groupBox14.TabIndex = 0;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Map";
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.label19);
			this.groupBox15.Controls.Add(this.eSynchrizerPrivateUrl);
			this.groupBox15.Controls.Add(this.label18);
			this.groupBox15.Controls.Add(this.eSynchrizerPrivateFtp);
			this.groupBox15.Location = new System.Drawing.Point(8, 168);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(440, 72);
			this.groupBox15.TabIndex = 1;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Private";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(136, 16);
			this.label16.TabIndex = 8;
			this.label16.Text = "FTP site:";
			// 
			// eSynchrizerMapFtp
			// 
			this.eSynchrizerMapFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eSynchrizerMapFtp.Location = new System.Drawing.Point(8, 40);
			this.eSynchrizerMapFtp.Name = "eSynchrizerMapFtp";
			this.eSynchrizerMapFtp.Size = new System.Drawing.Size(200, 21);
			this.eSynchrizerMapFtp.TabIndex = 7;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.label21);
			this.groupBox16.Controls.Add(this.eSynchrizerPublicUrl);
			this.groupBox16.Controls.Add(this.label17);
			this.groupBox16.Controls.Add(this.eSynchrizerPublicFtp);
			this.groupBox16.Location = new System.Drawing.Point(8, 88);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(440, 72);
			this.groupBox16.TabIndex = 9;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Public";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(136, 16);
			this.label17.TabIndex = 8;
			this.label17.Text = "FTP site:";
			// 
			// eSynchrizerPublicFtp
			// 
			this.eSynchrizerPublicFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eSynchrizerPublicFtp.Location = new System.Drawing.Point(8, 40);
			this.eSynchrizerPublicFtp.Name = "eSynchrizerPublicFtp";
			this.eSynchrizerPublicFtp.Size = new System.Drawing.Size(200, 21);
			this.eSynchrizerPublicFtp.TabIndex = 7;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(136, 16);
			this.label18.TabIndex = 10;
			this.label18.Text = "FTP site:";
			// 
			// eSynchrizerPrivateFtp
			// 
			this.eSynchrizerPrivateFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eSynchrizerPrivateFtp.Location = new System.Drawing.Point(8, 40);
			this.eSynchrizerPrivateFtp.Name = "eSynchrizerPrivateFtp";
			this.eSynchrizerPrivateFtp.Size = new System.Drawing.Size(200, 21);
			this.eSynchrizerPrivateFtp.TabIndex = 9;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(216, 24);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(136, 16);
			this.label19.TabIndex = 12;
			this.label19.Text = "Directory:";
			// 
			// eSynchrizerPrivateUrl
			// 
			this.eSynchrizerPrivateUrl.Location = new System.Drawing.Point(216, 40);
			this.eSynchrizerPrivateUrl.Name = "eSynchrizerPrivateUrl";
			this.eSynchrizerPrivateUrl.Size = new System.Drawing.Size(216, 20);
			this.eSynchrizerPrivateUrl.TabIndex = 11;
			this.eSynchrizerPrivateUrl.Text = "";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(216, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(136, 16);
			this.label21.TabIndex = 14;
			this.label21.Text = "Directory:";
			// 
			// eSynchrizerPublicUrl
			// 
			this.eSynchrizerPublicUrl.Location = new System.Drawing.Point(216, 40);
			this.eSynchrizerPublicUrl.Name = "eSynchrizerPublicUrl";
			this.eSynchrizerPublicUrl.Size = new System.Drawing.Size(216, 20);
			this.eSynchrizerPublicUrl.TabIndex = 13;
			this.eSynchrizerPublicUrl.Text = "";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(216, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(136, 16);
			this.label22.TabIndex = 14;
			this.label22.Text = "Directory:";
			// 
			// eSynchrizerMapUrl
			// 
			this.eSynchrizerMapUrl.Location = new System.Drawing.Point(216, 40);
			this.eSynchrizerMapUrl.Name = "eSynchrizerMapUrl";
			this.eSynchrizerMapUrl.Size = new System.Drawing.Size(216, 20);
			this.eSynchrizerMapUrl.TabIndex = 13;
			this.eSynchrizerMapUrl.Text = "";
			// 
			// fConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(610, 432);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.eTabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "fConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "fConfig";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fConfig_Closing);
			this.Load += new System.EventHandler(this.fConfig_Load);
			this.eTabs.ResumeLayout(false);
			this.pGenGeneral.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pGenPardus.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.pGenDownloading.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.pBasGeneral.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.pBasFtp.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.pGenFtp.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.pHlpGeneral.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.pHlpFtp.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.pSynUpload.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
