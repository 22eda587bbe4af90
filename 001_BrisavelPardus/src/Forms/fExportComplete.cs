/*
 * Export first calls Manager.Save so that the work folder's files hold the present state. It then
 * adds each .mxf file found directly in that folder as one entry named by its file name. The file
 * is saved with BZip2 compression and an Xor8 checksum. The target path comes from the text box,
 * which Load fills with a dated default in the user's documents folder and Browse can replace. A
 * successful export closes with OK, and the Cancel button closes with Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Brisavel.MX.FileIo;
using Brisavel.MX.Windows;

namespace Brisavel.Pardus.Forms
{
    /// <summary>
    /// Exports the complete base data into one node file: the manager is saved first, then every
    /// Basizer file of cConfig.BasizerWorkPath (Config.mxf, Orders.mxf, ...) is stored in it under
    /// its own name. fImportComplete reads such a file back.
    /// </summary>
    public class fExportComplete : System.Windows.Forms.Form
    {
        /// <summary>
        /// Root name of an export file.
        /// </summary>
        public const string ROOT = "brisavel.pardus.basizer.complete";
        public cSbManager Manager;
        private cApplication mApplication;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox eFile;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.SaveFileDialog dSaveFile;

        public fExportComplete()
        {
            InitializeComponent();
            this.mApplication = new cApplication(this);
        }

        private void bBrowse_Click(object sender, System.EventArgs e)
        {
            // Browse starts from the current path; if the dialog is cancelled, the box keeps its
            // text.
            this.dSaveFile.FileName = this.eFile.Text;
            if (this.dSaveFile.ShowDialog(this) == DialogResult.OK)
                this.eFile.Text = this.dSaveFile.FileName;
        }

        private void bExport_Click(object sender, System.EventArgs e)
        {
            // Write the present state into the work folder first
            this.Manager.Save();

            // The text box path is used as typed.
            cNodeFile lFile = new cNodeFile(this.eFile.Text);
            lFile.Compression = tFileCompression.BZip2;
            lFile.Checksum = tFileChecksum.Xor8;
            lFile.Data.Name = ROOT;
            // Only the top folder is searched, not subfolders.
            string[] lNames = Directory.GetFiles(cConfig.BasizerWorkPath, "*.mxf");
            for (int i = 0; i < lNames.Length; i++)
                lFile.Data.AddData(Path.GetFileName(lNames[i]), File.ReadAllBytes(lNames[i]));
            lFile.Save();

            // The count is the number of files found; if there are none, an export without entries
            // is still written and 0 is reported.
            MessageBox.Show(this, lNames.Length + " files of the base data have been exported to " + this.eFile.Text + ".", this.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void fExportComplete_Load(object sender, System.EventArgs e)
        {
            // The default is used only when the box is empty. It carries today's date, so exports
            // made on different days get different names.
            if (this.eFile.Text == "")
                this.eFile.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Basizer-" + DateTime.Now.ToString("yyyy-MM-dd") + ".mxf");
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fExportComplete));
            this.label1 = new System.Windows.Forms.Label();
            this.eFile = new System.Windows.Forms.TextBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.bExport = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.dSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 32);
            this.label1.Text = "Saves the base data, then writes all of it (settings, orders, stockholders, accountings, ...) into this file:";
            // 
            // eFile
            // 
            this.eFile.Location = new System.Drawing.Point(8, 44);
            this.eFile.Name = "eFile";
            this.eFile.Size = new System.Drawing.Size(360, 20);
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(376, 42);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(32, 24);
            this.bBrowse.Text = "...";
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // bExport
            // 
            this.bExport.Location = new System.Drawing.Point(224, 76);
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(88, 24);
            this.bExport.Text = "Export";
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(320, 76);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(88, 24);
            this.bCancel.Text = "Cancel";
            // 
            // dSaveFile
            // 
            this.dSaveFile.DefaultExt = "mxf";
            this.dSaveFile.Filter = "Basizer data (*.mxf)|*.mxf|All files (*.*)|*.*";
            // 
            // fExportComplete
            // 
            this.AcceptButton = this.bExport;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(416, 108);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.eFile);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.bExport);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fExportComplete";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export complete base data";
            this.Load += new System.EventHandler(this.fExportComplete_Load);
            this.ResumeLayout(false);
        }
    }
}
