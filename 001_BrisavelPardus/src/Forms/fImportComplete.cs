/*
 * Lets the user pick an exported file, checks that its root node carries the export marker, and
 * writes each child node as a file into the Basizer work folder under that node's file name. It
 * then reloads every base-data collection of the shared cSbManager from the files just written.
 * The caller must set Manager before the dialog is shown. The dialog ends with OK only after a
 * completed import; Cancel ends it through bCancel's DialogResult.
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
    /// Imports a file written by fExportComplete: each Basizer file it holds replaces the one in
    /// cConfig.BasizerWorkPath, then the base data is loaded again in the order cSbManager.Load
    /// uses. Everything entered since the export is lost, as the dialog says.
    /// </summary>
    public class fImportComplete : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the caller before the dialog is shown; bImport_Click uses it without a null
        /// check.
        /// </summary>
        public cSbManager Manager;
        private cApplication mApplication;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox eFile;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.Button bImport;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.OpenFileDialog dOpenFile;

        public fImportComplete()
        {
            InitializeComponent();
            this.mApplication = new cApplication(this);
        }

        private void bBrowse_Click(object sender, System.EventArgs e)
        {
            if (this.dOpenFile.ShowDialog(this) == DialogResult.OK)
                this.eFile.Text = this.dOpenFile.FileName;
        }

        private void bImport_Click(object sender, System.EventArgs e)
        {
            // Checked before cNodeFile reads the file, so a path that does not exist gives a
            // message instead of a load attempt.
            if (!File.Exists(this.eFile.Text))
            {
                MessageBox.Show(this, "The file " + this.eFile.Text + " does not exist.", this.Text);
                return;
            }

            cNodeFile lFile = new cNodeFile(this.eFile.Text);
            lFile.Load();
            // A file whose root is not named fExportComplete.ROOT is refused before anything in
            // the work folder is overwritten.
            if (lFile.Data.Name != fExportComplete.ROOT)
            {
                MessageBox.Show(this, "The file " + this.eFile.Text + " holds no exported base data.", this.Text);
                return;
            }

            // Replace the files of the work folder
            for (int i = 0; i < lFile.Data.Count; i++)
                File.WriteAllBytes(Path.Combine(cConfig.BasizerWorkPath, Path.GetFileName(lFile.Data[i].Name)), lFile.Data[i].ToBytes());

            // Load the base data again (config first, as cSbManager.Load does)
            this.Manager.SbConfig.Load();
            // Each Load reads back the files written just above, so these calls must come after
            // the write loop.
            this.Manager.SbPreferences.Load();
            this.Manager.SbAccountings.Load();
            this.Manager.SbAnnouncements.Load();
            this.Manager.SbEquipments.Load();
            this.Manager.SbModules.Load();
            this.Manager.SbOrders.Load();
            this.Manager.SbResources.Load();
            this.Manager.SbStockholders.Load();
            this.Manager.SbVotings.Load();
            // Flush is called only after all ten collections have been loaded again.
            this.Manager.SbEquipments.Flush();

            // OK is set only on this path. An exception in the writes or loads above leaves the
            // dialog open without a result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Enter triggers Import because it is the AcceptButton, and Esc triggers Cancel because it
        /// is the CancelButton. The open dialog lists *.mxf files first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fImportComplete));
            this.label1 = new System.Windows.Forms.Label();
            this.eFile = new System.Windows.Forms.TextBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.bImport = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.dOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 32);
            this.label1.Text = "Replaces all base data (settings, orders, stockholders, accountings, ...) with the data exported into this file:";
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
            // bImport
            // 
            this.bImport.Location = new System.Drawing.Point(224, 76);
            this.bImport.Name = "bImport";
            this.bImport.Size = new System.Drawing.Size(88, 24);
            this.bImport.Text = "Import";
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(320, 76);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(88, 24);
            this.bCancel.Text = "Cancel";
            // 
            // dOpenFile
            // 
            this.dOpenFile.Filter = "Basizer data (*.mxf)|*.mxf|All files (*.*)|*.*";
            // 
            // fImportComplete
            // 
            this.AcceptButton = this.bImport;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(416, 108);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.eFile);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.bImport);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fImportComplete";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import complete base data";
            this.ResumeLayout(false);
        }
    }
}
