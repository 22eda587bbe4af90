/*
 * Lets the user pick a category for each of the sixteen entries in Manager.SbModules, using
 * sixteen drop-down lists laid out as four labelled rings of four. The caller must assign Manager
 * before the form is shown, because Load reads it at once. On Load the lists are enabled ring by
 * ring according to Manager.SbConfig.Stage, and cSbModule.Display fills each one with its entry's
 * current category. Clicking Update, or pressing Enter since it is the accept button, copies every
 * list's selection back into the matching entry and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brisavel.MX.Windows;

using Brisavel.Pardus;
using Brisavel.Pardus.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Forms
{
	public class fGeneralModules : System.Windows.Forms.Form
	{
		#region Members
		#region Public
		// The Manager which contains all our data
		public cSbManager Manager;
		#endregion
		#region Private
		// Managing our application
		private Brisavel.MX.Windows.cApplication mApplication;
		/// <summary>
		/// Holds the four ring labels and all sixteen lists.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// eModuleN edits Manager.SbModules[N]: its column is N / 4 (ring 1 to 4) and its row is N
		/// % 4, so eModule9 sits in ring 3, second row.
		/// </summary>
		private System.Windows.Forms.ComboBox eModule12;
		private System.Windows.Forms.ComboBox eModule15;
		private System.Windows.Forms.ComboBox eModule14;
		private System.Windows.Forms.ComboBox eModule13;
		private System.Windows.Forms.ComboBox eModule8;
		private System.Windows.Forms.ComboBox eModule11;
		private System.Windows.Forms.ComboBox eModule10;
		private System.Windows.Forms.ComboBox eModule9;
		private System.Windows.Forms.ComboBox eModule4;
		private System.Windows.Forms.ComboBox eModule7;
		private System.Windows.Forms.ComboBox eModule6;
		private System.Windows.Forms.ComboBox eModule5;
		private System.Windows.Forms.ComboBox eModule0;
		private System.Windows.Forms.ComboBox eModule3;
		private System.Windows.Forms.ComboBox eModule2;
		private System.Windows.Forms.ComboBox eModule1;
		private System.Windows.Forms.Button bUpdate;

		#endregion
		#endregion
		#region Form Management
		#region Constructors
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fGeneralModules()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// mApplication is given this form only after InitializeComponent has created its
			// controls.
			mApplication = new cApplication(this);
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from
			// the finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion
		#region Listeners
		#region Update
		// The user clicked on Update, so we finish this form
		private void bUpdate_Click(object sender, System.EventArgs e)
		{
			// Update modules
			Manager.SbModules[0].Category = (Byte)((cNamedObject)this.eModule0.SelectedItem).Object;
			// Each line takes the selected cNamedObject and unboxes its Object as Byte. A list
			// with no selection, or an Object that is not a boxed Byte, throws before Close runs,
			// and the entries written on earlier lines stay changed.
			Manager.SbModules[1].Category = (Byte)((cNamedObject)this.eModule1.SelectedItem).Object;
			Manager.SbModules[2].Category = (Byte)((cNamedObject)this.eModule2.SelectedItem).Object;
			Manager.SbModules[3].Category = (Byte)((cNamedObject)this.eModule3.SelectedItem).Object;
			Manager.SbModules[4].Category = (Byte)((cNamedObject)this.eModule4.SelectedItem).Object;
			Manager.SbModules[5].Category = (Byte)((cNamedObject)this.eModule5.SelectedItem).Object;
			Manager.SbModules[6].Category = (Byte)((cNamedObject)this.eModule6.SelectedItem).Object;
			Manager.SbModules[7].Category = (Byte)((cNamedObject)this.eModule7.SelectedItem).Object;
			Manager.SbModules[8].Category = (Byte)((cNamedObject)this.eModule8.SelectedItem).Object;
			Manager.SbModules[9].Category = (Byte)((cNamedObject)this.eModule9.SelectedItem).Object;
			// All sixteen lists are read whatever the Stage, so disabled lists also write back
			// whatever they have selected.
			Manager.SbModules[10].Category = (Byte)((cNamedObject)this.eModule10.SelectedItem).Object;
			Manager.SbModules[11].Category = (Byte)((cNamedObject)this.eModule11.SelectedItem).Object;
			Manager.SbModules[12].Category = (Byte)((cNamedObject)this.eModule12.SelectedItem).Object;
			Manager.SbModules[13].Category = (Byte)((cNamedObject)this.eModule13.SelectedItem).Object;
			Manager.SbModules[14].Category = (Byte)((cNamedObject)this.eModule14.SelectedItem).Object;
			Manager.SbModules[15].Category = (Byte)((cNamedObject)this.eModule15.SelectedItem).Object;
			// Get out of here
			this.Close();
		}
		#endregion
		#region Load
		// We want to display our form
		private void fGeneralModules_Load(object sender, System.EventArgs e)
		{
			// Manage modules according to stage
			this.eModule0.Enabled = Manager.SbConfig.Stage > 0;
			// Ring k (lists 4(k-1) to 4k-1) is enabled only when Stage exceeds k-1. For Stage 2,
			// eModule0 to eModule7 are enabled and 8 to 15 keep the disabled state the designer
			// gave them. Stage 0 leaves every list disabled, and Stage 4 or more enables all of
			// them.
			this.eModule1.Enabled = Manager.SbConfig.Stage > 0;
			this.eModule2.Enabled = Manager.SbConfig.Stage > 0;
			this.eModule3.Enabled = Manager.SbConfig.Stage > 0;
			this.eModule4.Enabled = Manager.SbConfig.Stage > 1;
			this.eModule5.Enabled = Manager.SbConfig.Stage > 1;
			this.eModule6.Enabled = Manager.SbConfig.Stage > 1;
			this.eModule7.Enabled = Manager.SbConfig.Stage > 1;
			this.eModule8.Enabled = Manager.SbConfig.Stage > 2;
			this.eModule9.Enabled = Manager.SbConfig.Stage > 2;
			this.eModule10.Enabled = Manager.SbConfig.Stage > 2;
			this.eModule11.Enabled = Manager.SbConfig.Stage > 2;
			this.eModule12.Enabled = Manager.SbConfig.Stage > 3;
			this.eModule13.Enabled = Manager.SbConfig.Stage > 3;
			this.eModule14.Enabled = Manager.SbConfig.Stage > 3;
			this.eModule15.Enabled = Manager.SbConfig.Stage > 3;
			// Modules
			cSbModule.Display(this.eModule0, Manager.SbModules[0].Category);
			// Display is called for disabled lists too, so every list is filled whatever the
			// Stage.
			cSbModule.Display(this.eModule1, Manager.SbModules[1].Category);
			cSbModule.Display(this.eModule2, Manager.SbModules[2].Category);
			cSbModule.Display(this.eModule3, Manager.SbModules[3].Category);
			cSbModule.Display(this.eModule4, Manager.SbModules[4].Category);
			cSbModule.Display(this.eModule5, Manager.SbModules[5].Category);
			cSbModule.Display(this.eModule6, Manager.SbModules[6].Category);
			cSbModule.Display(this.eModule7, Manager.SbModules[7].Category);
			cSbModule.Display(this.eModule8, Manager.SbModules[8].Category);
			cSbModule.Display(this.eModule9, Manager.SbModules[9].Category);
			cSbModule.Display(this.eModule10, Manager.SbModules[10].Category);
			cSbModule.Display(this.eModule11, Manager.SbModules[11].Category);
			cSbModule.Display(this.eModule12, Manager.SbModules[12].Category);
			cSbModule.Display(this.eModule13, Manager.SbModules[13].Category);
			cSbModule.Display(this.eModule14, Manager.SbModules[14].Category);
			// Neither enabling nor filling changes Manager; it is changed only in bUpdate_Click.
			cSbModule.Display(this.eModule15, Manager.SbModules[15].Category);
		}
		#endregion
		#endregion
		#region Code generated by the Form Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fGeneralModules));
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.eModule12 = new System.Windows.Forms.ComboBox();
			this.eModule15 = new System.Windows.Forms.ComboBox();
			this.eModule14 = new System.Windows.Forms.ComboBox();
			this.eModule13 = new System.Windows.Forms.ComboBox();
			this.eModule8 = new System.Windows.Forms.ComboBox();
			this.eModule11 = new System.Windows.Forms.ComboBox();
			this.eModule10 = new System.Windows.Forms.ComboBox();
			this.eModule9 = new System.Windows.Forms.ComboBox();
			this.eModule4 = new System.Windows.Forms.ComboBox();
			this.eModule7 = new System.Windows.Forms.ComboBox();
			this.eModule6 = new System.Windows.Forms.ComboBox();
			this.eModule5 = new System.Windows.Forms.ComboBox();
			this.eModule0 = new System.Windows.Forms.ComboBox();
			this.eModule3 = new System.Windows.Forms.ComboBox();
			this.eModule2 = new System.Windows.Forms.ComboBox();
			this.eModule1 = new System.Windows.Forms.ComboBox();
			this.bUpdate = new System.Windows.Forms.Button();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label22);
			this.groupBox7.Controls.Add(this.label10);
			this.groupBox7.Controls.Add(this.label7);
			this.groupBox7.Controls.Add(this.label6);
			this.groupBox7.Controls.Add(this.eModule12);
			this.groupBox7.Controls.Add(this.eModule15);
			this.groupBox7.Controls.Add(this.eModule14);
			this.groupBox7.Controls.Add(this.eModule13);
			this.groupBox7.Controls.Add(this.eModule8);
			this.groupBox7.Controls.Add(this.eModule11);
			this.groupBox7.Controls.Add(this.eModule10);
			this.groupBox7.Controls.Add(this.eModule9);
			this.groupBox7.Controls.Add(this.eModule4);
			this.groupBox7.Controls.Add(this.eModule7);
			this.groupBox7.Controls.Add(this.eModule6);
			this.groupBox7.Controls.Add(this.eModule5);
			this.groupBox7.Controls.Add(this.eModule0);
			this.groupBox7.Controls.Add(this.eModule3);
			this.groupBox7.Controls.Add(this.eModule2);
			this.groupBox7.Controls.Add(this.eModule1);
			this.groupBox7.Location = new System.Drawing.Point(8, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(552, 168);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Modules";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(416, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(80, 16);
			this.label22.TabIndex = 32;
			this.label22.Text = "Ring 4:";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(280, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 16);
			this.label10.TabIndex = 31;
			this.label10.Text = "Ring 3:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(144, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 16);
			this.label7.TabIndex = 30;
			this.label7.Text = "Ring 2:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 29;
			this.label6.Text = "Ring 1:";
			// 
			// eModule12
			// 
			this.eModule12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule12.Enabled = false;
			this.eModule12.Location = new System.Drawing.Point(416, 40);
			this.eModule12.Name = "eModule12";
			this.eModule12.Size = new System.Drawing.Size(128, 21);
			this.eModule12.TabIndex = 28;
			// 
			// eModule15
			// 
			this.eModule15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule15.Enabled = false;
			this.eModule15.Location = new System.Drawing.Point(416, 136);
			this.eModule15.Name = "eModule15";
			this.eModule15.Size = new System.Drawing.Size(128, 21);
			this.eModule15.TabIndex = 26;
			// 
			// eModule14
			// 
			this.eModule14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule14.Enabled = false;
			this.eModule14.Location = new System.Drawing.Point(416, 104);
			this.eModule14.Name = "eModule14";
			this.eModule14.Size = new System.Drawing.Size(128, 21);
			this.eModule14.TabIndex = 25;
			// 
			// eModule13
			// 
			this.eModule13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule13.Enabled = false;
			this.eModule13.Location = new System.Drawing.Point(416, 72);
			this.eModule13.Name = "eModule13";
			this.eModule13.Size = new System.Drawing.Size(128, 21);
			this.eModule13.TabIndex = 24;
			// 
			// eModule8
			// 
			this.eModule8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule8.Enabled = false;
			this.eModule8.Location = new System.Drawing.Point(280, 40);
			this.eModule8.Name = "eModule8";
			this.eModule8.Size = new System.Drawing.Size(128, 21);
			this.eModule8.TabIndex = 22;
			// 
			// eModule11
			// 
			this.eModule11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule11.Enabled = false;
			this.eModule11.Location = new System.Drawing.Point(280, 136);
			this.eModule11.Name = "eModule11";
			this.eModule11.Size = new System.Drawing.Size(128, 21);
			this.eModule11.TabIndex = 20;
			// 
			// eModule10
			// 
			this.eModule10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule10.Enabled = false;
			this.eModule10.Location = new System.Drawing.Point(280, 104);
			this.eModule10.Name = "eModule10";
			this.eModule10.Size = new System.Drawing.Size(128, 21);
			this.eModule10.TabIndex = 19;
			// 
			// eModule9
			// 
			this.eModule9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule9.Enabled = false;
			this.eModule9.Location = new System.Drawing.Point(280, 72);
			this.eModule9.Name = "eModule9";
			this.eModule9.Size = new System.Drawing.Size(128, 21);
			this.eModule9.TabIndex = 18;
			// 
			// eModule4
			// 
			this.eModule4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule4.Enabled = false;
			this.eModule4.Location = new System.Drawing.Point(144, 40);
			this.eModule4.Name = "eModule4";
			this.eModule4.Size = new System.Drawing.Size(128, 21);
			this.eModule4.TabIndex = 10;
			// 
			// eModule7
			// 
			this.eModule7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule7.Enabled = false;
			this.eModule7.Location = new System.Drawing.Point(144, 136);
			this.eModule7.Name = "eModule7";
			this.eModule7.Size = new System.Drawing.Size(128, 21);
			this.eModule7.TabIndex = 8;
			// 
			// eModule6
			// 
			this.eModule6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule6.Enabled = false;
			this.eModule6.Location = new System.Drawing.Point(144, 104);
			this.eModule6.Name = "eModule6";
			this.eModule6.Size = new System.Drawing.Size(128, 21);
			this.eModule6.TabIndex = 7;
			// 
			// eModule5
			// 
			this.eModule5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule5.Enabled = false;
			this.eModule5.Location = new System.Drawing.Point(144, 72);
			this.eModule5.Name = "eModule5";
			this.eModule5.Size = new System.Drawing.Size(128, 21);
			this.eModule5.TabIndex = 6;
			// 
			// eModule0
			// 
			this.eModule0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule0.Enabled = false;
			this.eModule0.Location = new System.Drawing.Point(8, 40);
			this.eModule0.Name = "eModule0";
			this.eModule0.Size = new System.Drawing.Size(128, 21);
			this.eModule0.TabIndex = 4;
			// 
			// eModule3
			// 
			this.eModule3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule3.Enabled = false;
			this.eModule3.Location = new System.Drawing.Point(8, 136);
			this.eModule3.Name = "eModule3";
			this.eModule3.Size = new System.Drawing.Size(128, 21);
			this.eModule3.TabIndex = 2;
			// 
			// eModule2
			// 
			this.eModule2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule2.Enabled = false;
			this.eModule2.Location = new System.Drawing.Point(8, 104);
			this.eModule2.Name = "eModule2";
			this.eModule2.Size = new System.Drawing.Size(128, 21);
			this.eModule2.TabIndex = 1;
			// 
			// eModule1
			// 
			this.eModule1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eModule1.Enabled = false;
			this.eModule1.Location = new System.Drawing.Point(8, 72);
			this.eModule1.Name = "eModule1";
			this.eModule1.Size = new System.Drawing.Size(128, 21);
			this.eModule1.TabIndex = 0;
			// 
			// bUpdate
			// 
			this.bUpdate.Location = new System.Drawing.Point(472, 184);
			this.bUpdate.Name = "bUpdate";
			this.bUpdate.Size = new System.Drawing.Size(88, 24);
			this.bUpdate.TabIndex = 6;
			this.bUpdate.Text = "Update";
			this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
			// 
			// fGeneralModules
			// 
			this.AcceptButton = this.bUpdate;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 213);
			this.Controls.Add(this.bUpdate);
			this.Controls.Add(this.groupBox7);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fGeneralModules";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "fGeneralModules";
			this.Load += new System.EventHandler(this.fGeneralModules_Load);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
