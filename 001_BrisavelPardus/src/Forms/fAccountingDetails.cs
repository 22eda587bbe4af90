/*
 * Fills a details dialog from a cSbAccounting that the caller sets before showing it. On Load it
 * writes fifteen value-and-change rows and a dividend-per-share row into the list, puts the
 * stockholders' dividend report in a read-only box and puts the sheet's note in an editable box.
 * Update copies the edited note back into the same object and closes; closing the window any other
 * way leaves Report as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.MX.Windows;

namespace Brisavel.Pardus.Forms
{
    /// <summary>
    /// Shows one balance sheet: every figure with its change against the sheet before it, the
    /// dividend report of the stockholders for it, and the sheet's note, which Update writes back.
    /// </summary>
    public class fAccountingDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the dialog is shown.
        /// </summary>
        public Brisavel.Pardus.Data.cSbAccounting Accounting;
        private cApplication mApplication;
        private System.Windows.Forms.ListView eValues;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox eReport;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox eDividends;
        private System.Windows.Forms.Button bUpdate;

        public fAccountingDetails()
        {
            InitializeComponent();
            this.mApplication = new cApplication(this);
        }

        private void bUpdate_Click(object sender, System.EventArgs e)
        {
            // Store the note
            this.Accounting.Report = this.eReport.Text;
            // No DialogResult is set, so a modal caller gets Cancel from Close either way; the
            // note is already stored in Accounting.
            this.Close();
        }

        private void fAccountingDetails_Load(object sender, System.EventArgs e)
        {
            // Load needs Accounting to be set; if it is null, reading A.Date below throws.
            Brisavel.Pardus.Data.cSbAccounting A = this.Accounting;

            // The title carries the sheet's timestamp to the minute, in year-month-day order.
            this.Text = "Balance of " + A.Date.ToString("yyyy-MM-dd HH:mm");

            // BeginUpdate stops the list from repainting after each row, and the finally makes
            // EndUpdate run even if a property getter throws, so the list is never left frozen.
            this.eValues.BeginUpdate();
            try
            {
                // Clearing first keeps a repeated Load from duplicating the rows.
                this.eValues.Items.Clear();
                // A row indented by two spaces is a part of the unindented row above it, and the
                // order of these calls is the display order.
                AddValue("Assets", A.Assets, A.AssetsAlteration);
                AddValue("  Cash", A.AssetsCash, A.AssetsCashAlteration);
                AddValue("  Fund", A.AssetsFund, A.AssetsFundAlteration);
                AddValue("  Equipment", A.AssetsEquipment, A.AssetsEquipmentAlteration);
                AddValue("  Resources", A.AssetsResources, A.AssetsResourcesAlteration);
                AddValue("Liabilities", A.Liabilities, A.LiabilitiesAlteration);
                AddValue("  Fund", A.LiabilitiesFund, A.LiabilitiesFundAlteration);
                AddValue("  Shares", A.LiabilitiesShares, A.LiabilitiesSharesAlteration);
                AddValue("Balance", A.Balance, A.BalanceAlteration);
                AddValue("Turnover", A.Turnover, A.TurnoverAlteration);
                AddValue("  Ally", A.TurnoverAlly, A.TurnoverAllyAlteration);
                AddValue("  Open", A.TurnoverOpen, A.TurnoverOpenAlteration);
                AddValue("Profit", A.Profit, A.ProfitAlteration);
                AddValue("  Ally", A.ProfitAlly, A.ProfitAllyAlteration);
                AddValue("  Open", A.ProfitOpen, A.ProfitOpenAlteration);
                // The dividend has no change figure, so this row fills only the Value column and
                // keeps the default colour.
                this.eValues.Items.Add("Dividend per share").SubItems.Add(cManager.ConvertToPrice(A.Dividend));
            }
            finally
            {
                this.eValues.EndUpdate();
            }

            // The report comes from the stockholders of the sheet's own Manager.
            this.eDividends.Text = A.Manager.SbStockholders.Report(A);
            this.eReport.Text = A.Report;
        }

        /// <summary>
        /// Appends one row of name, value and change, both formatted by ConvertToPrice; the ints
        /// may be negative.
        /// </summary>
        private void AddValue(string Name, int Value, int Alteration)
        {
            ListViewItem lItem = this.eValues.Items.Add(Name);
            lItem.SubItems.Add(cManager.ConvertToPrice(Value));
            lItem.SubItems.Add(cManager.ConvertToPrice(Alteration));
            // Same colours as the list: a fall shows red, anything else green
            if (Alteration < 0) lItem.ForeColor = Color.Red;
        }

        /// <summary>
        /// The list fills the left side, the dividend report sits top right with the note under it,
        /// and Update is bottom right. The dialog has a fixed size, is centred on its parent and
        /// has no taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fAccountingDetails));
            this.eValues = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eReport = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.eDividends = new System.Windows.Forms.TextBox();
            this.bUpdate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // eValues
            // 
            this.eValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.eValues.FullRowSelect = true;
            this.eValues.Location = new System.Drawing.Point(8, 8);
            this.eValues.Name = "eValues";
            this.eValues.Size = new System.Drawing.Size(304, 360);
            this.eValues.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 120;
            this.columnHeader2.Text = "Value";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 88;
            this.columnHeader3.Text = "Change";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 88;
            // 
            // groupBox2: dividend report
            // 
            this.eDividends.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.eDividends.Location = new System.Drawing.Point(8, 16);
            this.eDividends.Multiline = true;
            this.eDividends.Name = "eDividends";
            this.eDividends.ReadOnly = true;
            this.eDividends.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.eDividends.Size = new System.Drawing.Size(392, 216);
            this.eDividends.WordWrap = false;
            this.groupBox2.Controls.Add(this.eDividends);
            this.groupBox2.Location = new System.Drawing.Point(320, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(408, 240);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dividend report";
            // 
            // groupBox1: note
            // 
            this.eReport.Location = new System.Drawing.Point(8, 16);
            this.eReport.Multiline = true;
            this.eReport.Name = "eReport";
            this.eReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.eReport.Size = new System.Drawing.Size(392, 88);
            this.groupBox1.Controls.Add(this.eReport);
            this.groupBox1.Location = new System.Drawing.Point(320, 256);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 112);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Note";
            // 
            // bUpdate
            // 
            this.bUpdate.Location = new System.Drawing.Point(640, 376);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(88, 24);
            this.bUpdate.Text = "Update";
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // fAccountingDetails
            // 
            this.ClientSize = new System.Drawing.Size(736, 408);
            this.Controls.Add(this.eValues);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAccountingDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fAccountingDetails";
            this.Load += new System.EventHandler(this.fAccountingDetails_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
