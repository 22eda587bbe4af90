/*
 * Lets the user replace the two calculated sale prices of one cSbEquipment. Load copies the
 * equipment into the boxes, ticks "by hand" where a price is not calculated, then calls
 * eManual_CheckedChanged itself so the enabled price boxes match the ticks. Update writes the
 * ticked prices (an unticked one as 0) and the comment, then calls Flush and sets Modify. Close
 * leaves DialogResult at Cancel, so a caller learns about a change only from Modify.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.MX.Windows;

namespace Brisavel.Pardus.Forms
{
    /// <summary>
    /// Edits one row of the construction price table: the open and ally sale prices and the
    /// comment. A price is either calculated from the costs and the discount steps or set by hand;
    /// an unticked "by hand" box, or a hand price of 0, goes back to the calculated one. Modify
    /// tells the caller whether Update changed anything.
    /// </summary>
    public class fConstructionDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both must be set before the dialog is shown.
        /// </summary>
        public Brisavel.Pardus.Data.cSbEquipment Equipment;
        public cSbManager Manager;
        /// <summary>
        /// True once Update has written the dialog back into Equipment.
        /// </summary>
        public bool Modify;
        private cApplication mApplication;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox eName;
        private System.Windows.Forms.TextBox ePriceBuy;
        private System.Windows.Forms.TextBox eCosts;
        private System.Windows.Forms.TextBox ePriceOpen;
        private System.Windows.Forms.TextBox ePriceAlly;
        private System.Windows.Forms.CheckBox eManualOpen;
        private System.Windows.Forms.CheckBox eManualAlly;
        private System.Windows.Forms.TextBox eComment;
        private System.Windows.Forms.Button bUpdate;

        public fConstructionDetails()
        {
            InitializeComponent();
            this.mApplication = new cApplication(this);
        }

        private void bUpdate_Click(object sender, System.EventArgs e)
        {
            // 0 stands for "calculated" in cSbEquipment
            this.Equipment.PriceOpen = this.eManualOpen.Checked ? (uint)cManager.ConvertFromPrice(this.ePriceOpen.Text) : 0;
            this.Equipment.PriceAlly = this.eManualAlly.Checked ? (uint)cManager.ConvertFromPrice(this.ePriceAlly.Text) : 0;
            this.Equipment.Comment = this.eComment.Text;
            // The calculated open price depends on the ally price, so it is worked out again
            this.Equipment.Flush();

            // Modify is set only once Flush has returned.
            this.Modify = true;
            this.Close();
        }

        /// <summary>
        /// One handler serves both check boxes and reads both ticks each time, so it ignores its
        /// arguments and Load can call it directly.
        /// </summary>
        private void eManual_CheckedChanged(object sender, System.EventArgs e)
        {
            this.ePriceOpen.Enabled = this.eManualOpen.Checked;
            this.ePriceAlly.Enabled = this.eManualAlly.Checked;
        }

        private void fConstructionDetails_Load(object sender, System.EventArgs e)
        {
            // Cleared here so that only Update can make Modify true.
            this.Modify = false;
            // Both the title and the name box use the inner item's ToString.
            this.Text = this.Equipment.Equipment.ToString();
            this.eName.Text = this.Equipment.Equipment.ToString();
            // The buy price comes from the inner item, and the base costs from the wrapper.
            this.ePriceBuy.Text = cManager.ConvertToPrice(this.Equipment.Equipment.PriceBuy);
            this.eCosts.Text = cManager.ConvertToPrice(this.Equipment.Costs);
            // Each box shows the price as the equipment reports it, whether it is calculated or
            // set by hand, so ticking "by hand" starts from the value already shown.
            this.ePriceOpen.Text = cManager.ConvertToPrice(this.Equipment.PriceOpen);
            this.ePriceAlly.Text = cManager.ConvertToPrice(this.Equipment.PriceAlly);
            // PriceOpenCalc true means the price is calculated, so the box stays unticked.
            this.eManualOpen.Checked = !this.Equipment.PriceOpenCalc;
            this.eManualAlly.Checked = !this.Equipment.PriceAllyCalc;
            this.eComment.Text = this.Equipment.Comment;
            // Setting Checked above fires CheckedChanged only when the value changes. When both
            // boxes stay unticked there is no event, so this call is needed to disable the price
            // boxes.
            this.eManual_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The loop lays out five label-and-box rows 24 pixels apart. The first three boxes (name,
        /// buy price, costs) are read-only, only the name box is wide, and every box but the name
        /// is right-aligned. The two check boxes sit beside rows four and five.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fConstructionDetails));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.eName = new System.Windows.Forms.TextBox();
            this.ePriceBuy = new System.Windows.Forms.TextBox();
            this.eCosts = new System.Windows.Forms.TextBox();
            this.ePriceOpen = new System.Windows.Forms.TextBox();
            this.ePriceAlly = new System.Windows.Forms.TextBox();
            this.eManualOpen = new System.Windows.Forms.CheckBox();
            this.eManualAlly = new System.Windows.Forms.CheckBox();
            this.eComment = new System.Windows.Forms.TextBox();
            this.bUpdate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1: name, prices
            // 
            Label[] lLabels = { this.label1, this.label2, this.label3, this.label4, this.label5 };
            TextBox[] lBoxes = { this.eName, this.ePriceBuy, this.eCosts, this.ePriceOpen, this.ePriceAlly };
            string[] lTexts = { "Name:", "Buy price:", "Base costs:", "Open price:", "Ally price:" };
            for (int i = 0; i < lLabels.Length; i++)
            {
                lLabels[i].Location = new System.Drawing.Point(8, 24 + i * 24);
                lLabels[i].Size = new System.Drawing.Size(80, 16);
                lLabels[i].Text = lTexts[i];
                lBoxes[i].Location = new System.Drawing.Point(88, 21 + i * 24);
                lBoxes[i].ReadOnly = i < 3;
                lBoxes[i].Size = new System.Drawing.Size(i == 0 ? 232 : 112, 20);
                if (i > 0) lBoxes[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.groupBox1.Controls.Add(lLabels[i]);
                this.groupBox1.Controls.Add(lBoxes[i]);
            }
            this.ePriceOpen.Name = "ePriceOpen";
            this.ePriceAlly.Name = "ePriceAlly";
            this.eManualOpen.Location = new System.Drawing.Point(208, 93);
            this.eManualOpen.Name = "eManualOpen";
            this.eManualOpen.Size = new System.Drawing.Size(112, 20);
            this.eManualOpen.Text = "by hand";
            this.eManualOpen.CheckedChanged += new System.EventHandler(this.eManual_CheckedChanged);
            this.eManualAlly.Location = new System.Drawing.Point(208, 117);
            this.eManualAlly.Name = "eManualAlly";
            this.eManualAlly.Size = new System.Drawing.Size(112, 20);
            this.eManualAlly.Text = "by hand";
            this.eManualAlly.CheckedChanged += new System.EventHandler(this.eManual_CheckedChanged);
            this.groupBox1.Controls.Add(this.eManualOpen);
            this.groupBox1.Controls.Add(this.eManualAlly);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 148);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Prices";
            // 
            // groupBox2: comment
            // 
            this.eComment.Location = new System.Drawing.Point(8, 16);
            this.eComment.Multiline = true;
            this.eComment.Name = "eComment";
            this.eComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.eComment.Size = new System.Drawing.Size(312, 64);
            this.groupBox2.Controls.Add(this.eComment);
            this.groupBox2.Location = new System.Drawing.Point(8, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 88);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Comment";
            // 
            // bUpdate
            // 
            this.bUpdate.Location = new System.Drawing.Point(248, 260);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(88, 24);
            this.bUpdate.Text = "Update";
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // fConstructionDetails
            // 
            this.ClientSize = new System.Drawing.Size(344, 292);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConstructionDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fConstructionDetails";
            this.Load += new System.EventHandler(this.fConstructionDetails_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
