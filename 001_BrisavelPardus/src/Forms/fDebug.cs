/*
 * A modal error window. Execute puts the exception's full ToString text into a read-only box
 * without word wrap and blocks until the user closes it. Enter and Escape both close it, and the
 * using block disposes the form once ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms
{
    /// <summary>
    /// Shows an exception that reached cMain: its type, message, inner exceptions and stack trace,
    /// in a read-only box the user can copy from.
    /// </summary>
    public class fDebug : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox eDetails;
        private System.Windows.Forms.Button bClose;

        public fDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the exception modally; returns when the user closes the window.
        /// </summary>
        public static void Execute(Exception E)
        {
            using (fDebug lDialog = new fDebug())
            {
                // Line breaks are first folded to "\n" and then widened, so mixed "\r\n" and bare
                // "\n" all become "\r\n", which the multiline box needs. A single replace of "\n"
                // would turn "\r\n" into "\r\r\n".
                lDialog.eDetails.Text = E.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
                lDialog.ShowDialog();
            }
        }

        private void bClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.eDetails = new System.Windows.Forms.TextBox();
            this.bClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(560, 32);
            this.label1.Text = "An unexpected error occurred and the program has to end. The details below tell what happened.";
            // 
            // eDetails
            // 
            this.eDetails.Location = new System.Drawing.Point(8, 40);
            this.eDetails.Multiline = true;
            this.eDetails.Name = "eDetails";
            this.eDetails.ReadOnly = true;
            this.eDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.eDetails.Size = new System.Drawing.Size(560, 280);
            this.eDetails.WordWrap = false;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(480, 328);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(88, 24);
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // fDebug
            // 
            this.AcceptButton = this.bClose;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(576, 360);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.eDetails);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Application.ProductName + " - Error";
            this.ResumeLayout(false);
        }
    }
}
