using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Loading window: shows itself when made, and shows a message and a progress bar for each
	/// loading step. The first Display call with a maximum sets the bar's maximum.
	/// </summary>
	public class fSplash : Form {
		private Label eMessage;
		private ProgressBar eProgress;

		public fSplash(string Title) {
			InitializeComponent();
			Text = Title;
			eTitle.Text = Title;
			Show();
			Application.DoEvents();
		}

		private Label eTitle;

		public void Display(string Message, int Step, int Maximum) {
			eProgress.Maximum = Maximum;
			Display(Message, Step);
		}

		public void Display(string Message, int Step) {
			eMessage.Text = Message;
			eProgress.Value = Math.Min(Step, eProgress.Maximum);
			Refresh();
			Application.DoEvents();
		}

		private void InitializeComponent() {
			eTitle = new Label();
			eMessage = new Label();
			eProgress = new ProgressBar();
			SuspendLayout();
			FormBorderStyle = FormBorderStyle.None;
			ControlBox = false;
			ClientSize = new Size(400, 116);
			eTitle.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
			eTitle.Location = new Point(12, 12);
			eTitle.Size = new Size(376, 32);
			eMessage.Location = new Point(12, 56);
			eMessage.Size = new Size(376, 20);
			eProgress.Location = new Point(12, 82);
			eProgress.Size = new Size(376, 20);
			eProgress.Minimum = 0;
			Controls.Add(eTitle);
			Controls.Add(eMessage);
			Controls.Add(eProgress);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}
	}
}
