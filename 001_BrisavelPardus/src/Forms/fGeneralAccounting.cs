/*
 * Load asks the manager's collections for their present totals and shows them read-only:
 * equipment, resources and shares each through Account(), and orders through one call with four
 * out values. Turnover and profit are each shown as the sum of their ally and open parts. Cash and
 * fund start at "0". Create turns both entries into ints, redraws List through Display and selects
 * the row whose Tag is the returned sheet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.MX.Windows;

namespace Brisavel.Pardus.Forms
{
    /// <summary>
    /// Wizard for a new balance sheet. It shows what the base holds now (stock, shares, the sold
    /// orders not yet paid out) and asks for the two figures only the owner knows: the cash on hand
    /// and the fund (positive: capital invested, negative: a loan). Create hands both to
    /// SbAccountings.Add, which takes the rest from the manager, and shows the new sheet selected in
    /// List.
    /// </summary>
    public class fGeneralAccounting : System.Windows.Forms.Form
    {
        /// <summary>
        /// The accounting list of the main form; the new sheet is shown and selected in it.
        /// </summary>
        public ListView List;
        public cSbManager Manager;
        private cApplication mApplication;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox eEquipment;
        private System.Windows.Forms.TextBox eResources;
        private System.Windows.Forms.TextBox eShares;
        private System.Windows.Forms.TextBox eTurnover;
        private System.Windows.Forms.TextBox eProfit;
        private System.Windows.Forms.TextBox eCash;
        private System.Windows.Forms.TextBox eFund;
        private System.Windows.Forms.Button bCreate;
        private System.Windows.Forms.Button bCancel;

        public fGeneralAccounting()
        {
            InitializeComponent();
            this.mApplication = new cApplication(this);
        }

        /// <summary>
        /// Empty or non-numeric entries count as 0, as ConvertFromPrice reads them.
        /// </summary>
        private void bCreate_Click(object sender, System.EventArgs e)
        {
            // Create the balance sheet
            Brisavel.Pardus.Data.cSbAccounting lAccounting = this.Manager.SbAccountings.Add(
                (int)cManager.ConvertFromPrice(this.eCash.Text),
                (int)cManager.ConvertFromPrice(this.eFund.Text));

            // Show it selected in the list
            this.Manager.SbAccountings.Display(this.List);
            // Display rebuilds the rows, so selection must be set afterwards. Each row is compared
            // by reference through its Tag and set explicitly, so any earlier selection is cleared
            // and only the new sheet's row stays selected.
            for (int i = 0; i < this.List.Items.Count; i++)
                this.List.Items[i].Selected = this.List.Items[i].Tag == lAccounting;

            // OK tells the caller that a sheet was added; without it, Close would leave Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void fGeneralAccounting_Load(object sender, System.EventArgs e)
        {
            int lTurnoverAlly, lTurnoverOpen, lProfitAlly, lProfitOpen;

            // A single Account call fills all four order totals.
            this.Manager.SbOrders.Account(out lTurnoverAlly, out lTurnoverOpen, out lProfitAlly, out lProfitOpen);

            this.eEquipment.Text = cManager.ConvertToPrice(this.Manager.SbEquipments.Account());
            this.eResources.Text = cManager.ConvertToPrice(this.Manager.SbResources.Account());
            this.eShares.Text = cManager.ConvertToPrice(this.Manager.SbStockholders.Account());
            // With an ally turnover of 300 and an open turnover of 700, the box shows the total
            // 1000 followed by "(ally 300)", each formatted by ConvertToPrice.
            this.eTurnover.Text = cManager.ConvertToPrice(lTurnoverAlly + lTurnoverOpen) + " (ally " + cManager.ConvertToPrice(lTurnoverAlly) + ")";
            this.eProfit.Text = cManager.ConvertToPrice(lProfitAlly + lProfitOpen) + " (ally " + cManager.ConvertToPrice(lProfitAlly) + ")";
            // With these defaults, pressing Create at once records zero cash and a zero fund.
            this.eCash.Text = "0";
            this.eFund.Text = "0";
        }

        /// <summary>
        /// The first group repeats the five-row loop with read-only boxes. The entries take tab
        /// order 0 and 1, then Create 2 and Cancel 3, so typing starts in the cash box. Enter
        /// creates the sheet and Escape cancels.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fGeneralAccounting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.eEquipment = new System.Windows.Forms.TextBox();
            this.eResources = new System.Windows.Forms.TextBox();
            this.eShares = new System.Windows.Forms.TextBox();
            this.eTurnover = new System.Windows.Forms.TextBox();
            this.eProfit = new System.Windows.Forms.TextBox();
            this.eCash = new System.Windows.Forms.TextBox();
            this.eFund = new System.Windows.Forms.TextBox();
            this.bCreate = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1: the present state, read from the manager
            // 
            Label[] lLabels = { this.label1, this.label2, this.label3, this.label4, this.label5 };
            TextBox[] lBoxes = { this.eEquipment, this.eResources, this.eShares, this.eTurnover, this.eProfit };
            string[] lTexts = { "Equipment in stock:", "Resources in stock:", "Shares:", "Turnover (sold, unpaid):", "Profit (sold, unpaid):" };
            for (int i = 0; i < lLabels.Length; i++)
            {
                lLabels[i].Location = new System.Drawing.Point(8, 24 + i * 24);
                lLabels[i].Size = new System.Drawing.Size(136, 16);
                lLabels[i].Text = lTexts[i];
                lBoxes[i].Location = new System.Drawing.Point(144, 21 + i * 24);
                lBoxes[i].ReadOnly = true;
                lBoxes[i].Size = new System.Drawing.Size(184, 20);
                lBoxes[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.groupBox1.Controls.Add(lLabels[i]);
                this.groupBox1.Controls.Add(lBoxes[i]);
            }
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 148);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Present state";
            // 
            // groupBox2: the owner's entries
            // 
            this.label6.Location = new System.Drawing.Point(8, 24);
            this.label6.Size = new System.Drawing.Size(136, 16);
            this.label6.Text = "Cash on hand:";
            this.eCash.Location = new System.Drawing.Point(144, 21);
            this.eCash.Name = "eCash";
            this.eCash.Size = new System.Drawing.Size(184, 20);
            this.eCash.TabIndex = 0;
            this.eCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.label7.Location = new System.Drawing.Point(8, 48);
            this.label7.Size = new System.Drawing.Size(136, 16);
            this.label7.Text = "Fund:";
            this.eFund.Location = new System.Drawing.Point(144, 45);
            this.eFund.Name = "eFund";
            this.eFund.Size = new System.Drawing.Size(184, 20);
            this.eFund.TabIndex = 1;
            this.eFund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.label8.Location = new System.Drawing.Point(8, 72);
            this.label8.Size = new System.Drawing.Size(320, 32);
            this.label8.Text = "A positive fund is capital invested (an asset), a negative one a loan (a liability).";
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.eCash);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.eFund);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(8, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 112);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "New balance";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 288);
            this.label9.Size = new System.Drawing.Size(144, 16);
            this.label9.Text = "Dated now.";
            // 
            // bCreate
            // 
            this.bCreate.Location = new System.Drawing.Point(160, 284);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(88, 24);
            this.bCreate.TabIndex = 2;
            this.bCreate.Text = "Create";
            this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(256, 284);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(88, 24);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            // 
            // fGeneralAccounting
            // 
            this.AcceptButton = this.bCreate;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(352, 316);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.bCreate);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fGeneralAccounting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New balance";
            this.Load += new System.EventHandler(this.fGeneralAccounting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
