/*
 * The caller sets FtpSite, and Load copies its fields into the boxes. OK copies them back, sets
 * DialogResult.OK and closes the form. Cancel has no handler, so FtpSite is left untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Edits one cFtpSite: name, server, port, root folder, user and password. The values are
	/// copied from FtpSite on load and written back only by the OK button.
	/// </summary>
	public class fConfigFtp : Form {
		public cFtpSite FtpSite;

		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private TextBox eName;
		private TextBox eServer;
		private NumericUpDown ePort;
		private TextBox eRoot;
		private TextBox eUser;
		private TextBox ePassword;
		private Button bUpdate;
		private Button bCancel;

		public fConfigFtp() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			eName = new TextBox();
			eServer = new TextBox();
			ePort = new NumericUpDown();
			eRoot = new TextBox();
			eUser = new TextBox();
			ePassword = new TextBox();
			bUpdate = new Button();
			bCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(ePort)).BeginInit();
			SuspendLayout();
			Label[] Labels = { label1, label2, label3, label4, label5, label6 };
			string[] Texts = { "Name", "Server", "Port", "Root folder", "User", "Password" };
			Control[] Boxes = { eName, eServer, ePort, eRoot, eUser, ePassword };
			for (int i = 0; i < Labels.Length; i++) {
				Labels[i].Location = new Point(12, 15 + i * 28);
				Labels[i].Size = new Size(90, 20);
				Labels[i].Text = Texts[i];
				Boxes[i].Location = new Point(108, 12 + i * 28);
				Boxes[i].Size = new Size(260, 20);
				Controls.Add(Labels[i]);
				Controls.Add(Boxes[i]);
			}
			eName.Name = "eName";
			eServer.Name = "eServer";
			ePort.Name = "ePort";
			ePort.Minimum = 1;
			ePort.Maximum = 65535;
			ePort.Size = new Size(80, 20);
			eRoot.Name = "eRoot";
			eUser.Name = "eUser";
			ePassword.Name = "ePassword";
			ePassword.PasswordChar = '*';
			bUpdate.Location = new Point(212, 186);
			bUpdate.Name = "bUpdate";
			bUpdate.Size = new Size(75, 23);
			bUpdate.Text = "OK";
			bUpdate.Click += new EventHandler(bUpdate_Click);
			bCancel.DialogResult = DialogResult.Cancel;
			bCancel.Location = new Point(293, 186);
			bCancel.Name = "bCancel";
			bCancel.Size = new Size(75, 23);
			bCancel.Text = "Cancel";
			Controls.Add(bUpdate);
			Controls.Add(bCancel);
			AcceptButton = bUpdate;
			CancelButton = bCancel;
			ClientSize = new Size(380, 221);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fConfigFtp";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "FTP site";
			Load += new EventHandler(fConfigFtp_Load);
			((System.ComponentModel.ISupportInitialize)(ePort)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private void fConfigFtp_Load(object sender, EventArgs e) {
			eName.Text = FtpSite.Name;
			eServer.Text = FtpSite.ServerName;
			// The port box's minimum is 1, and setting a value below it throws. So a stored port
			// of 0 is shown as 1, while 21 stays 21.
			ePort.Value = Math.Max(FtpSite.ServerPort, (ushort)1);
			eRoot.Text = FtpSite.RootDirectory;
			eUser.Text = FtpSite.UserName;
			ePassword.Text = FtpSite.UserPassword;
		}

		private void bUpdate_Click(object sender, EventArgs e) {
			FtpSite.Name = eName.Text;
			FtpSite.ServerName = eServer.Text;
			// The box's 1..65535 range fits ushort, so this cast never overflows.
			FtpSite.ServerPort = (ushort)ePort.Value;
			FtpSite.RootDirectory = eRoot.Text;
			FtpSite.UserName = eUser.Text;
			FtpSite.UserPassword = ePassword.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
