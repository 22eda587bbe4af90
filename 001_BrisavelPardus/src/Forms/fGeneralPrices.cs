/*
 * Edits the pricing settings held on Manager.SbConfig: two rows of ten discount percentages, a
 * price-rounding choice and the stockholder system. The Load handler copies the config into the
 * controls, and the Update button validates all twenty boxes, writes every value back, flushes the
 * stockholder and equipment data and closes the form. Manager is public and is read without a null
 * check in both handlers, so the caller must assign it before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms
{
	public class fGeneralPrices : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox ePriceOpen9;
		private System.Windows.Forms.TextBox ePriceAlly9;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox eStockSystem;
		/// <summary>
		/// Shared with the caller; both handlers read and write its SbConfig directly, so changes
		/// take effect on the caller's objects rather than on a copy held by the form.
		/// </summary>
		public Brisavel.Pardus.cSbManager Manager;
		private Brisavel.MX.Windows.cApplication mApplication;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox ePriceAlly8;
		private System.Windows.Forms.TextBox ePriceAlly7;
		private System.Windows.Forms.TextBox ePriceAlly6;
		private System.Windows.Forms.TextBox ePriceAlly5;
		private System.Windows.Forms.TextBox ePriceAlly4;
		private System.Windows.Forms.TextBox ePriceAlly3;
		private System.Windows.Forms.TextBox ePriceAlly2;
		private System.Windows.Forms.TextBox ePriceAlly1;
		private System.Windows.Forms.TextBox ePriceAlly0;
		private System.Windows.Forms.TextBox ePriceOpen8;
		private System.Windows.Forms.TextBox ePriceOpen7;
		private System.Windows.Forms.TextBox ePriceOpen6;
		private System.Windows.Forms.TextBox ePriceOpen5;
		private System.Windows.Forms.TextBox ePriceOpen4;
		private System.Windows.Forms.TextBox ePriceOpen3;
		private System.Windows.Forms.TextBox ePriceOpen2;
		private System.Windows.Forms.ComboBox ePricesRound;
		private System.Windows.Forms.TextBox ePriceOpen1;
		private System.Windows.Forms.TextBox ePriceOpen0;
		private System.Windows.Forms.Button bUpdate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor & Dispose

		public fGeneralPrices()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.mApplication = new Brisavel.MX.Windows.cApplication(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Copies every control back into the config, saves the stockholder data and closes. The
		/// discount boxes are checked first, so a box that does not convert stores nothing and
		/// keeps the dialog open.
		/// </summary>
		private void bUpdate_Click(object sender, System.EventArgs e)
		{
			// Convert.ToByte would throw for empty or non-numeric text, and outside 0 to 255, e.g.
			// "256" or "-1"; byte.TryParse reads the same text.
			byte Discount;
			// The ally row is checked before the open row, so when several boxes are bad the focus
			// goes to the first bad ally box. This differs from the tab order, which starts with
			// the open row.
			foreach (TextBox Box in new TextBox[] { ePriceAlly0, ePriceAlly1, ePriceAlly2, ePriceAlly3, ePriceAlly4, ePriceAlly5, ePriceAlly6, ePriceAlly7, ePriceAlly8, ePriceAlly9,
				ePriceOpen0, ePriceOpen1, ePriceOpen2, ePriceOpen3, ePriceOpen4, ePriceOpen5, ePriceOpen6, ePriceOpen7, ePriceOpen8, ePriceOpen9 })
				if (!byte.TryParse(Box.Text, out Discount))
				{
					// The form's own title is used as the message box caption.
					MessageBox.Show(this, "Each discount must be a whole number from 0 to 255.", this.Text);
					Box.Focus();
					return;
				}

			// These conversions run only after all twenty boxes passed the check above. That way a
			// bad entry never leaves the config partly updated.
			Manager.SbConfig.PricesAlly[0] = Convert.ToByte(this.ePriceAlly0.Text);
			Manager.SbConfig.PricesAlly[1] = Convert.ToByte(this.ePriceAlly1.Text);
			Manager.SbConfig.PricesAlly[2] = Convert.ToByte(this.ePriceAlly2.Text);
			Manager.SbConfig.PricesAlly[3] = Convert.ToByte(this.ePriceAlly3.Text);
			Manager.SbConfig.PricesAlly[4] = Convert.ToByte(this.ePriceAlly4.Text);
			Manager.SbConfig.PricesAlly[5] = Convert.ToByte(this.ePriceAlly5.Text);
			Manager.SbConfig.PricesAlly[6] = Convert.ToByte(this.ePriceAlly6.Text);
			Manager.SbConfig.PricesAlly[7] = Convert.ToByte(this.ePriceAlly7.Text);
			Manager.SbConfig.PricesAlly[8] = Convert.ToByte(this.ePriceAlly8.Text);
			Manager.SbConfig.PricesAlly[9] = Convert.ToByte(this.ePriceAlly9.Text);

			Manager.SbConfig.PricesOpen[0] = Convert.ToByte(this.ePriceOpen0.Text);
			Manager.SbConfig.PricesOpen[1] = Convert.ToByte(this.ePriceOpen1.Text);
			Manager.SbConfig.PricesOpen[2] = Convert.ToByte(this.ePriceOpen2.Text);
			Manager.SbConfig.PricesOpen[3] = Convert.ToByte(this.ePriceOpen3.Text);
			Manager.SbConfig.PricesOpen[4] = Convert.ToByte(this.ePriceOpen4.Text);
			Manager.SbConfig.PricesOpen[5] = Convert.ToByte(this.ePriceOpen5.Text);
			Manager.SbConfig.PricesOpen[6] = Convert.ToByte(this.ePriceOpen6.Text);
			Manager.SbConfig.PricesOpen[7] = Convert.ToByte(this.ePriceOpen7.Text);
			Manager.SbConfig.PricesOpen[8] = Convert.ToByte(this.ePriceOpen8.Text);
			Manager.SbConfig.PricesOpen[9] = Convert.ToByte(this.ePriceOpen9.Text);

			// The list is filled by cSbConfig.DisplayRounds in the Load handler, so each item is a
			// cNamedObject whose Object carries the rounding value. That value is cast to byte
			// before it is stored.
			Manager.SbConfig.PricesRound = (byte) ((cNamedObject) this.ePricesRound.SelectedItem).Object;

			// The stored number is the item's position: "Normal" is 0 and "Weighted" is 1.
			// Reordering or inserting items in the designer list would change what the saved
			// values mean.
			Manager.SbConfig.StockSystem = (byte) eStockSystem.SelectedIndex;

			// Both Flush calls run after every SbConfig field has been assigned, so they see the
			// new discounts, rounding and system.
			Manager.SbStockholders.Flush();
			// The sale prices follow the steps and the rounding
			Manager.SbEquipments.Flush();
			this.Close();
		}

		/// <summary>
		/// Array index i goes to box i in each row. Boxes run left to right from x 8 to x 296 in
		/// steps of 32, so PricesOpen[3] appears in the fourth box of the top row.
		/// </summary>
		private void fGeneralPrices_Load(object sender, System.EventArgs e)
		{
			this.ePriceAlly0.Text = Manager.SbConfig.PricesAlly[0].ToString();
			this.ePriceAlly1.Text = Manager.SbConfig.PricesAlly[1].ToString();
			this.ePriceAlly2.Text = Manager.SbConfig.PricesAlly[2].ToString();
			this.ePriceAlly3.Text = Manager.SbConfig.PricesAlly[3].ToString();
			this.ePriceAlly4.Text = Manager.SbConfig.PricesAlly[4].ToString();
			this.ePriceAlly5.Text = Manager.SbConfig.PricesAlly[5].ToString();
			this.ePriceAlly6.Text = Manager.SbConfig.PricesAlly[6].ToString();
			this.ePriceAlly7.Text = Manager.SbConfig.PricesAlly[7].ToString();
			this.ePriceAlly8.Text = Manager.SbConfig.PricesAlly[8].ToString();
			this.ePriceAlly9.Text = Manager.SbConfig.PricesAlly[9].ToString();

			this.ePriceOpen0.Text = Manager.SbConfig.PricesOpen[0].ToString();
			this.ePriceOpen1.Text = Manager.SbConfig.PricesOpen[1].ToString();
			this.ePriceOpen2.Text = Manager.SbConfig.PricesOpen[2].ToString();
			this.ePriceOpen3.Text = Manager.SbConfig.PricesOpen[3].ToString();
			this.ePriceOpen4.Text = Manager.SbConfig.PricesOpen[4].ToString();
			this.ePriceOpen5.Text = Manager.SbConfig.PricesOpen[5].ToString();
			this.ePriceOpen6.Text = Manager.SbConfig.PricesOpen[6].ToString();
			this.ePriceOpen7.Text = Manager.SbConfig.PricesOpen[7].ToString();
			this.ePriceOpen8.Text = Manager.SbConfig.PricesOpen[8].ToString();
			this.ePriceOpen9.Text = Manager.SbConfig.PricesOpen[9].ToString();

			// Fills ePricesRound and selects the entry matching the stored rounding. bUpdate_Click
			// depends on this to find cNamedObject items in the list.
			cSbConfig.DisplayRounds(this.ePricesRound, Manager.SbConfig.PricesRound);

			// The stored value is used directly as a list index, so it must be 0 or 1 to match the
			// two items in eStockSystem.
			eStockSystem.SelectedIndex = Manager.SbConfig.StockSystem;
		}
		#region Auto générated code
		/// <summary>
		/// Builds the layout: the open row sits at y 40 and the ally row at y 88 inside "Price
		/// calculation". The Click and Load handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fGeneralPrices));
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.ePriceAlly9 = new System.Windows.Forms.TextBox();
			this.ePriceOpen9 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.ePriceAlly8 = new System.Windows.Forms.TextBox();
			this.ePriceAlly7 = new System.Windows.Forms.TextBox();
			this.ePriceAlly6 = new System.Windows.Forms.TextBox();
			this.ePriceAlly5 = new System.Windows.Forms.TextBox();
			this.ePriceAlly4 = new System.Windows.Forms.TextBox();
			this.ePriceAlly3 = new System.Windows.Forms.TextBox();
			this.ePriceAlly2 = new System.Windows.Forms.TextBox();
			this.ePriceAlly1 = new System.Windows.Forms.TextBox();
			this.ePriceAlly0 = new System.Windows.Forms.TextBox();
			this.ePriceOpen8 = new System.Windows.Forms.TextBox();
			this.ePriceOpen7 = new System.Windows.Forms.TextBox();
			this.ePriceOpen6 = new System.Windows.Forms.TextBox();
			this.ePriceOpen5 = new System.Windows.Forms.TextBox();
			this.ePriceOpen4 = new System.Windows.Forms.TextBox();
			this.ePriceOpen3 = new System.Windows.Forms.TextBox();
			this.ePriceOpen2 = new System.Windows.Forms.TextBox();
			this.ePricesRound = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.ePriceOpen1 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.ePriceOpen0 = new System.Windows.Forms.TextBox();
			this.bUpdate = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.eStockSystem = new System.Windows.Forms.ComboBox();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.ePriceAlly9);
			this.groupBox5.Controls.Add(this.ePriceOpen9);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.ePriceAlly8);
			this.groupBox5.Controls.Add(this.ePriceAlly7);
			this.groupBox5.Controls.Add(this.ePriceAlly6);
			this.groupBox5.Controls.Add(this.ePriceAlly5);
			this.groupBox5.Controls.Add(this.ePriceAlly4);
			this.groupBox5.Controls.Add(this.ePriceAlly3);
			this.groupBox5.Controls.Add(this.ePriceAlly2);
			this.groupBox5.Controls.Add(this.ePriceAlly1);
			this.groupBox5.Controls.Add(this.ePriceAlly0);
			this.groupBox5.Controls.Add(this.ePriceOpen8);
			this.groupBox5.Controls.Add(this.ePriceOpen7);
			this.groupBox5.Controls.Add(this.ePriceOpen6);
			this.groupBox5.Controls.Add(this.ePriceOpen5);
			this.groupBox5.Controls.Add(this.ePriceOpen4);
			this.groupBox5.Controls.Add(this.ePriceOpen3);
			this.groupBox5.Controls.Add(this.ePriceOpen2);
			this.groupBox5.Controls.Add(this.ePricesRound);
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Controls.Add(this.ePriceOpen1);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.ePriceOpen0);
			this.groupBox5.Location = new System.Drawing.Point(8, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(328, 168);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Price calculation";
			// 
			// ePriceAlly9
			// 
			this.ePriceAlly9.Location = new System.Drawing.Point(296, 88);
			this.ePriceAlly9.Name = "ePriceAlly9";
			this.ePriceAlly9.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly9.TabIndex = 32;
			this.ePriceAlly9.Text = "";
			this.ePriceAlly9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen9
			// 
			this.ePriceOpen9.Location = new System.Drawing.Point(296, 40);
			this.ePriceOpen9.Name = "ePriceOpen9";
			this.ePriceOpen9.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen9.TabIndex = 31;
			this.ePriceOpen9.Text = "";
			this.ePriceOpen9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 72);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(240, 16);
			this.label20.TabIndex = 30;
			this.label20.Text = "Sell (ally) discount (percent)  from max to min:";
			// 
			// ePriceAlly8
			// 
			this.ePriceAlly8.Location = new System.Drawing.Point(264, 88);
			this.ePriceAlly8.Name = "ePriceAlly8";
			this.ePriceAlly8.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly8.TabIndex = 29;
			this.ePriceAlly8.Text = "";
			this.ePriceAlly8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly7
			// 
			this.ePriceAlly7.Location = new System.Drawing.Point(232, 88);
			this.ePriceAlly7.Name = "ePriceAlly7";
			this.ePriceAlly7.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly7.TabIndex = 28;
			this.ePriceAlly7.Text = "";
			this.ePriceAlly7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly6
			// 
			this.ePriceAlly6.Location = new System.Drawing.Point(200, 88);
			this.ePriceAlly6.Name = "ePriceAlly6";
			this.ePriceAlly6.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly6.TabIndex = 27;
			this.ePriceAlly6.Text = "";
			this.ePriceAlly6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly5
			// 
			this.ePriceAlly5.Location = new System.Drawing.Point(168, 88);
			this.ePriceAlly5.Name = "ePriceAlly5";
			this.ePriceAlly5.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly5.TabIndex = 26;
			this.ePriceAlly5.Text = "";
			this.ePriceAlly5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly4
			// 
			this.ePriceAlly4.Location = new System.Drawing.Point(136, 88);
			this.ePriceAlly4.Name = "ePriceAlly4";
			this.ePriceAlly4.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly4.TabIndex = 25;
			this.ePriceAlly4.Text = "";
			this.ePriceAlly4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly3
			// 
			this.ePriceAlly3.Location = new System.Drawing.Point(104, 88);
			this.ePriceAlly3.Name = "ePriceAlly3";
			this.ePriceAlly3.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly3.TabIndex = 24;
			this.ePriceAlly3.Text = "";
			this.ePriceAlly3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly2
			// 
			this.ePriceAlly2.Location = new System.Drawing.Point(72, 88);
			this.ePriceAlly2.Name = "ePriceAlly2";
			this.ePriceAlly2.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly2.TabIndex = 23;
			this.ePriceAlly2.Text = "";
			this.ePriceAlly2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly1
			// 
			this.ePriceAlly1.Location = new System.Drawing.Point(40, 88);
			this.ePriceAlly1.Name = "ePriceAlly1";
			this.ePriceAlly1.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly1.TabIndex = 22;
			this.ePriceAlly1.Text = "";
			this.ePriceAlly1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceAlly0
			// 
			this.ePriceAlly0.Location = new System.Drawing.Point(8, 88);
			this.ePriceAlly0.Name = "ePriceAlly0";
			this.ePriceAlly0.Size = new System.Drawing.Size(24, 20);
			this.ePriceAlly0.TabIndex = 21;
			this.ePriceAlly0.Text = "";
			this.ePriceAlly0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen8
			// 
			this.ePriceOpen8.Location = new System.Drawing.Point(264, 40);
			this.ePriceOpen8.Name = "ePriceOpen8";
			this.ePriceOpen8.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen8.TabIndex = 20;
			this.ePriceOpen8.Text = "";
			this.ePriceOpen8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen7
			// 
			this.ePriceOpen7.Location = new System.Drawing.Point(232, 40);
			this.ePriceOpen7.Name = "ePriceOpen7";
			this.ePriceOpen7.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen7.TabIndex = 19;
			this.ePriceOpen7.Text = "";
			this.ePriceOpen7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen6
			// 
			this.ePriceOpen6.Location = new System.Drawing.Point(200, 40);
			this.ePriceOpen6.Name = "ePriceOpen6";
			this.ePriceOpen6.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen6.TabIndex = 18;
			this.ePriceOpen6.Text = "";
			this.ePriceOpen6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen5
			// 
			this.ePriceOpen5.Location = new System.Drawing.Point(168, 40);
			this.ePriceOpen5.Name = "ePriceOpen5";
			this.ePriceOpen5.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen5.TabIndex = 17;
			this.ePriceOpen5.Text = "";
			this.ePriceOpen5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen4
			// 
			this.ePriceOpen4.Location = new System.Drawing.Point(136, 40);
			this.ePriceOpen4.Name = "ePriceOpen4";
			this.ePriceOpen4.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen4.TabIndex = 16;
			this.ePriceOpen4.Text = "";
			this.ePriceOpen4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen3
			// 
			this.ePriceOpen3.Location = new System.Drawing.Point(104, 40);
			this.ePriceOpen3.Name = "ePriceOpen3";
			this.ePriceOpen3.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen3.TabIndex = 15;
			this.ePriceOpen3.Text = "";
			this.ePriceOpen3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePriceOpen2
			// 
			this.ePriceOpen2.Location = new System.Drawing.Point(72, 40);
			this.ePriceOpen2.Name = "ePriceOpen2";
			this.ePriceOpen2.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen2.TabIndex = 14;
			this.ePriceOpen2.Text = "";
			this.ePriceOpen2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ePricesRound
			// 
			this.ePricesRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ePricesRound.Location = new System.Drawing.Point(8, 136);
			this.ePricesRound.Name = "ePricesRound";
			this.ePricesRound.Size = new System.Drawing.Size(120, 21);
			this.ePricesRound.TabIndex = 13;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 120);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(80, 16);
			this.label21.TabIndex = 12;
			this.label21.Text = "Round prices:";
			// 
			// ePriceOpen1
			// 
			this.ePriceOpen1.Location = new System.Drawing.Point(40, 40);
			this.ePriceOpen1.Name = "ePriceOpen1";
			this.ePriceOpen1.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen1.TabIndex = 10;
			this.ePriceOpen1.Text = "";
			this.ePriceOpen1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 24);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(248, 16);
			this.label19.TabIndex = 7;
			this.label19.Text = "Sell (open) discount (percent)  from max to min:";
			// 
			// ePriceOpen0
			// 
			this.ePriceOpen0.Location = new System.Drawing.Point(8, 40);
			this.ePriceOpen0.Name = "ePriceOpen0";
			this.ePriceOpen0.Size = new System.Drawing.Size(24, 20);
			this.ePriceOpen0.TabIndex = 6;
			this.ePriceOpen0.Text = "";
			this.ePriceOpen0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// bUpdate
			// 
			this.bUpdate.Location = new System.Drawing.Point(248, 264);
			this.bUpdate.Name = "bUpdate";
			this.bUpdate.Size = new System.Drawing.Size(88, 24);
			this.bUpdate.TabIndex = 6;
			this.bUpdate.Text = "Update";
			this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.eStockSystem);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 72);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Stockholder program";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "System:";
			// 
			// eStockSystem
			// 
			this.eStockSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eStockSystem.Items.AddRange(new object[] {
															  "Normal",
															  "Weighted"});
			this.eStockSystem.Location = new System.Drawing.Point(8, 40);
			this.eStockSystem.Name = "eStockSystem";
			this.eStockSystem.Size = new System.Drawing.Size(120, 21);
			this.eStockSystem.TabIndex = 14;
			// 
			// fGeneralPrices
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(346, 296);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bUpdate);
			this.Controls.Add(this.groupBox5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fGeneralPrices";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "fGeneralPrices";
			this.Load += new System.EventHandler(this.fGeneralPrices_Load);
			this.groupBox5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
