/*
 * Shows the AP a flight costs: the user picks a drive, a field type and a field count, and
 * Calculate rewrites the result label whenever any of the three changes and once when the form
 * loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// AP calculator: the AP a flight over a number of fields of one kind costs with a drive. Each
	/// field costs its movement costs less the drive's speed.
	/// </summary>
	public class fCalcAp : Form {
		/// <summary>
		/// Must be assigned before the form is shown; the lists come from its catalogues.
		/// </summary>
		public cManager Manager;

		private Label label1;
		private Label label2;
		private Label label3;
		private ComboBox eDrive;
		private ComboBox eField;
		private NumericUpDown eCount;
		private Label eResult;
		private Button bClose;

		public fCalcAp() {
			InitializeComponent();
		}

		private void fCalcAp_Load(object sender, EventArgs e) {
			// The current account's drive is chosen first when there is an account.
			cAccount Account = Manager.Accounts.Current;

			Manager.Drives.Display(eDrive, Account != null ? Account.Drive : null, true);
			Manager.Fields.Display(eField, null, true);
			// Display can leave nothing selected, so the first entry is taken to give Calculate a
			// full choice.
			if (eDrive.SelectedIndex < 0 && eDrive.Items.Count > 0) eDrive.SelectedIndex = 0;
			if (eField.SelectedIndex < 0 && eField.Items.Count > 0) eField.SelectedIndex = 0;
			Calculate(sender, e);
		}

		private void Calculate(object sender, EventArgs e) {
			if (eDrive.SelectedIndex < 0 || eField.SelectedIndex < 0) {
				eResult.Text = "Please choose a drive and a field.";
				return;
			}

			var Drive = (cDrive)((cNamedObject)eDrive.SelectedItem).Object;
			var Field = (cField)((cNamedObject)eField.SelectedItem).Object;

			if (Field.NonPassable) {
				eResult.Text = Field.Name + " cannot be passed.";
				return;
			}

			// For example, movement costs of 11 and a drive speed of 2 give 9 AP per field, so 100
			// fields cost 900.
			int Costs = Field.MovementCosts - Drive.Speed;

			// The count is cast to long, so the total is multiplied in 64 bits, since the count
			// can reach 100000.
			eResult.Text = Field.Name + ": " + Field.MovementCosts + " AP less " + Drive.Speed + " (" + Drive.Name + ") = " + Costs +
				" AP per field.\r\n" + eCount.Value + " fields cost " + cManager.ConvertToPrice(Costs * (long)eCount.Value) + " AP.";
		}

		/// <summary>
		/// Enter and Esc both close the dialog, because the close button is both the accept and the
		/// cancel button.
		/// </summary>
		private void InitializeComponent() {
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			eDrive = new ComboBox();
			eField = new ComboBox();
			eCount = new NumericUpDown();
			eResult = new Label();
			bClose = new Button();
			((System.ComponentModel.ISupportInitialize)(eCount)).BeginInit();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Size = new Size(90, 20);
			label1.Text = "Drive:";
			label2.Location = new Point(12, 43);
			label2.Size = new Size(90, 20);
			label2.Text = "Field:";
			label3.Location = new Point(12, 71);
			label3.Size = new Size(90, 20);
			label3.Text = "Fields to fly:";
			eDrive.DropDownStyle = ComboBoxStyle.DropDownList;
			eDrive.Location = new Point(108, 12);
			eDrive.Name = "eDrive";
			eDrive.Size = new Size(260, 21);
			eDrive.SelectedIndexChanged += new EventHandler(Calculate);
			eField.DropDownStyle = ComboBoxStyle.DropDownList;
			eField.Location = new Point(108, 40);
			eField.Name = "eField";
			eField.Size = new Size(260, 21);
			eField.SelectedIndexChanged += new EventHandler(Calculate);
			eCount.Location = new Point(108, 68);
			eCount.Maximum = 100000;
			eCount.Minimum = 1;
			eCount.Name = "eCount";
			eCount.Size = new Size(80, 20);
			eCount.Value = 1;
			eCount.ValueChanged += new EventHandler(Calculate);
			eResult.Location = new Point(12, 100);
			eResult.Name = "eResult";
			eResult.Size = new Size(356, 40);
			bClose.DialogResult = DialogResult.Cancel;
			bClose.Location = new Point(293, 148);
			bClose.Size = new Size(75, 23);
			bClose.Text = "Close";
			AcceptButton = bClose;
			CancelButton = bClose;
			ClientSize = new Size(380, 183);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(label3);
			Controls.Add(eDrive);
			Controls.Add(eField);
			Controls.Add(eCount);
			Controls.Add(eResult);
			Controls.Add(bClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "AP Calculator";
			Load += new EventHandler(fCalcAp_Load);
			((System.ComponentModel.ISupportInitialize)(eCount)).EndInit();
			ResumeLayout(false);
		}
	}
}
