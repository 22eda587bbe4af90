namespace Brisavel.Pardus.Forms
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using Brisavel.Pardus.Data;

	public class fOrderReport : Form
	{
		/// <summary>
		/// Public so the opening form can hand over its list; only SelectedItems is read, and each
		/// selected item's Tag must be a cSbOrder, or the casts in Load and in the report methods
		/// throw.
		/// </summary>
		public System.Windows.Forms.ListView List;
		private System.Windows.Forms.ComboBox eType;
		/// <summary>
		/// Supplies SbConfig.Name and Location for the headers of the four customer reports, so it
		/// must be set before any report is chosen, including the default one picked in Load.
		/// </summary>
		public Brisavel.Pardus.cSbManager Manager;
		private Brisavel.MX.Windows.cApplication mApplication;
		/// <summary>
		/// Length of the longest equipment name among the selected orders, computed once in Load
		/// and used as the width argument for every listing row.
		/// </summary>
		private int mMaxLength;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox eReport;
		private System.ComponentModel.Container components = null;
		
		public fOrderReport()
		{
			InitializeComponent();
			
			mApplication = new Brisavel.MX.Windows.cApplication(this);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// The indices follow the order of eType's items; index -1 (no selection) matches no case
		/// and leaves the report text unchanged.
		/// </summary>
		private void eType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(eType.SelectedIndex)
			{
				case 0 : DisplayQuotePM(); break;
				case 1 : DisplayQuoteBB(); break;
				case 2 : DisplayInfoFinishedPM(); break;
				case 3 : DisplayInfoWeeklyPM(); break;
				case 4 : DisplayInternal(); break;
			}
		}
		
		private void fOrderReport_Load(object sender, System.EventArgs e)
		{
			// Reset before the scan so the width reflects only the current selection; with nothing
			// selected it stays 0.
			mMaxLength = 0;
			for(int i=0; i<List.SelectedItems.Count; i++)
			{
				cSbOrder Order = (cSbOrder)List.SelectedItems[i].Tag;
				int Length = Order.Equipment.ToString().Length;
				if(Length > mMaxLength)
					mMaxLength = Length;
			}
			
			// Assigning the index raises SelectedIndexChanged, so the internal analysis is shown
			// on open; this has to come after mMaxLength is computed, or rows would be built with
			// width 0.
			eType.SelectedIndex = 4;
		}
		
		#region Functions
		
		/// <summary>
		/// Shared body of the four customer reports, appending to the caller's builder: one row per
		/// selected order with name, bracketed status and price, then the summed price. Profit is
		/// left out here; only DisplayInternal shows it.
		/// </summary>
		private void DisplayInfo(StringBuilder Result)
		{
			long Total = 0;
			for(int i=0; i<List.SelectedItems.Count; i++)
			{
				cSbOrder Order = (cSbOrder)List.SelectedItems[i].Tag;
				
				string Name = Order.Equipment.ToString();
				// Passes the dot as fill character and mMaxLength as width, the value Load took
				// from the longest name, before the literal dots and status bracket are added.
				cManager.Fill(Result, Name, '.', mMaxLength);
				Result.Append("... [");
				
				// A status code outside 0 to 4 appends nothing, leaving an empty "[]" in the row.
				switch(Order.Status)
				{
					case	2 :
						Result.Append("building");
						break;
					case	3 :
						Result.Append("finished");
						break;
					case	0 :
						Result.Append("info");
						break;
					case	1 :
						Result.Append("queued");
						break;
					case	4 :
						Result.Append("sold");
						break;
				}
				
				Result.Append("] ");
				Result.Append(cManager.ConvertToPrice((long)Order.Price));
				Result.Append("\r\n");
				
				// Summed into a long and formatted once at the end; for example, prices 1500 and
				// 2500 give a Total of 4000, passed to ConvertToPrice.
				Total += Order.Price;
			}
			
			Result.Append("\r\nTotal price: ");
			Result.Append(cManager.ConvertToPrice(Total));
		}
		
		private void DisplayInfoFinishedPM()
		{
			// The capacity is only a starting estimate, 2048 plus 128 per selected order (2432 for
			// three orders); the builder grows beyond it when the text is longer.
			StringBuilder Result = new StringBuilder(2048 + List.SelectedItems.Count * 128);
			Result.Append("=== Construction finished ===");
			Result.Append("\r\n\r\nStarbase: ");
			Result.Append(Manager.SbConfig.Name);
			Result.Append("\r\nLocation: ");
			Result.Append(Manager.SbConfig.Location);
			Result.Append("\r\n\r\nListing of all your order stuff:\r\n\r\n");
			DisplayInfo(Result);
			
			Result.Append("\r\n\r\nPlease send me a PM if you want to:\r\n\r\n" +
				"- Date/time of pick-up (your stuff may be reserved).\r\n" +
				"- Modify your order.\r\n" +
				"- Cancel your order.\r\n" +
				"\r\nIt is a pleasure doing business with you. Always have a safe trip to our base !");
			
			eReport.Text = Result.ToString();
		}
		
		private void DisplayInfoWeeklyPM()
		{
			StringBuilder Result = new StringBuilder(2048 + List.SelectedItems.Count * 128);
			Result.Append("=== Weekly reminder ===");
			Result.Append("\r\n\r\nStarbase: ");
			Result.Append(Manager.SbConfig.Name);
			Result.Append("\r\nLocation: ");
			Result.Append(Manager.SbConfig.Location);
			Result.Append("\r\n\r\nListing of all your order stuff:\r\n\r\n");
			DisplayInfo(Result);
			
			Result.Append("\r\n\r\nThis PM was send to you because there is stuff four you available at my base." +
				"\r\nIt will be send weekly because sometimes customers forget about their orders." +
				"\r\n\r\nPlease send me a PM if you want to:\r\n\r\n" +
				"- Date/time of pick-up (your stuff may be reserved).\r\n" +
				"- Modify your order.\r\n" +
				"- Cancel your order.\r\n" +
				"\r\nIt is a pleasure doing business with you. Always have a safe trip to our base !");
			
			eReport.Text = Result.ToString();
		}
		
		private void DisplayQuoteBB()
		{
			// The listing goes into a code block so the forum keeps its columns.
			StringBuilder Result = new StringBuilder(1024 + List.SelectedItems.Count * 128);
			Result.Append("[b]=== Quote ===[/b]");
			Result.Append("\r\n\r\n[b]Starbase:[/b] ");
			Result.Append(Manager.SbConfig.Name);
			Result.Append("\r\n[b]Location:[/b] ");
			Result.Append(Manager.SbConfig.Location);
			// The code tag opens before DisplayInfo and closes after it, so the whole listing,
			// including the total line, sits inside the block.
			Result.Append("\r\n\r\n[code]\r\n");
			DisplayInfo(Result);
			Result.Append("\r\n[/code]\r\n\r\nPlease send me a PM if you want to order. Always have a safe trip to our base !");
			
			eReport.Text = Result.ToString();
		}
		
		private void DisplayQuotePM()
		{
			StringBuilder Result = new StringBuilder(1024 + List.SelectedItems.Count * 128);
			Result.Append("=== Quote ===");
			Result.Append("\r\n\r\nStarbase: ");
			Result.Append(Manager.SbConfig.Name);
			Result.Append("\r\nLocation: ");
			Result.Append(Manager.SbConfig.Location);
			Result.Append("\r\n\r\nOur offer for the stuff you asked for:\r\n\r\n");
			DisplayInfo(Result);
			
			Result.Append("\r\n\r\nPlease send me a PM if you want to order it.\r\n" +
				"\r\nIt is a pleasure doing business with you. Always have a safe trip to our base !");
			
			eReport.Text = Result.ToString();
		}
		
		/// <summary>
		/// Unlike DisplayInfo, this pads with spaces and has no dotted separator, adds each order's
		/// profit in parentheses, and ends with both totals; it has no header or customer text.
		/// </summary>
		private void DisplayInternal()
		{
			// Internal
			StringBuilder Result = new StringBuilder(256 + List.SelectedItems.Count * 128);
			
			cSbOrder Order;
			string Name;
			long Total = 0;
			long Profit = 0;
			for(int i=0; i<List.SelectedItems.Count; i++)
			{
				Order = (cSbOrder)List.SelectedItems[i].Tag;
				
				Name = Order.Equipment.ToString();
				cManager.Fill(Result, Name, ' ', mMaxLength);
				
				Result.Append(" [");
				
				switch(Order.Status)
				{
					case	2 :
						Result.Append("building");
						break;
					case	3 :
						Result.Append("finished");
						break;
					case	0 :
						Result.Append("info");
						break;
					case	1 :
						Result.Append("queued");
						break;
					case	4 :
						Result.Append("sold");
						break;
				}
				
				Result.Append("] ");
				Result.Append(cManager.ConvertToPrice((long)Order.Price));
				Result.Append(" (");
				Result.Append(cManager.ConvertToPrice((long)Order.Profit));
				Result.Append(")");
				
				Result.Append("\r\n");
				
				Total += Order.Price;
				// Price and profit are summed separately, so each total line reflects only its own
				// column.
				Profit += Order.Profit;
			}
			
			Result.Append("\r\nTotal price: ");
			Result.Append(cManager.ConvertToPrice(Total));
			Result.Append("\r\nTotal profit: ");
			Result.Append(cManager.ConvertToPrice(Profit));
			eReport.Text = Result.ToString();
		}
		
		#endregion
		
		#region Designer Generated Code
		
		/// <summary>
		/// The order of eType's items set here defines the indices handled in
		/// eType_SelectedIndexChanged and the default index 4 in Load; reordering the items means
		/// changing both.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(fOrderReport));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.eType = new System.Windows.Forms.ComboBox();
			this.eReport = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.eType);
			this.groupBox1.Controls.Add(this.eReport);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(640, 568);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Report";
			// 
			// eType
			// 
			this.eType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eType.Items.AddRange(new object[] {
														"Quote by PM",
														"Quote by forum (BBcode)",
														"Construction info by PM (all finished)",
														"Construction info by PM (weekly reminder)",
														"Internal analysis"});
			this.eType.Location = new System.Drawing.Point(8, 24);
			this.eType.Name = "eType";
			this.eType.Size = new System.Drawing.Size(624, 21);
			this.eType.TabIndex = 1;
			this.eType.SelectedIndexChanged += new System.EventHandler(this.eType_SelectedIndexChanged);
			// 
			// eReport
			// 
			this.eReport.BackColor = System.Drawing.SystemColors.Info;
			this.eReport.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.eReport.ForeColor = System.Drawing.SystemColors.InfoText;
			this.eReport.Location = new System.Drawing.Point(8, 48);
			this.eReport.Multiline = true;
			this.eReport.Name = "eReport";
			this.eReport.ReadOnly = true;
			this.eReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.eReport.Size = new System.Drawing.Size(624, 512);
			this.eReport.TabIndex = 0;
			this.eReport.Text = "";
			// 
			// fOrderReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(658, 582);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fOrderReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "fOrderReport";
			this.Load += new System.EventHandler(this.fOrderReport_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
