/*
 * Regenerates the web pages into the public and private output folders, then uploads each folder
 * over FTP. The Create handler empties both folders and writes each page group that Check accepts
 * and the publishing configuration enables. It then connects to the public and private FTP sites
 * in turn while advancing a seven-step progress bar. Check reads the Complete/Selected radio
 * buttons and the checked list, whose defaults the Load handler sets. Manager must be assigned
 * before Create is clicked, since the publishing flags and every page generator come from it.
 */
namespace Brisavel.Pardus.Forms
{
	using Brisavel.Pardus.Web;

	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.IO;

	using Microsoft.Win32;

	using Brisavel.MX.Windows;

	public class fPublishWebsite : System.Windows.Forms.Form
	{
		public cSbManager Manager;
		private cApplication mApplication;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ePublicDir;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ePrivateDir;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckedListBox ePages;
		private System.Windows.Forms.RadioButton eComplete;
		private System.Windows.Forms.RadioButton eSelected;
		private System.Windows.Forms.CheckBox ePublic;
		private System.Windows.Forms.CheckBox ePrivate;
		private System.Windows.Forms.Button bCreate;
		private System.Windows.Forms.ProgressBar eProgress;

		public fPublishWebsite()
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();
			mApplication = new cApplication(this);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.Container components = null;

		private void bCreate_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			bCreate.Enabled = false;
			eProgress.Value = 0;
			// The work runs on the UI thread, so DoEvents lets the wait cursor, the disabled
			// button and the progress bar repaint before the long steps.
			Application.DoEvents();
			// Only files directly inside each folder are deleted; subfolders and their contents
			// stay, and a missing folder makes GetFiles throw before any page is written.
			ClearDirectory(cConfig.BasizerWebPrivatePath);
			ClearDirectory(cConfig.BasizerWebPublicPath);
			cFtpSite mSite;
			cSbConfigPublishing mConfig = Manager.SbConfig.Publishing;
			// Complete upload ---------------------------------------------
			if(Check(-1))
			{
				// Check(-1) is true only in Complete mode, so the shared resources and the map and
				// calculator pages are regenerated only for a complete upload.
				cWsPage.CopyResources();
				if(mConfig.WsMap)
					new cWsMap(Manager).Save();
				if(mConfig.WsCalculator)
					new cWsCalc(Manager).Save();
			}
			// [Index] -----------------------------------------------------
			if(Check(0))
				new cWsIndex(Manager).Save();
			// [News] ------------------------------------------------------
			if(Check(1))
			{
				if(mConfig.WsShips)
					new cWsSales(Manager,1,"i_ships.html").Save();
				if(mConfig.WsArmors)
					new cWsSales(Manager,2,"i_armors.html").Save();
				if(mConfig.WsDrives)
					new cWsSales(Manager,3,"i_drives.html").Save();
				if(mConfig.WsLasers)
					new cWsSales(Manager,4,"i_lasers.html").Save();
				if(mConfig.WsMissiles)
					new cWsSales(Manager,5,"i_missiles.html").Save();
				if(mConfig.WsShields)
					new cWsSales(Manager,6,"i_shields.html").Save();
				if(mConfig.WsSpecials)
					new cWsSales(Manager,7,"i_specials.html").Save();
				if(mConfig.WsCustomersHall)
					new cWsCustomersHall(Manager).Save();
			}
			// [Bookings] --------------------------------------------------
			if(Check(2))
				if(mConfig.WsOrders)
					new cWsBookings(Manager).Save();
			// [Commodities] -----------------------------------------------
			if(Check(3))
				if(mConfig.WsResources)
					new cWsCommodities(Manager).Save();
			// [Accounting] ------------------------------------------------
			if(Check(4))
				if(mConfig.WsAccountings)
					new cWsAccountings(Manager).Save();
			// [StockHolders] ----------------------------------------------
			if(Check(5))
				if(mConfig.WsStockholders)
					new cWsStockholders(Manager).Save();
			// [Votes] -----------------------------------------------------
			if(Check(6))
				if(mConfig.WsVotes)
					new cWsVotes(Manager).Save();
			// [Info] ------------------------------------------------------
			if(Check(7))
			{
				if(mConfig.WsGuidelines)
					new cWsGuidelines(Manager).Save();
				if(mConfig.WsInfoCustomers)
					new cWsInfoCustomers(Manager).Save();
				if(mConfig.WsInfoTraders)
					new cWsInfoTraders(Manager).Save();
			}
			// Step 1 of 7 marks page generation as done; steps 2–3 cover the public site and 5–6
			// the private site, so a skipped site makes the bar jump straight to 4 or 7.
			eProgress.Value = 1;
			Application.DoEvents();
			// Only the FTP steps are guarded here; exceptions from clearing folders or generating
			// pages are not caught by this handler.
			try
			{
				mSite = cConfig.BasizerWebPublicFtp;
				// Public FTP --------------------------------------------------
				if(mSite!=null && ePublic.Checked)
				{
					// Connect sits outside the inner try, so Disconnect runs only once a
					// connection exists, and then even if changing directory or uploading throws.
					mSite.Connect();
					eProgress.Value = 2;
					Application.DoEvents();
					try
					{
						mSite.ChangeDirectory(ePublicDir.Text);
						mSite.UploadFolder(cConfig.BasizerWebPublicPath);
						eProgress.Value = 3;
						Application.DoEvents();
					}
					finally
					{
						mSite.Disconnect();
					}
				}
				eProgress.Value = 4;
				Application.DoEvents();
				// The private site is reached only if the public upload did not throw; a public
				// failure goes straight to the catch and skips the private upload.
				mSite = cConfig.BasizerWebPrivateFtp;
				// Private FTP -------------------------------------------------
				if(mSite!=null && ePrivate.Checked)
				{
					mSite.Connect();
					eProgress.Value = 5;
					Application.DoEvents();
					try
					{
						mSite.ChangeDirectory(ePrivateDir.Text);
						mSite.UploadFolder(cConfig.BasizerWebPrivatePath);
						eProgress.Value = 6;
						Application.DoEvents();
					}
					finally
					{
						mSite.Disconnect();
					}
				}
				eProgress.Value = 7;
				Application.DoEvents();
			}
			// Upload failed ---------------------------------------------------
			catch(Exception ee)
			{
				// The exception message is shown and execution falls through, so the form closes
				// after a failed upload as well as after success.
				MessageBox.Show(this,"Failed uploading web site(s).\r\n\r\nReason:\r\n" + ee.Message);
			}
			this.Cursor = Cursors.Default;
			// The button is never re-enabled because the dialog closes after both outcomes.
			this.Close();
		}

		private void fPublishWebsite_Load(object sender, System.EventArgs e)
		{
			ePublicDir.Text = cConfig.BasizerWebPublicUrl;
			ePrivateDir.Text = cConfig.BasizerWebPrivateUrl;
			// Items 1 to 3 start checked, and Selected is the default mode, so these are the
			// groups Check accepts unless the user changes them.
			ePages.SetItemChecked(1,true);
			ePages.SetItemChecked(2,true);
			ePages.SetItemChecked(3,true);
		}

		/// <summary>
		/// Teste si la page est sélectionnée pour le téléchargement
		/// </summary>
		private bool Check(int Index)
		{
			// Complete mode accepts every index including -1; otherwise -1 is refused and any
			// other index is read from ePages, e.g. Check(3) returns the check state of the fourth
			// item.
			if(eComplete.Checked)
				return true;
			if(Index<0)
				return false;
			return ePages.GetItemChecked(Index);
		}

		/// <summary>
		/// Efface les fichiers du répertoire
		/// </summary>
		private void ClearDirectory(string Path)
		{
			string[] mFiles = System.IO.Directory.GetFiles(Path);
			foreach(string iFile in mFiles)
				File.Delete(iFile);
		}

		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fPublishWebsite));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ePages = new System.Windows.Forms.CheckedListBox();
			this.eSelected = new System.Windows.Forms.RadioButton();
			this.eComplete = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ePublic = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ePublicDir = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ePrivate = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ePrivateDir = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.eProgress = new System.Windows.Forms.ProgressBar();
			this.bCreate = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.ePages,
																					this.eSelected,
																					this.eComplete});
			this.groupBox1.Location = new System.Drawing.Point(8, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 208);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Upload pages";
			// 
			// ePages
			// 
			this.ePages.CheckOnClick = true;
			this.ePages.Items.AddRange(new object[] {
														"News",
														"Inventory (Ships,Armors,Drives,Lasers,Missiles,Shields,Specials)",
														"Bookings",
														"Commodities",
														"Accountings",
														"Stockholders",
														"Votes",
														"Info (Customers, Traders, Guidelines)"});
			this.ePages.Location = new System.Drawing.Point(24, 72);
			this.ePages.Name = "ePages";
			this.ePages.Size = new System.Drawing.Size(360, 124);
			this.ePages.TabIndex = 2;
			// 
			// eSelected
			// 
			this.eSelected.Checked = true;
			this.eSelected.Location = new System.Drawing.Point(8, 48);
			this.eSelected.Name = "eSelected";
			this.eSelected.Size = new System.Drawing.Size(264, 16);
			this.eSelected.TabIndex = 1;
			this.eSelected.TabStop = true;
			this.eSelected.Text = "Upload only this pages:";
			// 
			// eComplete
			// 
			this.eComplete.Location = new System.Drawing.Point(8, 24);
			this.eComplete.Name = "eComplete";
			this.eComplete.Size = new System.Drawing.Size(264, 16);
			this.eComplete.TabIndex = 0;
			this.eComplete.Text = "Complete upload.";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.ePublic,
																					this.label1,
																					this.ePublicDir});
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(192, 96);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Public";
			// 
			// ePublic
			// 
			this.ePublic.Checked = true;
			this.ePublic.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ePublic.Location = new System.Drawing.Point(8, 72);
			this.ePublic.Name = "ePublic";
			this.ePublic.Size = new System.Drawing.Size(176, 16);
			this.ePublic.TabIndex = 5;
			this.ePublic.Text = "Upload.";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "FTP destination directory:";
			// 
			// ePublicDir
			// 
			this.ePublicDir.Location = new System.Drawing.Point(8, 40);
			this.ePublicDir.Name = "ePublicDir";
			this.ePublicDir.Size = new System.Drawing.Size(176, 20);
			this.ePublicDir.TabIndex = 3;
			this.ePublicDir.Text = "/html/pardus/tcs";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.ePrivate,
																					this.label2,
																					this.ePrivateDir});
			this.groupBox3.Location = new System.Drawing.Point(208, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(192, 96);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Private";
			// 
			// ePrivate
			// 
			this.ePrivate.Checked = true;
			this.ePrivate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ePrivate.Location = new System.Drawing.Point(8, 72);
			this.ePrivate.Name = "ePrivate";
			this.ePrivate.Size = new System.Drawing.Size(176, 16);
			this.ePrivate.TabIndex = 7;
			this.ePrivate.Text = "Upload.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "FTP destination directory:";
			// 
			// ePrivateDir
			// 
			this.ePrivateDir.Location = new System.Drawing.Point(8, 40);
			this.ePrivateDir.Name = "ePrivateDir";
			this.ePrivateDir.Size = new System.Drawing.Size(176, 20);
			this.ePrivateDir.TabIndex = 5;
			this.ePrivateDir.Text = "/html/pardus/tcs/~prv";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.eProgress});
			this.groupBox4.Location = new System.Drawing.Point(8, 328);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(392, 48);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Progress";
			// 
			// eProgress
			// 
			this.eProgress.Location = new System.Drawing.Point(8, 24);
			this.eProgress.Maximum = 7;
			this.eProgress.Name = "eProgress";
			this.eProgress.Size = new System.Drawing.Size(376, 16);
			this.eProgress.Step = 1;
			this.eProgress.TabIndex = 0;
			// 
			// bCreate
			// 
			this.bCreate.Location = new System.Drawing.Point(312, 384);
			this.bCreate.Name = "bCreate";
			this.bCreate.Size = new System.Drawing.Size(88, 24);
			this.bCreate.TabIndex = 4;
			this.bCreate.Text = "Create";
			this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
			// 
			// fPublishWebsite
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 416);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.bCreate,
																		  this.groupBox4,
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "fPublishWebsite";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "fPublishWebsite";
			this.Load += new System.EventHandler(this.fPublishWebsite_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
