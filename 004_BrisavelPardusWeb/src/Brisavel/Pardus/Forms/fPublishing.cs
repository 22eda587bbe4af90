/*
 * A dialog that runs a fixed sequence of page generators over the shared Manager and can then
 * upload the files in the SDK help folder to an FTP site. Create calls cWsPage.CopyResources and
 * then builds and saves each generator in a set order, moving the progress bar at coarse
 * milestones. If upload is checked, it connects, changes to the typed directory and uploads the
 * folder's files. Load fills the upload settings from cConfig before the user acts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Brisavel.MX;
using Brisavel.MX.Windows;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Forms
{
    public class fPublishing : Form
    {
        private CheckBox eIgnoreZip;
        /// <summary>
        /// Set by the caller and passed to every generator; nothing in this form assigns it, so it
        /// must be set before Create is clicked.
        /// </summary>
        public cManager Manager;
        private cApplication mApplication;
        private Button bClose;
        private GroupBox groupBox3;
        private LinkLabel bPreview;
        private ProgressBar eProgress;
        private GroupBox groupBox1;
        private CheckBox eUpload;
        private Label label1;
        private TextBox eUploadDir;
        private Button bCreate;
        private Container components = null;

        public fPublishing()
        {
            InitializeComponent();
            mApplication = new cApplication(this);
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void bCreate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Disabling the form blocks a second Create while the work runs. Generator exceptions
            // are not caught here, so the finally block restores the form and the preview link
            // stays disabled.
            Enabled = false;

            try
            {
                cWsPage.CopyResources();
                // Values 1 to 6 are rough milestones on the bar's default 0 to 100 range.
                eProgress.Value = 1;
                new cWsIndex(Manager).Save();
                new cWsMonsterSkillFinder(Manager).Save();
                new cWsConfig(Manager).Save();
                new cWsFunstuff(Manager).Save();

                eProgress.Value = 2;
                new cWsBuildings(Manager).Save();
                new cWsResources(Manager).Save();
                new cWsFields(Manager).Save();
                new cWsMonsters(Manager).Save();
                new cWsPlanets(Manager).Save();
                new cWsStarbases(Manager).Save();
                new cWsWormholes(Manager).Save();
                new cWsWrecks(Manager).Save();
                eProgress.Value = 3;
                new cWsShips(Manager).Save();
                new cWsArmors(Manager).Save();
                new cWsDrives(Manager).Save();
                new cWsLasers(Manager).Save();
                new cWsMissiles(Manager).Save();
                new cWsShields(Manager).Save();
                new cWsSpecials(Manager).Save();
                eProgress.Value = 4;
                new cWsClusters(Manager).Save();
                new cWsFactions(Manager).Save();
                new cWsRaces(Manager).Save();
                new cWsRanks(Manager).Save();
                new cWsUniverses(Manager).Save();

                eProgress.Value = 5;
                new cWsMapUniverse(Manager).Save();
                new cWsImagepacks(Manager).Save();
                new cWsSkinpacks(Manager).Save();
                new cWsPardusTools(Manager).Save();

                eProgress.Value = 6;

                // Upload failures are caught on their own, so the run still reaches 100 and
                // enables the preview for files already written.
                if( eUpload.Checked )
                {
                    try
                    {
                        cFtpSite sFtpSite = cConfig.HelpizerWebFtp;
                        sFtpSite.Connect();

                        try
                        {
                            eProgress.Value = 9;

                            // Only files directly in the folder are listed, not subfolders.
                            var sList = Directory.GetFiles(cConfig.SdkHelpPath);
                            sFtpSite.ChangeDirectory(eUploadDir.Text);

                            eProgress.Value = 10;

                            for( int i = 0; i < sList.Length; i++ )
                            {
                                /* ignore ZIP? */
                                if( ( eIgnoreZip.Checked ) && ( Path.GetExtension( sList[i] ).ToLower() == ".zip" ) )
                                    continue;

                                /* upload */
                                sFtpSite.Upload( sList[i], Path.GetFileName( sList[i] ) );

                                // Integer math multiplies before dividing. With 5 files, i = 0 to
                                // 4 gives 10, 26, 42, 58, 74, so the loop stays below 90. Skipped
                                // ZIP files do not move the bar.
                                eProgress.Value = 10 + (i * 80 / sList.Length);
                                // Pumps messages so the bar repaints during this synchronous loop.
                                Application.DoEvents();
                            }
                        }
                        finally
                        {
                            // Disconnects even when an upload throws, before the outer catch shows
                            // the message.
                            sFtpSite.Disconnect();
                        }
                    }
                    catch( Exception exc )
                    {
                        MessageBox.Show( this, "Failed uploading web site(s).\r\n\r\nReason:\r\n" + exc.Message );
                    }
                }

                eProgress.Value = 100;
                bPreview.Enabled = true;
            }
            finally
            {
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bPreview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the generated index page with the system's default handler. The link is
            // enabled only after a Create run.
            Process.Start( cConfig.SdkHelpPath + "/index.html" );
        }

        private void eUpload_CheckedChanged(object sender, EventArgs e)
        {
            // The ZIP option is read only inside the upload loop.
            eIgnoreZip.Enabled = eUpload.Checked;
        }

        private void fPublishing_Load(object sender, EventArgs e)
        {
            eUploadDir.Text = cConfig.HelpizerWebUrl;
            // Upload is checked only when the setting equals 1. A change of value also fires
            // CheckedChanged, which updates the ZIP box.
            eUpload.Checked = cConfig.HelpizerWeb == 1;
        }

        /// <summary>
        /// The default directory text set here is replaced on Load by the configured value.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( fPublishing ) );
            this.bClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bPreview = new System.Windows.Forms.LinkLabel();
            this.eProgress = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eIgnoreZip = new System.Windows.Forms.CheckBox();
            this.eUpload = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eUploadDir = new System.Windows.Forms.TextBox();
            this.bCreate = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.bClose.Location = new System.Drawing.Point( 344, 224 );
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size( 88, 24 );
            this.bClose.TabIndex = 10;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler( this.bClose_Click );
            this.groupBox3.Controls.Add( this.bPreview );
            this.groupBox3.Controls.Add( this.eProgress );
            this.groupBox3.Location = new System.Drawing.Point( 8, 136 );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size( 424, 80 );
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Progress bar";
            this.bPreview.Enabled = false;
            this.bPreview.LinkArea = new System.Windows.Forms.LinkArea( 18, 9 );
            this.bPreview.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.bPreview.Location = new System.Drawing.Point( 8, 56 );
            this.bPreview.Name = "bPreview";
            this.bPreview.Size = new System.Drawing.Size( 216, 16 );
            this.bPreview.TabIndex = 1;
            this.bPreview.TabStop = true;
            this.bPreview.Text = "Click to see your web site.";
            this.bPreview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.bPreview_LinkClicked );
            this.eProgress.Location = new System.Drawing.Point( 8, 24 );
            this.eProgress.Name = "eProgress";
            this.eProgress.Size = new System.Drawing.Size( 408, 16 );
            this.eProgress.Step = 1;
            this.eProgress.TabIndex = 0;
            this.groupBox1.Controls.Add( this.eIgnoreZip );
            this.groupBox1.Controls.Add( this.eUpload );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Controls.Add( this.eUploadDir );
            this.groupBox1.Location = new System.Drawing.Point( 8, 8 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 424, 120 );
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Properties";
            this.eIgnoreZip.Checked = true;
            this.eIgnoreZip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eIgnoreZip.Location = new System.Drawing.Point( 24, 96 );
            this.eIgnoreZip.Name = "eIgnoreZip";
            this.eIgnoreZip.Size = new System.Drawing.Size( 200, 16 );
            this.eIgnoreZip.TabIndex = 4;
            this.eIgnoreZip.Text = "Ignore ZIP files.";
            this.eUpload.Location = new System.Drawing.Point( 8, 72 );
            this.eUpload.Name = "eUpload";
            this.eUpload.Size = new System.Drawing.Size( 216, 16 );
            this.eUpload.TabIndex = 3;
            this.eUpload.Text = "Upload report.";
            this.eUpload.CheckedChanged += new System.EventHandler( this.eUpload_CheckedChanged );
            this.label1.Location = new System.Drawing.Point( 8, 24 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 152, 16 );
            this.label1.TabIndex = 2;
            this.label1.Text = "FTP destination directory:";
            this.eUploadDir.Location = new System.Drawing.Point( 8, 40 );
            this.eUploadDir.Name = "eUploadDir";
            this.eUploadDir.Size = new System.Drawing.Size( 408, 20 );
            this.eUploadDir.TabIndex = 1;
            this.eUploadDir.Text = "/html/pardus/tcs";
            this.bCreate.Location = new System.Drawing.Point( 248, 224 );
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size( 88, 24 );
            this.bCreate.TabIndex = 8;
            this.bCreate.Text = "Create";
            this.bCreate.Click += new System.EventHandler( this.bCreate_Click );
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 442, 256 );
            this.Controls.Add( this.bClose );
            this.Controls.Add( this.groupBox3 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.bCreate );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( ( System.Drawing.Icon ) ( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPublishing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fPublishing";
            this.Load += new System.EventHandler( this.fPublishing_Load );
            this.groupBox3.ResumeLayout( false );
            this.groupBox1.ResumeLayout( false );
            this.ResumeLayout( false );

        }
    }
}
