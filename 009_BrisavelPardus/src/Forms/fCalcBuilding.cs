/*
 * On load, the building list is filled from Manager's catalogue and its first entry is selected.
 * From then on, Calculate reruns whenever the building, level or tick count changes. Calculate
 * passes level and ticks to the building's production and upkeep objects. These fill the two lists
 * and return the totals that the summary below them formats.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Building calculator: a building's production and upkeep per tick at a level, and their
	/// totals over a number of ticks, as cProduction and cUpkeep work them out.
	/// </summary>
	public class fCalcBuilding : Form {
		/// <summary>
		/// Must be assigned before the form is shown; the buildings come from its catalogue.
		/// </summary>
		public cManager Manager;

		private Label label1;
		private Label label2;
		private Label label3;
		private ComboBox eBuilding;
		private NumericUpDown eLevel;
		private NumericUpDown eTicks;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private ListView eProduction;
		private ListView eUpkeep;
		private Label eResult;
		private Button bClose;

		public fCalcBuilding() {
			InitializeComponent();
		}

		private void fCalcBuilding_Load(object sender, EventArgs e) {
			Manager.Buildings.Display(eBuilding, null, true);
			// Selecting an entry raises SelectedIndexChanged, which already runs Calculate. The
			// explicit call after it still matters for an empty catalogue: there it is the only
			// run, and it shows the prompt.
			if (eBuilding.Items.Count > 0) eBuilding.SelectedIndex = 0;
			Calculate(sender, e);
		}

		private void Calculate(object sender, EventArgs e) {
			if (eBuilding.SelectedIndex < 0) {
				eProduction.Items.Clear();
				eUpkeep.Items.Clear();
				eResult.Text = "Please choose a building.";
				return;
			}

			var Building = (cBuilding)((cNamedObject)eBuilding.SelectedItem).Object;
			// Both boxes are limited to 1..255 in InitializeComponent, so the byte casts cannot
			// overflow; a level of 255 still fits.
			var Level = (byte)eLevel.Value;
			var Ticks = (byte)eTicks.Value;
			int Production = Building.Production.Display(eProduction, Level, Ticks);
			int Upkeep = Building.Upkeep.Display(eUpkeep, Level, Ticks);

			eResult.Text = Building.Name + " (" + Building.CategoryName + ") at level " + Level + " over " + Ticks + " ticks:\r\n" +
				"produces " + cManager.ConvertToPrice(Production) + " units, uses " + cManager.ConvertToPrice(Upkeep) + " units.";
		}

		private void InitializeComponent() {
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			eBuilding = new ComboBox();
			eLevel = new NumericUpDown();
			eTicks = new NumericUpDown();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			eProduction = new ListView();
			eUpkeep = new ListView();
			eResult = new Label();
			bClose = new Button();
			((System.ComponentModel.ISupportInitialize)(eLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(eTicks)).BeginInit();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Size = new Size(70, 20);
			label1.Text = "Building:";
			label2.Location = new Point(12, 43);
			label2.Size = new Size(70, 20);
			label2.Text = "Level:";
			label3.Location = new Point(170, 43);
			label3.Size = new Size(50, 20);
			label3.Text = "Ticks:";
			eBuilding.DropDownStyle = ComboBoxStyle.DropDownList;
			eBuilding.Location = new Point(88, 12);
			eBuilding.Name = "eBuilding";
			eBuilding.Size = new Size(300, 21);
			eBuilding.SelectedIndexChanged += new EventHandler(Calculate);
			eLevel.Location = new Point(88, 40);
			eLevel.Maximum = 255;
			eLevel.Minimum = 1;
			eLevel.Name = "eLevel";
			eLevel.Size = new Size(60, 20);
			eLevel.Value = 1;
			eLevel.ValueChanged += new EventHandler(Calculate);
			eTicks.Location = new Point(226, 40);
			eTicks.Maximum = 255;
			eTicks.Minimum = 1;
			eTicks.Name = "eTicks";
			eTicks.Size = new Size(60, 20);
			eTicks.Value = 1;
			eTicks.ValueChanged += new EventHandler(Calculate);
			groupBox1.Controls.Add(eProduction);
			groupBox1.Location = new Point(12, 72);
			groupBox1.Size = new Size(184, 160);
			groupBox1.Text = "Production per tick";
			groupBox2.Controls.Add(eUpkeep);
			groupBox2.Location = new Point(204, 72);
			groupBox2.Size = new Size(184, 160);
			groupBox2.Text = "Upkeep per tick";
			ListView[] Lists = { eProduction, eUpkeep };
			foreach (ListView List in Lists) {
				List.Columns.Add("Commodity", 100, HorizontalAlignment.Left);
				List.Columns.Add("Amount", 56, HorizontalAlignment.Right);
				List.Dock = DockStyle.Fill;
				List.FullRowSelect = true;
				List.View = View.Details;
			}
			eProduction.Name = "eProduction";
			eUpkeep.Name = "eUpkeep";
			eResult.Location = new Point(12, 240);
			eResult.Name = "eResult";
			eResult.Size = new Size(376, 40);
			bClose.DialogResult = DialogResult.Cancel;
			bClose.Location = new Point(313, 286);
			bClose.Size = new Size(75, 23);
			bClose.Text = "Close";
			AcceptButton = bClose;
			CancelButton = bClose;
			ClientSize = new Size(400, 321);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(label3);
			Controls.Add(eBuilding);
			Controls.Add(eLevel);
			Controls.Add(eTicks);
			Controls.Add(groupBox1);
			Controls.Add(groupBox2);
			Controls.Add(eResult);
			Controls.Add(bClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Building Calculator";
			Load += new EventHandler(fCalcBuilding_Load);
			((System.ComponentModel.ISupportInitialize)(eLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(eTicks)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
