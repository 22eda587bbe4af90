/*
 * Dialog that picks which inventories Manager.SbSynchronize fetches and then runs it while showing
 * progress. Manager must be assigned before the form loads, because Load reads the four Fetch
 * flags from it into the check boxes. Both the Closing handler and bSync copy the boxes back, so
 * the choices stay on SbSynchronize even if the user closes without syncing. bSync attaches
 * OnProgress, runs Execute, shows any exception's message, detaches the callback and always closes
 * the form.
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
    public class fSynchronize : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox eFetchResources;
        private System.Windows.Forms.CheckBox eFetchEquipment;
        private System.Windows.Forms.CheckBox eFetchShips;
        private System.Windows.Forms.CheckBox eFetchWorkers;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox eProgressText;
        private System.Windows.Forms.ProgressBar eProgressBar;
        public cSbManager Manager;
        private cApplication mApplication;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bSync;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public fSynchronize()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

           mApplication = new cApplication(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void bSync_Click(object sender, System.EventArgs e)
        
        {
            // The form is disabled and pending messages are processed so that the cursor and
            // disabled state repaint before Execute blocks the UI thread.
            Cursor = Cursors.WaitCursor;
            Enabled = false;
            Application.DoEvents();
            // Pushes the current check boxes before Execute so the run uses what the user sees.
            UpdateConfig();
            Manager.SbSynchronize.OnProgress = new Brisavel.MX.dOnProgress(this.OnProgress);
            try
            {
                Manager.SbSynchronize.Execute();
            }
            catch(System.Exception E)
            {
                // A failure only produces a message box owned by this form; the finally block
                // still closes the dialog.
                MessageBox.Show(this,E.Message);
            }
            finally
            {
                // Detached so that later runs do not call back into this form after it closes.
                Manager.SbSynchronize.OnProgress = null;
                Cursor = Cursors.WaitCursor;
                Enabled = true;
                // Closing raises the Closing event, which calls UpdateConfig again with the same
                // values.
                Close();
            }
        }

        private void fSynchronize_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateConfig();
        }

        private void fSynchronize_Load(object sender, System.EventArgs e)
        {
            DisplayConfig();
        }

        private void DisplayConfig()
        {
	        // Overwrites the designer's all-checked defaults with the flags currently stored on
	        // SbSynchronize.
	        eFetchWorkers.Checked = Manager.SbSynchronize.FetchWorkers;
	        eFetchEquipment.Checked = Manager.SbSynchronize.FetchEquipment;
	        eFetchResources.Checked = Manager.SbSynchronize.FetchResources;
	        eFetchShips.Checked = Manager.SbSynchronize.FetchShips;
        }

        private void UpdateConfig()
        {
	        Manager.SbSynchronize.FetchWorkers = eFetchWorkers.Checked;
	        Manager.SbSynchronize.FetchEquipment = eFetchEquipment.Checked;
	        Manager.SbSynchronize.FetchResources = eFetchResources.Checked;
	        Manager.SbSynchronize.FetchShips = eFetchShips.Checked;
        }

        /// <summary>
        /// eProgressBar sets no Minimum or Maximum, so Value must lie in the default 0–100 range;
        /// for example, 50 fills half the bar. DoEvents repaints while Execute holds the UI thread.
        /// </summary>
        private void OnProgress(string Message, int Value)
        {
	        eProgressText.Text = Message;
	        eProgressBar.Value = Value;
	        Application.DoEvents();
        }
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fSynchronize));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eFetchResources = new System.Windows.Forms.CheckBox();
            this.eFetchEquipment = new System.Windows.Forms.CheckBox();
            this.eFetchShips = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.eFetchWorkers = new System.Windows.Forms.CheckBox();
            this.bSync = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.eProgressBar = new System.Windows.Forms.ProgressBar();
            this.eProgressText = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.eFetchResources);
            this.groupBox1.Controls.Add(this.eFetchEquipment);
            this.groupBox1.Controls.Add(this.eFetchShips);
            this.groupBox1.Location = new System.Drawing.Point(248, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Iventory";
            // 
            // eFetchResources
            // 
            this.eFetchResources.Checked = true;
            this.eFetchResources.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eFetchResources.Location = new System.Drawing.Point(8, 24);
            this.eFetchResources.Name = "eFetchResources";
            this.eFetchResources.Size = new System.Drawing.Size(216, 16);
            this.eFetchResources.TabIndex = 2;
            this.eFetchResources.Text = "Fetch current commodities inventory.";
            // 
            // eFetchEquipment
            // 
            this.eFetchEquipment.Checked = true;
            this.eFetchEquipment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eFetchEquipment.Location = new System.Drawing.Point(8, 72);
            this.eFetchEquipment.Name = "eFetchEquipment";
            this.eFetchEquipment.Size = new System.Drawing.Size(200, 16);
            this.eFetchEquipment.TabIndex = 1;
            this.eFetchEquipment.Text = "Fetch current equipment inventory.";
            // 
            // eFetchShips
            // 
            this.eFetchShips.Checked = true;
            this.eFetchShips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eFetchShips.Location = new System.Drawing.Point(8, 48);
            this.eFetchShips.Name = "eFetchShips";
            this.eFetchShips.Size = new System.Drawing.Size(176, 16);
            this.eFetchShips.TabIndex = 0;
            this.eFetchShips.Text = "Fetch current ship inventory.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.eFetchWorkers);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 96);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Basic settings";
            // 
            // eFetchWorkers
            // 
            this.eFetchWorkers.Checked = true;
            this.eFetchWorkers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eFetchWorkers.Location = new System.Drawing.Point(8, 24);
            this.eFetchWorkers.Name = "eFetchWorkers";
            this.eFetchWorkers.Size = new System.Drawing.Size(176, 16);
            this.eFetchWorkers.TabIndex = 1;
            this.eFetchWorkers.Text = "Fetch current workers amount.";
            // 
            // bSync
            // 
            this.bSync.Location = new System.Drawing.Point(392, 192);
            this.bSync.Name = "bSync";
            this.bSync.Size = new System.Drawing.Size(88, 24);
            this.bSync.TabIndex = 3;
            this.bSync.Text = "Synchronize";
            this.bSync.Click += new System.EventHandler(this.bSync_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.eProgressBar);
            this.groupBox3.Controls.Add(this.eProgressText);
            this.groupBox3.Location = new System.Drawing.Point(8, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(472, 72);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Progress";
            // 
            // eProgressBar
            // 
            this.eProgressBar.Location = new System.Drawing.Point(8, 48);
            this.eProgressBar.Name = "eProgressBar";
            this.eProgressBar.Size = new System.Drawing.Size(456, 16);
            this.eProgressBar.TabIndex = 1;
            // 
            // eProgressText
            // 
            this.eProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.eProgressText.Location = new System.Drawing.Point(8, 24);
            this.eProgressText.Name = "eProgressText";
            this.eProgressText.ReadOnly = true;
            this.eProgressText.Size = new System.Drawing.Size(456, 13);
            this.eProgressText.TabIndex = 0;
            this.eProgressText.Text = "Not started yet.";
            // 
            // fSynchronize
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(490, 224);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.bSync);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSynchronize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fSynchronize";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fSynchronize_Closing);
            this.Load += new System.EventHandler(this.fSynchronize_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
