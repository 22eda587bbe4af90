using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Offline encyclopedia: the catalogues in a tree that the search box narrows down, and the
	/// chosen item's page, as Helpizer writes it into cConfig.SdkHelpPath (HelpKey.html).
	/// </summary>
	public class fHelp : Form {
		/// <summary>
		/// Must be assigned before the form is shown; the tree is filled from its catalogues.
		/// </summary>
		public cManager Manager;

		private Panel panel1;
		private TextBox eSearch;
		private Button bSearch;
		private TreeView eTree;
		private Label eStatus;
		private Splitter splitter1;
		private AxSHDocVw.AxWebBrowser eBrowser;

		public fHelp() {
			InitializeComponent();
		}

		private void fHelp_Load(object sender, EventArgs e) {
			eTree.ImageList = Manager.Images16.Images;
			bSearch_Click(sender, e);
		}

		/// <summary>
		/// The words of the search box, in lower case as the search keys are, each matching a whole
		/// key; an empty box lists every item.
		/// </summary>
		private void bSearch_Click(object sender, EventArgs e) {
			string[] Pattern = eSearch.Text.Trim().ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int Count;

			Manager.Display(eTree, Pattern.Length > 0 ? Pattern : null);
			Count = CountItems(eTree.Nodes);
			if (Pattern.Length > 0) eTree.ExpandAll();
			eStatus.Text = Count == 0 ? "No item found." : Count + " item(s).";
		}

		private void eTree_AfterSelect(object sender, TreeViewEventArgs e) {
			var Item = e.Node.Tag as cPardusItem;

			if (Item == null) return;
			eBrowser.Navigate(new Uri(Path.Combine(cConfig.SdkHelpPath, Item.HelpKey + ".html")).AbsoluteUri);
		}

		private static int CountItems(TreeNodeCollection Nodes) {
			int Result = 0;

			foreach (TreeNode Node in Nodes) {
				if (Node.Tag is cPardusItem) Result++;
				Result += CountItems(Node.Nodes);
			}
			return Result;
		}

		private void InitializeComponent() {
			panel1 = new Panel();
			eSearch = new TextBox();
			bSearch = new Button();
			eTree = new TreeView();
			eStatus = new Label();
			splitter1 = new Splitter();
			eBrowser = new AxSHDocVw.AxWebBrowser();
			panel1.SuspendLayout();
			SuspendLayout();
			eSearch.Location = new Point(4, 6);
			eSearch.Name = "eSearch";
			eSearch.Size = new Size(170, 20);
			eSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			bSearch.Location = new Point(180, 4);
			bSearch.Name = "bSearch";
			bSearch.Size = new Size(60, 23);
			bSearch.Text = "Search";
			bSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bSearch.Click += new EventHandler(bSearch_Click);
			eTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			eTree.HideSelection = false;
			eTree.Location = new Point(4, 32);
			eTree.Name = "eTree";
			eTree.Size = new Size(236, 470);
			eTree.AfterSelect += new TreeViewEventHandler(eTree_AfterSelect);
			eStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			eStatus.Location = new Point(4, 506);
			eStatus.Name = "eStatus";
			eStatus.Size = new Size(236, 18);
			panel1.Controls.Add(eSearch);
			panel1.Controls.Add(bSearch);
			panel1.Controls.Add(eTree);
			panel1.Controls.Add(eStatus);
			panel1.Dock = DockStyle.Left;
			panel1.Size = new Size(244, 528);
			splitter1.Dock = DockStyle.Left;
			splitter1.Location = new Point(244, 0);
			splitter1.Size = new Size(4, 528);
			eBrowser.Dock = DockStyle.Fill;
			eBrowser.Name = "eBrowser";
			AcceptButton = bSearch;
			ClientSize = new Size(760, 528);
			Controls.Add(eBrowser);
			Controls.Add(splitter1);
			Controls.Add(panel1);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Encyclopedia";
			Load += new EventHandler(fHelp_Load);
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
