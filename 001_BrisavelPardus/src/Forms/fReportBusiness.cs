/*
 * Dialog that shows report upload settings read from cConfig and lets the user open the local
 * public or private index.html previews. The designer first fills in default directory text and
 * unchecked boxes. The Load handler then replaces them with cConfig's URL values and flags. The
 * designer creates both preview links disabled, so they do nothing until enabled. Close simply
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brisavel;
using Brisavel.MX;
using Brisavel.MX.Windows;
using Brisavel.Pardus;

namespace Brisavel.Pardus.Forms
{
    public class fReportBusiness : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bCreate;
        private System.Windows.Forms.TextBox eUploadPublicDir;
        private System.Windows.Forms.TextBox eUploadPrivateDir;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ProgressBar eProgress;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.LinkLabel bPreviewPublic;
        private System.Windows.Forms.LinkLabel bPreviewPrivate;
        private System.Windows.Forms.CheckBox eUploadPublic;
        private System.Windows.Forms.CheckBox eUploadPrivate;
        public cSbManager Manager;
        private cApplication mApplication;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public fReportBusiness()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Created only after InitializeComponent, so the form it receives already has its
            // controls.
            mApplication = new cApplication(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void bClose_Click(object sender, System.EventArgs e){ Close(); }

        private void bCreate_Click(object sender, System.EventArgs e)
        {
        }

        private void bPreviewPublic_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The configured path is joined with a forward slash, and the shell opens the
            // resulting index.html with its default handler.
            System.Diagnostics.Process.Start(cConfig.BasizerWebPublicPath + @"/index.html");
        }

        private void bPreviewPrivate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
	        System.Diagnostics.Process.Start(cConfig.BasizerWebPrivatePath + @"/index.html");
        }

        private void fReportBusiness_Load(object sender, System.EventArgs e)
        {
	        eUploadPublicDir.Text = cConfig.BasizerWebPublicUrl;
	        eUploadPrivateDir.Text = cConfig.BasizerWebPrivateUrl;
	        // Only a flag equal to exactly 1 checks the box; 0 or any other value leaves it
	        // unchecked.
	        eUploadPublic.Checked = cConfig.BasizerWebPublic == 1;
	        eUploadPrivate.Checked = cConfig.BasizerWebPrivate == 1;
        }

        /// <summary>
        /// Only the words after "Click to see your " act as links: LinkArea starts at character 18
        /// and spans 15 characters for "public web site" and 16 for "private web site". eProgress
        /// runs from 0 to 5 in steps of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fReportBusiness));

            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eUploadPublic = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eUploadPublicDir = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.eUploadPrivate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.eUploadPrivateDir = new System.Windows.Forms.TextBox();
            this.bCreate = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bPreviewPrivate = new System.Windows.Forms.LinkLabel();
            this.bPreviewPublic = new System.Windows.Forms.LinkLabel();
            this.eProgress = new System.Windows.Forms.ProgressBar();
            this.bClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.eUploadPublic);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.eUploadPublicDir);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Public";
            // 
            // eUploadPublic
            // 
            this.eUploadPublic.Location = new System.Drawing.Point(8, 72);
            this.eUploadPublic.Name = "eUploadPublic";
            this.eUploadPublic.Size = new System.Drawing.Size(216, 16);
            this.eUploadPublic.TabIndex = 3;
            this.eUploadPublic.Text = "Upload public report.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "FTP destination directory:";
            // 
            // eUploadPublicDir
            // 
            this.eUploadPublicDir.Location = new System.Drawing.Point(8, 40);
            this.eUploadPublicDir.Name = "eUploadPublicDir";
            this.eUploadPublicDir.Size = new System.Drawing.Size(216, 20);
            this.eUploadPublicDir.TabIndex = 1;
            this.eUploadPublicDir.Text = "/html/pardus/tcs";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.eUploadPrivate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.eUploadPrivateDir);
            this.groupBox2.Location = new System.Drawing.Point(248, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 96);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Private";
            // 
            // eUploadPrivate
            // 
            this.eUploadPrivate.Location = new System.Drawing.Point(8, 72);
            this.eUploadPrivate.Name = "eUploadPrivate";
            this.eUploadPrivate.Size = new System.Drawing.Size(216, 16);
            this.eUploadPrivate.TabIndex = 4;
            this.eUploadPrivate.Text = "Upload private report.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "FTP destination directory:";
            // 
            // eUploadPrivateDir
            // 
            this.eUploadPrivateDir.Location = new System.Drawing.Point(8, 40);
            this.eUploadPrivateDir.Name = "eUploadPrivateDir";
            this.eUploadPrivateDir.Size = new System.Drawing.Size(216, 20);
            this.eUploadPrivateDir.TabIndex = 1;
            this.eUploadPrivateDir.Text = "/html/pardus/tcs/~prv";
            // 
            // bCreate
            // 
            this.bCreate.Location = new System.Drawing.Point(296, 200);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(88, 24);
            this.bCreate.TabIndex = 4;
            this.bCreate.Text = "Create";
            this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bPreviewPrivate);
            this.groupBox3.Controls.Add(this.bPreviewPublic);
            this.groupBox3.Controls.Add(this.eProgress);
            this.groupBox3.Location = new System.Drawing.Point(8, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(472, 80);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Progress bar";
            // 
            // bPreviewPrivate
            // 
            this.bPreviewPrivate.Enabled = false;
            this.bPreviewPrivate.LinkArea = new System.Windows.Forms.LinkArea(18, 16);
            this.bPreviewPrivate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.bPreviewPrivate.Location = new System.Drawing.Point(240, 56);
            this.bPreviewPrivate.Name = "bPreviewPrivate";
            this.bPreviewPrivate.Size = new System.Drawing.Size(224, 16);
            this.bPreviewPrivate.TabIndex = 2;
            this.bPreviewPrivate.TabStop = true;
            this.bPreviewPrivate.Text = "Click to see your private web site.";
            this.bPreviewPrivate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bPreviewPrivate_LinkClicked);
            // 
            // bPreviewPublic
            // 
            this.bPreviewPublic.Enabled = false;
            this.bPreviewPublic.LinkArea = new System.Windows.Forms.LinkArea(18, 15);
            this.bPreviewPublic.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.bPreviewPublic.Location = new System.Drawing.Point(8, 56);
            this.bPreviewPublic.Name = "bPreviewPublic";
            this.bPreviewPublic.Size = new System.Drawing.Size(224, 16);
            this.bPreviewPublic.TabIndex = 1;
            this.bPreviewPublic.TabStop = true;
            this.bPreviewPublic.Text = "Click to see your public web site.";
            this.bPreviewPublic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bPreviewPublic_LinkClicked);
            // 
            // eProgress
            // 
            this.eProgress.Location = new System.Drawing.Point(8, 24);
            this.eProgress.Maximum = 5;
            this.eProgress.Name = "eProgress";
            this.eProgress.Size = new System.Drawing.Size(456, 16);
            this.eProgress.Step = 1;
            this.eProgress.TabIndex = 0;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(392, 200);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(88, 24);
            this.bClose.TabIndex = 6;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // fReportBusiness
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(490, 231);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fReportBusiness";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fReportBusiness";
            this.Load += new System.EventHandler(this.fReportBusiness_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
