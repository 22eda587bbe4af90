/*
 * Edits one order in a fixed-size dialog. The caller sets Manager and Order before showing it.
 * Load copies the order and the manager's lists into the controls. Update writes every control
 * back into that same Order object and closes the dialog. The two "<" buttons fill in price and
 * profit from the manager's equipment table, and changing the status stamps or clears the finish
 * and sold dates; a picker left at its MinDate means "no date".
 */
using System;
using System.Windows.Forms;
using SDK=Brisavel.Pardus;
using Brisavel.Pardus;
using Brisavel;

namespace Brisavel.Pardus.Forms
{
	public class fOrderDetails : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bProfit;
		private System.Windows.Forms.CheckBox eDiscountPaid;
		/// <summary>
		/// Manager and Order are read in fOrderDetails_Load, so both must be assigned before the
		/// form is shown or loading fails.
		/// </summary>
		public cSbManager Manager;
		public Brisavel.Pardus.Data.cSbOrder Order;
		private Brisavel.MX.Windows.cApplication mApplication;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button bUpdate;
		private System.Windows.Forms.ComboBox eEquipment;
		private System.Windows.Forms.ComboBox ePilotName;
		private System.Windows.Forms.CheckBox ePilotAlly;
		private System.Windows.Forms.ComboBox eStatus;
		private System.Windows.Forms.CheckBox eDividend;
		private System.Windows.Forms.DateTimePicker eOrdered;
		private System.Windows.Forms.DateTimePicker eFinished;
		private System.Windows.Forms.DateTimePicker eSold;
		private System.Windows.Forms.TextBox ePrice;
		private System.Windows.Forms.TextBox eProfit;
		private System.Windows.Forms.TextBox eComment;
		private System.Windows.Forms.Button bPrice;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public fOrderDetails()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			
			mApplication=new MX.Windows.cApplication(this);
		}
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fOrderDetails));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ePilotAlly = new System.Windows.Forms.CheckBox();
			this.ePilotName = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.eEquipment = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.eDiscountPaid = new System.Windows.Forms.CheckBox();
			this.eDividend = new System.Windows.Forms.CheckBox();
			this.eStatus = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.eSold = new System.Windows.Forms.DateTimePicker();
			this.eFinished = new System.Windows.Forms.DateTimePicker();
			this.eOrdered = new System.Windows.Forms.DateTimePicker();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.bProfit = new System.Windows.Forms.Button();
			this.bPrice = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.eProfit = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.ePrice = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.eComment = new System.Windows.Forms.TextBox();
			this.bUpdate = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ePilotAlly);
			this.groupBox1.Controls.Add(this.ePilotName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.eEquipment);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(240, 144);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "General";
			// 
			// ePilotAlly
			// 
			this.ePilotAlly.Location = new System.Drawing.Point(8, 120);
			this.ePilotAlly.Name = "ePilotAlly";
			this.ePilotAlly.Size = new System.Drawing.Size(112, 16);
			this.ePilotAlly.TabIndex = 5;
			this.ePilotAlly.Text = "Alliance member.";
			// 
			// ePilotName
			// 
			this.ePilotName.Location = new System.Drawing.Point(8, 88);
			this.ePilotName.Name = "ePilotName";
			this.ePilotName.Size = new System.Drawing.Size(224, 21);
			this.ePilotName.Sorted = true;
			this.ePilotName.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(176, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Name of pilot:";
			// 
			// eEquipment
			// 
			this.eEquipment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eEquipment.Location = new System.Drawing.Point(8, 40);
			this.eEquipment.Name = "eEquipment";
			this.eEquipment.Size = new System.Drawing.Size(224, 21);
			this.eEquipment.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ship/Equipment:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.eDiscountPaid);
			this.groupBox2.Controls.Add(this.eDividend);
			this.groupBox2.Controls.Add(this.eStatus);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Location = new System.Drawing.Point(256, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(192, 144);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Properties";
			// 
			// eDiscountPaid
			// 
			this.eDiscountPaid.Location = new System.Drawing.Point(8, 72);
			this.eDiscountPaid.Name = "eDiscountPaid";
			this.eDiscountPaid.Size = new System.Drawing.Size(176, 16);
			this.eDiscountPaid.TabIndex = 5;
			this.eDiscountPaid.Text = "Discount payed.";
			// 
			// eDividend
			// 
			this.eDividend.Enabled = false;
			this.eDividend.Location = new System.Drawing.Point(8, 96);
			this.eDividend.Name = "eDividend";
			this.eDividend.Size = new System.Drawing.Size(176, 16);
			this.eDividend.TabIndex = 4;
			this.eDividend.Text = "Dividend payed.";
			// 
			// eStatus
			// 
			this.eStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eStatus.Location = new System.Drawing.Point(8, 40);
			this.eStatus.Name = "eStatus";
			this.eStatus.Size = new System.Drawing.Size(176, 21);
			this.eStatus.TabIndex = 3;
			this.eStatus.SelectedIndexChanged += new System.EventHandler(this.eStatus_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Status:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.eSold);
			this.groupBox3.Controls.Add(this.eFinished);
			this.groupBox3.Controls.Add(this.eOrdered);
			this.groupBox3.Location = new System.Drawing.Point(8, 160);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(104, 168);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Dates";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "Sold:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "Finished:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Ordered:";
			// 
			// eSold
			// 
			this.eSold.CustomFormat = "yyyy-MM-dd";
			this.eSold.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.eSold.Location = new System.Drawing.Point(8, 136);
			this.eSold.Name = "eSold";
			this.eSold.Size = new System.Drawing.Size(88, 20);
			this.eSold.TabIndex = 2;
			// 
			// eFinished
			// 
			this.eFinished.CustomFormat = "yyyy-MM-dd";
			this.eFinished.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.eFinished.Location = new System.Drawing.Point(8, 88);
			this.eFinished.Name = "eFinished";
			this.eFinished.Size = new System.Drawing.Size(88, 20);
			this.eFinished.TabIndex = 1;
			// 
			// eOrdered
			// 
			this.eOrdered.CustomFormat = "yyyy-MM-dd";
			this.eOrdered.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.eOrdered.Location = new System.Drawing.Point(8, 40);
			this.eOrdered.Name = "eOrdered";
			this.eOrdered.Size = new System.Drawing.Size(88, 20);
			this.eOrdered.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.bProfit);
			this.groupBox4.Controls.Add(this.bPrice);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.eProfit);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.ePrice);
			this.groupBox4.Location = new System.Drawing.Point(120, 160);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(128, 168);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Prices";
			// 
			// bProfit
			// 
			this.bProfit.Location = new System.Drawing.Point(104, 88);
			this.bProfit.Name = "bProfit";
			this.bProfit.Size = new System.Drawing.Size(16, 20);
			this.bProfit.TabIndex = 8;
			this.bProfit.Text = "<";
			this.bProfit.Click += new System.EventHandler(this.bProfit_Click);
			// 
			// bPrice
			// 
			this.bPrice.Location = new System.Drawing.Point(104, 40);
			this.bPrice.Name = "bPrice";
			this.bPrice.Size = new System.Drawing.Size(16, 20);
			this.bPrice.TabIndex = 7;
			this.bPrice.Text = "<";
			this.bPrice.Click += new System.EventHandler(this.bPrice_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 72);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 6;
			this.label8.Text = "Profit:";
			// 
			// eProfit
			// 
			this.eProfit.Enabled = false;
			this.eProfit.Location = new System.Drawing.Point(8, 88);
			this.eProfit.Name = "eProfit";
			this.eProfit.Size = new System.Drawing.Size(96, 20);
			this.eProfit.TabIndex = 5;
			this.eProfit.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.TabIndex = 4;
			this.label7.Text = "Price:";
			// 
			// ePrice
			// 
			this.ePrice.Location = new System.Drawing.Point(8, 40);
			this.ePrice.Name = "ePrice";
			this.ePrice.Size = new System.Drawing.Size(96, 20);
			this.ePrice.TabIndex = 0;
			this.ePrice.Text = "";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.eComment);
			this.groupBox5.Location = new System.Drawing.Point(256, 160);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(192, 168);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Comment";
			// 
			// eComment
			// 
			this.eComment.Location = new System.Drawing.Point(8, 24);
			this.eComment.Multiline = true;
			this.eComment.Name = "eComment";
			this.eComment.Size = new System.Drawing.Size(176, 136);
			this.eComment.TabIndex = 0;
			this.eComment.Text = "";
			// 
			// bUpdate
			// 
			this.bUpdate.Location = new System.Drawing.Point(360, 336);
			this.bUpdate.Name = "bUpdate";
			this.bUpdate.Size = new System.Drawing.Size(88, 24);
			this.bUpdate.TabIndex = 5;
			this.bUpdate.Text = "Update";
			this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
			// 
			// fOrderDetails
			// 
			this.AcceptButton = this.bUpdate;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 366);
			this.Controls.Add(this.bUpdate);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "fOrderDetails";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "fOrderDetails";
			this.Load += new System.EventHandler(this.fOrderDetails_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void bPrice_Click(object sender, System.EventArgs e)
		{
			Data.cEquipment vEquipment=(Data.cEquipment)((cNamedObject)eEquipment.SelectedItem).Object;
				if(vEquipment.Default)
					return;
			// The price offered depends on the alliance checkbox, so tick it before pressing the
			// button. For example, PriceAlly 800 and PriceOpen 1000 give 800 when ticked and 1000
			// when not.
			uint vPrice2=ePilotAlly.Checked?
				Manager.SbEquipments[vEquipment].PriceAlly:
				Manager.SbEquipments[vEquipment].PriceOpen;
			ePrice.Text=cManager.ConvertToPrice((long)vPrice2);
			// Profit is the chosen price minus the equipment's Costs. For example, 1000 - 600
			// shows 400.
			eProfit.Text=cManager.ConvertToPrice((long)(vPrice2-Manager.SbEquipments[vEquipment].Costs));
		}

		private void bProfit_Click(object sender, System.EventArgs e)
		{
			Data.cEquipment vEquipment=(Data.cEquipment)((cNamedObject)eEquipment.SelectedItem).Object;
				if(vEquipment.Default)
					return;
			// Unlike bPrice_Click, this keeps the price the user typed and only recomputes profit
			// from it. eProfit is disabled, so these buttons and Load are the only ways its text
			// changes.
			uint vPrice2=(uint)cManager.ConvertFromPrice(ePrice.Text);
			eProfit.Text=cManager.ConvertToPrice((long)(vPrice2-Manager.SbEquipments[vEquipment].Costs));
		}

		private void bUpdate_Click(object sender, System.EventArgs e)
		{
			Data.cEquipment vEquipment=(Data.cEquipment)((cNamedObject)eEquipment.SelectedItem).Object;
				if(vEquipment.Default)
				{
					MessageBox.Show("No valid ship/equipment selected !");
					return;
				}
				// The fields are assigned straight onto the caller's Order instance. Closing the
				// form does not undo them, and nothing is written until the equipment check
				// passes.
				Order.Equipment=vEquipment;
				Order.PilotName=ePilotName.Text;
				Order.PilotAlly=ePilotAlly.Checked;
				Order.Status=(byte)((cNamedObject)eStatus.SelectedItem).Object;
				// A picker at its MinDate stands for DATE_NONE, which it cannot show
				Order.Ordered=eOrdered.Value==eOrdered.MinDate?Data.cSbOrder.DATE_NONE:eOrdered.Value;
				Order.Finished=eFinished.Value==eFinished.MinDate?Data.cSbOrder.DATE_NONE:eFinished.Value;
				Order.Sold=eSold.Value==eSold.MinDate?Data.cSbOrder.DATE_NONE:eSold.Value;
				// Price and profit are parsed back from the text boxes' display format, the
				// reverse of what Load and the buttons write into them.
				Order.Price=(uint)cManager.ConvertFromPrice(ePrice.Text);
				Order.Profit=(uint)cManager.ConvertFromPrice(eProfit.Text);
				Order.Comment=eComment.Text;
				Order.DiscountPaid=eDiscountPaid.Checked;
				Order.Dividend=eDividend.Checked;
				// Sold is the status that stamps a sold date. Stock is only offered for removal
				// when the first list entry is not selected and the item is still in stock, so the
				// count never drops below zero here.
				if(Order.Status==Data.cSbOrder.STATUS_SOLD && eEquipment.SelectedIndex>0)
				{
					Data.cSbEquipment oSbEquipment=Manager.SbEquipments[vEquipment];
					if(oSbEquipment.Iventory>0 && MessageBox.Show(this,"Do you want to remove one of this ship/equipment from stock ?","Automatic stock update",MessageBoxButtons.YesNo)==DialogResult.Yes)
						oSbEquipment.Iventory--;
				}
				// The dialog closes only after the optional stock decrement has been answered.
				this.Close();
		}

		private void eStatus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The status item carries its byte code as its Object, the same value bUpdate_Click
			// stores into Order.Status.
			switch((byte)((cNamedObject)eStatus.SelectedItem).Object)
			{
				// Status 3 stamps the finish date now and clears any sold date back to MinDate.
				case 3:
					eFinished.Value=DateTime.Now;
					eSold.Value=eSold.MinDate;
					break;
				case 4:
					// A finish date already set is kept. No finish date (MinDate) is stamped
					// with the current time, like the sold date.
					if(eFinished.Value==eFinished.MinDate)
						eFinished.Value=DateTime.Now;
					eSold.Value=DateTime.Now;
					break;
				default:
					// Every other status clears both the finish and the sold date.
					eFinished.Value=eFinished.MinDate;
					eSold.Value=eSold.MinDate;
					break;
			}
		}

		private void fOrderDetails_Load(object sender, System.EventArgs e)
		{
			// The customer list is filled before the pilot name is set, so Text is applied to the
			// already-filled combo box.
			DisplayFormerCustomers();
			Manager.Equipments.Display(eEquipment,Order.Equipment,Manager.SbConfig.Faction,true);
			ePilotName.Text=Order.PilotName;
			ePilotAlly.Checked=Order.PilotAlly;
			// If selecting the stored status raises eStatus_SelectedIndexChanged, any dates it
			// stamps are replaced by the stored dates set just below, so the status must load
			// before the dates.
			Data.cSbOrder.DisplayStati(eStatus,Order.Status);
			eDiscountPaid.Checked=Order.DiscountPaid;
			eDividend.Checked=Order.Dividend;
			// Dates earlier than the picker's MinDate, such as DATE_NONE, are shown as MinDate,
			// which bUpdate_Click maps back to DATE_NONE.
			eOrdered.Value=Order.Ordered<eOrdered.MinDate?eOrdered.MinDate:Order.Ordered;
			eFinished.Value=Order.Finished<eFinished.MinDate?eFinished.MinDate:Order.Finished;
			eSold.Value=Order.Sold<eSold.MinDate?eSold.MinDate:Order.Sold;
			ePrice.Text=cManager.ConvertToPrice(Order.Price);
			eProfit.Text=cManager.ConvertToPrice(Order.Profit);
			eComment.Text=Order.Comment;
		}

		/// <summary>
		/// Refills the pilot combo box with the names returned by Manager.SbOrders.Customers.
		/// Because the box is Sorted, they appear in alphabetical order, and the user can still
		/// type a new name.
		/// </summary>
		private void DisplayFormerCustomers()
		{
			string[] Customers=Manager.SbOrders.Customers;
			ePilotName.Items.Clear();
			for(int i=0;i<Customers.Length;i++)
				ePilotName.Items.Add(Customers[i]);
		}
	}
}
