using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Hidden window holding the browser that cInterface drives to read the game's pages.
	/// </summary>
	public class fInterface : Form {
		public AxSHDocVw.AxWebBrowser eBrowser;

		public fInterface() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			eBrowser = new AxSHDocVw.AxWebBrowser();
			SuspendLayout();
			eBrowser.Dock = DockStyle.Fill;
			ClientSize = new Size(800, 600);
			Controls.Add(eBrowser);
			ShowInTaskbar = false;
			Text = "Pardus interface";
			ResumeLayout(false);
		}
	}
}
