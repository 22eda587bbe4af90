/*
 * A fixed dialog that reports facts about the running program. On load it first hands itself to
 * cApplication, which replaces the designer title with the product name and may restyle its
 * controls. It then fills four read-only text boxes from the WinForms Application properties and
 * lists every assembly loaded in the current AppDomain with its name and version.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace Brisavel.MX.Windows.Forms {
    public class fInfo : System.Windows.Forms.Form {
        private Brisavel.MX.Windows.cApplication mApplication ;
        private System.Windows.Forms.GroupBox groupBox1 ;
        private System.Windows.Forms.GroupBox groupBox2 ; 
        private System.Windows.Forms.TextBox eProductName ; 
        private System.Windows.Forms.TextBox eProductVersion ; 
        private System.Windows.Forms.TextBox eCompanyName ; 
        private System.Windows.Forms.TextBox eExecutablePath ; 
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2 ; 
        private System.Windows.Forms.ListView eAssemblies ;		
        private System.ComponentModel.Container components = null;

        public fInfo() {
            InitializeComponent();
        }
        protected override void Dispose( bool disposing ) { 
            if( disposing ) {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }        

        private void fInfo_Load ( object sender , System.EventArgs e ) 
        {
            // Created in Load rather than the constructor, so InitializeComponent has already
            // built the controls that cApplication may restyle.
            mApplication = new cApplication(this) ; 
            eCompanyName.Text = System.Windows.Forms.Application.CompanyName;
            eExecutablePath.Text = System.Windows.Forms.Application.ExecutablePath; 
            eProductName.Text = System.Windows.Forms.Application.ProductName ; 
            eProductVersion.Text = System.Windows.Forms.Application.ProductVersion; 

            // A snapshot taken once at load; assemblies loaded later are not added.
            System.Reflection.Assembly[] lAssemblies = System.AppDomain.CurrentDomain.GetAssemblies () ; 
            for (int i = 0 ; i < lAssemblies.Length ; i++ ) {
                System.Windows.Forms.ListViewItem lItem = new ListViewItem () ; 
                lItem.Text = lAssemblies[i].GetName().Name ; 
                // Fills the second column, headed Version; the name set above fills the first
                // column, headed Name.
                lItem.SubItems.Add (lAssemblies[i].GetName().Version.ToString()) ; 
                this.eAssemblies.Items.Add (lItem) ; 
            }
        }
    
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eExecutablePath = new System.Windows.Forms.TextBox();
            this.eCompanyName = new System.Windows.Forms.TextBox();
            this.eProductVersion = new System.Windows.Forms.TextBox();
            this.eProductName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.eAssemblies = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.eExecutablePath);
            this.groupBox1.Controls.Add(this.eCompanyName);
            this.groupBox1.Controls.Add(this.eProductVersion);
            this.groupBox1.Controls.Add(this.eProductName);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 88);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application info";
            //
            // eExecutablePath
            //
            this.eExecutablePath.Location = new System.Drawing.Point(8, 56);
            this.eExecutablePath.Name = "eExecutablePath";
            this.eExecutablePath.ReadOnly = true;
            this.eExecutablePath.Size = new System.Drawing.Size(408, 20);
            this.eExecutablePath.TabIndex = 3;
            this.eExecutablePath.TabStop = false;
            this.eExecutablePath.Text = "";
            //
            // eCompanyName
            //
            this.eCompanyName.Location = new System.Drawing.Point(8, 24);
            this.eCompanyName.Name = "eCompanyName";
            this.eCompanyName.ReadOnly = true;
            this.eCompanyName.Size = new System.Drawing.Size(96, 20);
            this.eCompanyName.TabIndex = 2;
            this.eCompanyName.TabStop = false;
            this.eCompanyName.Text = "";
            //
            // eProductVersion
            //
            this.eProductVersion.Location = new System.Drawing.Point(320, 24);
            this.eProductVersion.Name = "eProductVersion";
            this.eProductVersion.ReadOnly = true;
            this.eProductVersion.Size = new System.Drawing.Size(96, 20);
            this.eProductVersion.TabIndex = 1;
            this.eProductVersion.TabStop = false;
            this.eProductVersion.Text = "";
            //
            // eProductName
            //
            this.eProductName.Location = new System.Drawing.Point(112, 24);
            this.eProductName.Name = "eProductName";
            this.eProductName.ReadOnly = true;
            this.eProductName.Size = new System.Drawing.Size(200, 20);
            this.eProductName.TabIndex = 0;
            this.eProductName.TabStop = false;
            this.eProductName.Text = "";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.eAssemblies);
            this.groupBox2.Location = new System.Drawing.Point(8, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(424, 152);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Loaded modules";
            //
            // eAssemblies
            //
            this.eAssemblies.AutoArrange = false;
            this.eAssemblies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                    this.columnHeader1,
                                    this.columnHeader2});
            this.eAssemblies.FullRowSelect = true;
            this.eAssemblies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eAssemblies.LabelWrap = false;
            this.eAssemblies.Location = new System.Drawing.Point(8, 24);
            this.eAssemblies.MultiSelect = false;
            this.eAssemblies.Name = "eAssemblies";
            this.eAssemblies.Size = new System.Drawing.Size(408, 120);
            this.eAssemblies.TabIndex = 0;
            this.eAssemblies.View = System.Windows.Forms.View.Details;
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 278;
            //
            // columnHeader2
            //
            this.columnHeader2.Text = "Version";
            this.columnHeader2.Width = 108;
            //
            // fInfo
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(440, 262);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fInfo";
            this.Load += new System.EventHandler(this.fInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
