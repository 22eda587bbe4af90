/*
 * A modal dialog for editing the SbConfig object held by an externally assigned cSbManager. On
 * Load it copies each config value into its control, and the manager's Starbases, Fields and
 * Accounts collections fill the three drop-down lists and select the current entries. The Update
 * button is also the form's accept button. It writes the controls back into the same config object
 * and then closes the form. Closing checks that config and cancels the close while no account is
 * set or the type or field is a default entry.
 */
namespace Brisavel.Pardus.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Brisavel.MX.Windows;
    using Data = Brisavel.Pardus.Data;
    
    public class fGeneralConfig : Form {
        private ComboBox eType;
        private Label label1;
        private GroupBox groupBox2;
        private Label label5;
        private Label label6;
        private Label label2;
        private Label label3;
        private TextBox eCompanyBanner;
        private TextBox eAllianceBanner;
        private TextBox eAllianceName;
        private TextBox eCompanyName;
        private ComboBox eField;
        private Label Label0;
        private ComboBox eOwner;
        private Label label4;
        private TextBox eName;
        /// <summary>
        /// The caller must assign this before the form loads, because Load, Update and Closing all
        /// read SbConfig through it.
        /// </summary>
        public cSbManager Manager;
        private cApplication mApplication;
        private GroupBox groupBox1;
        private Label label18;
        private Label label17;
        private Label label16;
        private Button bUpdate;
        private TextBox eWorkers;
        private TextBox eLocation;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public fGeneralConfig()
        {
            InitializeComponent();
            this.mApplication = new cApplication(this);
        }
        
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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
        /// <summary>
        /// Both drop-down casts require the selected items to be cNamedObject wrappers whose Object
        /// holds the data instance. Display fills the lists that way during Load.
        /// </summary>
        private void bUpdate_Click(object sender, System.EventArgs e) {
            Pardus.cSbConfig Config = this.Manager.SbConfig;
            Config.Account = (Pardus.cAccount)this.eOwner.SelectedItem;
            Config.Location = this.eLocation.Text;
            // This converts the text with ConvertFromPrice, the counterpart of the ConvertToPrice
            // call in Load, so the value makes the same round trip through the text box.
            Config.Workers = (uint)Pardus.cManager.ConvertFromPrice(this.eWorkers.Text);
            Config.Type = (Data.cStarbase)((Pardus.cNamedObject)this.eType.SelectedItem).Object;
            Config.AllianceBanner = this.eAllianceBanner.Text;
            Config.AllianceName = this.eAllianceName.Text;
            Config.CompanyBanner = this.eCompanyBanner.Text;
            Config.CompanyName = this.eCompanyName.Text;
            Config.Field = (Data.cField)((Pardus.cNamedObject)this.eField.SelectedItem).Object;
            Config.Name = this.eName.Text;
            // This floor runs after conversion, so any smaller parsed result is stored as 5000.
            // For example, entering 1200 saves 5000, and Load then shows it the next time the form
            // opens.
            if(Config.Workers < 5000)
                Config.Workers = 5000;
            this.Close();
        }
        
        /// <summary>
        /// This handler runs for every close path, including the title bar and the Close call in
        /// bUpdate_Click. It checks the stored config, not the controls, so changed but unsaved
        /// selections don't affect whether the form may close. With no account, only one message
        /// appears. Otherwise the type and field messages can both show in turn.
        /// </summary>
        private void fGeneralConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Pardus.cSbConfig Config = this.Manager.SbConfig;
            if (Config.Account == null)
            {
                MessageBox.Show(this, "There's no valid account selected.\r\n\r\nBasizer can't be used without one. Please select a valid option.", this.Text);
                e.Cancel = true;
            }
            else
            {
                if (Config.Type.Default)
                {
                    MessageBox.Show(this, "There's no valid type selected.\r\n\r\nBasizer can't be used without one. Please select a valid option.", this.Text);
                    e.Cancel = true;
                }
                if (Config.Field.Default)
                {
                    MessageBox.Show(this, "There's no valid field selected.\r\n\r\nBasizer can't be used without one. Please select a valid option.", this.Text);
                    e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// The config is only read here; nothing is written back until Update is clicked.
        /// </summary>
        private void fGeneralConfig_Load(object sender, System.EventArgs e) {
            Pardus.cSbConfig Config = this.Manager.SbConfig;
            this.eLocation.Text = Config.Location;
            this.eWorkers.Text = Pardus.cManager.ConvertToPrice(Config.Workers);
            this.Manager.Starbases.Display(this.eType, Config.Type, false, true);
            this.eAllianceBanner.Text = Config.AllianceBanner;
            this.eAllianceName.Text = Config.AllianceName;
            this.eCompanyBanner.Text = Config.CompanyBanner;
            this.eCompanyName.Text = Config.CompanyName;
            this.eName.Text = Config.Name;
            this.Manager.Fields.Display(this.eField, Config.Field, false);
            this.Manager.Accounts.Display(this.eOwner, Config.Account);
        }
        
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(fGeneralConfig));
            this.groupBox1 = new GroupBox();
            this.eOwner = new ComboBox();
            this.eField = new ComboBox();
            this.Label0 = new Label();
            this.label1 = new Label();
            this.label18 = new Label();
            this.eWorkers = new TextBox();
            this.eType = new ComboBox();
            this.label17 = new Label();
            this.label16 = new Label();
            this.eLocation = new TextBox();
            this.bUpdate = new Button();
            this.groupBox2 = new GroupBox();
            this.label3 = new Label();
            this.eCompanyName = new TextBox();
            this.label2 = new Label();
            this.eAllianceName = new TextBox();
            this.label5 = new Label();
            this.eCompanyBanner = new TextBox();
            this.label6 = new Label();
            this.eAllianceBanner = new TextBox();
            this.label4 = new Label();
            this.eName = new TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.eName);
            this.groupBox1.Controls.Add(this.eOwner);
            this.groupBox1.Controls.Add(this.eField);
            this.groupBox1.Controls.Add(this.Label0);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.eWorkers);
            this.groupBox1.Controls.Add(this.eType);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.eLocation);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(248, 216);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General";
            // 
            // eOwner
            // 
            this.eOwner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.eOwner.Location = new Point(8, 40);
            this.eOwner.Name = "eOwner";
            this.eOwner.Size = new Size(232, 21);
            this.eOwner.TabIndex = 18;
            // 
            // eField
            // 
            this.eField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.eField.Location = new Point(8, 184);
            this.eField.Name = "eField";
            this.eField.Size = new Size(160, 21);
            this.eField.TabIndex = 15;
            // 
            // Label0
            // 
            this.Label0.Location = new Point(8, 168);
            this.Label0.Name = "Label0";
            this.Label0.Size = new Size(80, 16);
            this.Label0.TabIndex = 14;
            this.Label0.Text = "Located on:";
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Owner:";
            // 
            // label18
            // 
            this.label18.Location = new Point(176, 120);
            this.label18.Name = "label18";
            this.label18.Size = new Size(64, 16);
            this.label18.TabIndex = 11;
            this.label18.Text = "Workers:";
            // 
            // eWorkers
            // 
            this.eWorkers.Location = new Point(176, 136);
            this.eWorkers.Name = "eWorkers";
            this.eWorkers.Size = new Size(64, 20);
            this.eWorkers.TabIndex = 10;
            this.eWorkers.Text = "";
            this.eWorkers.TextAlign = HorizontalAlignment.Right;
            // 
            // eType
            // 
            this.eType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.eType.Location = new Point(8, 136);
            this.eType.Name = "eType";
            this.eType.Size = new Size(160, 21);
            this.eType.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.Location = new Point(8, 120);
            this.label17.Name = "label17";
            this.label17.Size = new Size(80, 16);
            this.label17.TabIndex = 8;
            this.label17.Text = "Type:";
            // 
            // label16
            // 
            this.label16.Location = new Point(136, 72);
            this.label16.Name = "label16";
            this.label16.Size = new Size(80, 16);
            this.label16.TabIndex = 7;
            this.label16.Text = "Location:";
            // 
            // eLocation
            // 
            this.eLocation.Location = new Point(136, 88);
            this.eLocation.Name = "eLocation";
            this.eLocation.Size = new Size(104, 20);
            this.eLocation.TabIndex = 6;
            this.eLocation.Text = "";
            // 
            // bUpdate
            // 
            this.bUpdate.Location = new Point(488, 232);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new Size(88, 24);
            this.bUpdate.TabIndex = 6;
            this.bUpdate.Text = "Update";
            this.bUpdate.Click += new EventHandler(this.bUpdate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.eCompanyName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.eAllianceName);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.eCompanyBanner);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.eAllianceBanner);
            this.groupBox2.Location = new Point(264, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(312, 216);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reports";
            // 
            // label3
            // 
            this.label3.Location = new Point(8, 120);
            this.label3.Name = "label3";
            this.label3.Size = new Size(144, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "Name of company:";
            // 
            // eCompanyName
            // 
            this.eCompanyName.Location = new Point(8, 136);
            this.eCompanyName.Name = "eCompanyName";
            this.eCompanyName.Size = new Size(296, 20);
            this.eCompanyName.TabIndex = 10;
            this.eCompanyName.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(144, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "Name of alliance:";
            // 
            // eAllianceName
            // 
            this.eAllianceName.Location = new Point(8, 40);
            this.eAllianceName.Name = "eAllianceName";
            this.eAllianceName.Size = new Size(296, 20);
            this.eAllianceName.TabIndex = 8;
            this.eAllianceName.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new Point(8, 168);
            this.label5.Name = "label5";
            this.label5.Size = new Size(112, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Banner of company:";
            // 
            // eCompanyBanner
            // 
            this.eCompanyBanner.Location = new Point(8, 184);
            this.eCompanyBanner.Name = "eCompanyBanner";
            this.eCompanyBanner.Size = new Size(296, 20);
            this.eCompanyBanner.TabIndex = 6;
            this.eCompanyBanner.Text = "";
            // 
            // label6
            // 
            this.label6.Location = new Point(8, 72);
            this.label6.Name = "label6";
            this.label6.Size = new Size(144, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Banner of alliance:";
            // 
            // eAllianceBanner
            // 
            this.eAllianceBanner.Location = new Point(8, 88);
            this.eAllianceBanner.Name = "eAllianceBanner";
            this.eAllianceBanner.Size = new Size(296, 20);
            this.eAllianceBanner.TabIndex = 4;
            this.eAllianceBanner.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new Point(8, 72);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 16);
            this.label4.TabIndex = 20;
            this.label4.Text = "Name:";
            // 
            // eName
            // 
            this.eName.Location = new Point(8, 88);
            this.eName.Name = "eName";
            this.eName.Size = new Size(120, 20);
            this.eName.TabIndex = 19;
            this.eName.Text = "";
            // 
            // fGeneralConfig
            // 
            this.AcceptButton = this.bUpdate;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(586, 264);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bUpdate);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fGeneralConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "fGeneralConfig";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fGeneralConfig_Closing);
            this.Load += new EventHandler(this.fGeneralConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
