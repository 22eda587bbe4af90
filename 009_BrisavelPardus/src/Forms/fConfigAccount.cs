/*
 * Lets the user edit one cAccount in a tabbed dialog. The tabs cover the profile (name, universe,
 * race, faction and default flag), the ship with its armor, drive and shield, the laser, missile
 * and special slots, and two key fields. On load the form copies Account's values into the
 * controls, and Manager fills each drop-down list. Picking a ship rebuilds every slot list from
 * Account's stored equipment for the selected faction, and enables only as many laser and missile
 * slots as the ship has pods. Each list shows the chosen item's icon beside it. Update writes all
 * controls back into Account and closes, and the Closing handler refuses to close while Account
 * still holds a default faction, race or universe.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using Brisavel.MX.Security;


namespace Brisavel.Pardus.Forms
{
	/// <summary>
	/// Callers set the public Account and Manager fields before showing the form; the edits reach
	/// the caller only through that same Account object.
	/// </summary>
	internal class fConfigAccount : System.Windows.Forms.Form
	{
    /// <summary>
    /// The account edited in place; it must be assigned before the form loads, since the Load and
    /// ship handlers read it, and in this form only bUpdate_Click changes it.
    /// </summary>
    public  cAccount          Account;

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.ComboBox eShip;
    private System.Windows.Forms.PictureBox eUniverseImage;
    private System.Windows.Forms.PictureBox eRaceImage;
    private System.Windows.Forms.PictureBox eFactionImage;
    private System.Windows.Forms.PictureBox eShieldImage;
    private System.Windows.Forms.PictureBox eDriveImage;
    private System.Windows.Forms.PictureBox eArmorImage;
    private System.Windows.Forms.PictureBox eShipImage;
    private System.Windows.Forms.ComboBox eShield;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.ComboBox eDrive;
    private System.Windows.Forms.ComboBox eArmor;
    private System.Windows.Forms.TextBox eShipName;
    private System.Windows.Forms.ComboBox eLaser4;
    private System.Windows.Forms.ComboBox eLaser3;
    private System.Windows.Forms.ComboBox eLaser2;
    private System.Windows.Forms.ComboBox eLaser1;
    private System.Windows.Forms.ComboBox eLaser0;
    private System.Windows.Forms.PictureBox eLaserImage4;
    private System.Windows.Forms.PictureBox eLaserImage3;
    private System.Windows.Forms.PictureBox eLaserImage2;
    private System.Windows.Forms.PictureBox eLaserImage1;
    private System.Windows.Forms.PictureBox eLaserImage0;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.PictureBox eSpecialImage0;
    private System.Windows.Forms.ComboBox eSpecial0;
    private System.Windows.Forms.ComboBox eSpecial6;
    private System.Windows.Forms.PictureBox eSpecialImage6;
    private System.Windows.Forms.PictureBox eSpecialImage7;
    private System.Windows.Forms.ComboBox eSpecial7;
    private System.Windows.Forms.PictureBox eSpecialImage1;
    private System.Windows.Forms.ComboBox eSpecial1;
    private System.Windows.Forms.PictureBox eSpecialImage8;
    private System.Windows.Forms.ComboBox eSpecial8;
    private System.Windows.Forms.PictureBox eSpecialImage2;
    private System.Windows.Forms.ComboBox eSpecial2;
    private System.Windows.Forms.PictureBox eSpecialImage9;
    private System.Windows.Forms.ComboBox eSpecial9;
    private System.Windows.Forms.PictureBox eSpecialImage3;
    private System.Windows.Forms.ComboBox eSpecial3;
    private System.Windows.Forms.PictureBox eSpecialImage10;
    private System.Windows.Forms.ComboBox eSpecial10;
    private System.Windows.Forms.PictureBox eSpecialImage4;
    private System.Windows.Forms.ComboBox eSpecial4;
    private System.Windows.Forms.PictureBox eSpecialImage11;
    private System.Windows.Forms.ComboBox eSpecial11;
    private System.Windows.Forms.PictureBox eSpecialImage5;
    private System.Windows.Forms.ComboBox eSpecial5;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.PictureBox eMissileImage13;
    private System.Windows.Forms.ComboBox eMissile13;
    private System.Windows.Forms.PictureBox eMissileImage5;
    private System.Windows.Forms.ComboBox eMissile5;
    private System.Windows.Forms.PictureBox eMissileImage12;
    private System.Windows.Forms.ComboBox eMissile12;
    private System.Windows.Forms.PictureBox eMissileImage4;
    private System.Windows.Forms.ComboBox eMissile4;
    private System.Windows.Forms.PictureBox eMissileImage11;
    private System.Windows.Forms.ComboBox eMissile11;
    private System.Windows.Forms.PictureBox eMissileImage3;
    private System.Windows.Forms.ComboBox eMissile3;
    private System.Windows.Forms.PictureBox eMissileImage10;
    private System.Windows.Forms.ComboBox eMissile10;
    private System.Windows.Forms.PictureBox eMissileImage2;
    private System.Windows.Forms.ComboBox eMissile2;
    private System.Windows.Forms.PictureBox eMissileImage9;
    private System.Windows.Forms.ComboBox eMissile9;
    private System.Windows.Forms.PictureBox eMissileImage1;
    private System.Windows.Forms.ComboBox eMissile1;
    private System.Windows.Forms.PictureBox eMissileImage8;
    private System.Windows.Forms.ComboBox eMissile8;
    private System.Windows.Forms.PictureBox eMissileImage0;
    private System.Windows.Forms.ComboBox eMissile0;
    private System.Windows.Forms.PictureBox eMissileImage14;
    private System.Windows.Forms.ComboBox eMissile14;
    private System.Windows.Forms.PictureBox eMissileImage6;
    private System.Windows.Forms.ComboBox eMissile6;
    private System.Windows.Forms.PictureBox eMissileImage15;
    private System.Windows.Forms.ComboBox eMissile15;
    private System.Windows.Forms.PictureBox eMissileImage7;
    private System.Windows.Forms.ComboBox eMissile7;
    private System.Windows.Forms.CheckBox eDefault;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Label label15;

		/// <summary>
		/// Supplies the item lists that fill every drop-down and the Images16 and Images32 tables
		/// used for icons; it must be set before the form loads, as Load and most selection
		/// handlers read it.
		/// </summary>
		public  cManager          Manager;
		private cApplication      mApplication;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button bUpdate;
    private System.Windows.Forms.TextBox eName;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox eUniverse;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox eRace;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox eFaction;
    private System.Windows.Forms.TextBox eArpidUpload;
    private System.Windows.Forms.TextBox eArpidDownload;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fConfigAccount()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Created after InitializeComponent, so the form passed in already has all its
			// controls.
			mApplication = new cApplication(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is released only on an explicit Dispose call; the base class
			// is disposed either way.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fConfigAccount));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.eDefault = new System.Windows.Forms.CheckBox();
      this.eFactionImage = new System.Windows.Forms.PictureBox();
      this.eRaceImage = new System.Windows.Forms.PictureBox();
      this.eUniverseImage = new System.Windows.Forms.PictureBox();
      this.label4 = new System.Windows.Forms.Label();
      this.eFaction = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.eRace = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.eUniverse = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.eName = new System.Windows.Forms.TextBox();
      this.bUpdate = new System.Windows.Forms.Button();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.eShieldImage = new System.Windows.Forms.PictureBox();
      this.eDriveImage = new System.Windows.Forms.PictureBox();
      this.eArmorImage = new System.Windows.Forms.PictureBox();
      this.eShipImage = new System.Windows.Forms.PictureBox();
      this.label6 = new System.Windows.Forms.Label();
      this.eShield = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.eDrive = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.eArmor = new System.Windows.Forms.ComboBox();
      this.label9 = new System.Windows.Forms.Label();
      this.eShip = new System.Windows.Forms.ComboBox();
      this.label10 = new System.Windows.Forms.Label();
      this.eShipName = new System.Windows.Forms.TextBox();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.eLaserImage4 = new System.Windows.Forms.PictureBox();
      this.eLaserImage3 = new System.Windows.Forms.PictureBox();
      this.eLaserImage2 = new System.Windows.Forms.PictureBox();
      this.eLaserImage1 = new System.Windows.Forms.PictureBox();
      this.label14 = new System.Windows.Forms.Label();
      this.eLaser4 = new System.Windows.Forms.ComboBox();
      this.eLaser3 = new System.Windows.Forms.ComboBox();
      this.eLaser2 = new System.Windows.Forms.ComboBox();
      this.eLaser1 = new System.Windows.Forms.ComboBox();
      this.eLaserImage0 = new System.Windows.Forms.PictureBox();
      this.eLaser0 = new System.Windows.Forms.ComboBox();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.eMissileImage15 = new System.Windows.Forms.PictureBox();
      this.eMissile15 = new System.Windows.Forms.ComboBox();
      this.eMissileImage7 = new System.Windows.Forms.PictureBox();
      this.eMissile7 = new System.Windows.Forms.ComboBox();
      this.eMissileImage14 = new System.Windows.Forms.PictureBox();
      this.eMissile14 = new System.Windows.Forms.ComboBox();
      this.eMissileImage6 = new System.Windows.Forms.PictureBox();
      this.eMissile6 = new System.Windows.Forms.ComboBox();
      this.eMissileImage13 = new System.Windows.Forms.PictureBox();
      this.eMissile13 = new System.Windows.Forms.ComboBox();
      this.eMissileImage5 = new System.Windows.Forms.PictureBox();
      this.eMissile5 = new System.Windows.Forms.ComboBox();
      this.eMissileImage12 = new System.Windows.Forms.PictureBox();
      this.eMissile12 = new System.Windows.Forms.ComboBox();
      this.eMissileImage4 = new System.Windows.Forms.PictureBox();
      this.eMissile4 = new System.Windows.Forms.ComboBox();
      this.eMissileImage11 = new System.Windows.Forms.PictureBox();
      this.eMissile11 = new System.Windows.Forms.ComboBox();
      this.eMissileImage3 = new System.Windows.Forms.PictureBox();
      this.eMissile3 = new System.Windows.Forms.ComboBox();
      this.eMissileImage10 = new System.Windows.Forms.PictureBox();
      this.eMissile10 = new System.Windows.Forms.ComboBox();
      this.eMissileImage2 = new System.Windows.Forms.PictureBox();
      this.eMissile2 = new System.Windows.Forms.ComboBox();
      this.eMissileImage9 = new System.Windows.Forms.PictureBox();
      this.eMissile9 = new System.Windows.Forms.ComboBox();
      this.eMissileImage1 = new System.Windows.Forms.PictureBox();
      this.eMissile1 = new System.Windows.Forms.ComboBox();
      this.eMissileImage8 = new System.Windows.Forms.PictureBox();
      this.eMissile8 = new System.Windows.Forms.ComboBox();
      this.label11 = new System.Windows.Forms.Label();
      this.eMissileImage0 = new System.Windows.Forms.PictureBox();
      this.eMissile0 = new System.Windows.Forms.ComboBox();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.eSpecialImage11 = new System.Windows.Forms.PictureBox();
      this.eSpecial11 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage5 = new System.Windows.Forms.PictureBox();
      this.eSpecial5 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage10 = new System.Windows.Forms.PictureBox();
      this.eSpecial10 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage4 = new System.Windows.Forms.PictureBox();
      this.eSpecial4 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage9 = new System.Windows.Forms.PictureBox();
      this.eSpecial9 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage3 = new System.Windows.Forms.PictureBox();
      this.eSpecial3 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage8 = new System.Windows.Forms.PictureBox();
      this.eSpecial8 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage2 = new System.Windows.Forms.PictureBox();
      this.eSpecial2 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage7 = new System.Windows.Forms.PictureBox();
      this.eSpecial7 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage1 = new System.Windows.Forms.PictureBox();
      this.eSpecial1 = new System.Windows.Forms.ComboBox();
      this.eSpecialImage6 = new System.Windows.Forms.PictureBox();
      this.eSpecial6 = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.eSpecialImage0 = new System.Windows.Forms.PictureBox();
      this.eSpecial0 = new System.Windows.Forms.ComboBox();
      this.tabPage6 = new System.Windows.Forms.TabPage();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.button2 = new System.Windows.Forms.Button();
      this.label15 = new System.Windows.Forms.Label();
      this.eArpidUpload = new System.Windows.Forms.TextBox();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.button1 = new System.Windows.Forms.Button();
      this.label13 = new System.Windows.Forms.Label();
      this.eArpidDownload = new System.Windows.Forms.TextBox();
      this.groupBox1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.tabPage6.SuspendLayout();
      this.groupBox7.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.eDefault);
      this.groupBox1.Controls.Add(this.eFactionImage);
      this.groupBox1.Controls.Add(this.eRaceImage);
      this.groupBox1.Controls.Add(this.eUniverseImage);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.eFaction);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.eRace);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.eUniverse);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.eName);
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(376, 224);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Properties";
      // 
      // eDefault
      // 
      this.eDefault.Location = new System.Drawing.Point(8, 200);
      this.eDefault.Name = "eDefault";
      this.eDefault.Size = new System.Drawing.Size(248, 16);
      this.eDefault.TabIndex = 13;
      this.eDefault.Text = "This account will be used as default.";
      // 
      // eFactionImage
      // 
      this.eFactionImage.Location = new System.Drawing.Point(8, 152);
      this.eFactionImage.Name = "eFactionImage";
      this.eFactionImage.Size = new System.Drawing.Size(32, 32);
      this.eFactionImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eFactionImage.TabIndex = 12;
      this.eFactionImage.TabStop = false;
      // 
      // eRaceImage
      // 
      this.eRaceImage.Location = new System.Drawing.Point(8, 112);
      this.eRaceImage.Name = "eRaceImage";
      this.eRaceImage.Size = new System.Drawing.Size(32, 32);
      this.eRaceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eRaceImage.TabIndex = 11;
      this.eRaceImage.TabStop = false;
      // 
      // eUniverseImage
      // 
      this.eUniverseImage.Location = new System.Drawing.Point(8, 72);
      this.eUniverseImage.Name = "eUniverseImage";
      this.eUniverseImage.Size = new System.Drawing.Size(32, 32);
      this.eUniverseImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eUniverseImage.TabIndex = 10;
      this.eUniverseImage.TabStop = false;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(48, 144);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(56, 16);
      this.label4.TabIndex = 7;
      this.label4.Text = "Faction:";
      // 
      // eFaction
      // 
      this.eFaction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eFaction.Location = new System.Drawing.Point(48, 160);
      this.eFaction.Name = "eFaction";
      this.eFaction.Size = new System.Drawing.Size(208, 21);
      this.eFaction.TabIndex = 6;
      this.eFaction.SelectedIndexChanged += new System.EventHandler(this.eFaction_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(48, 104);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(56, 16);
      this.label3.TabIndex = 5;
      this.label3.Text = "Race:";
      // 
      // eRace
      // 
      this.eRace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eRace.Location = new System.Drawing.Point(48, 120);
      this.eRace.Name = "eRace";
      this.eRace.Size = new System.Drawing.Size(208, 21);
      this.eRace.TabIndex = 4;
      this.eRace.SelectedIndexChanged += new System.EventHandler(this.eRace_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(48, 64);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(56, 16);
      this.label2.TabIndex = 3;
      this.label2.Text = "Universe:";
      // 
      // eUniverse
      // 
      this.eUniverse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eUniverse.Location = new System.Drawing.Point(48, 80);
      this.eUniverse.Name = "eUniverse";
      this.eUniverse.Size = new System.Drawing.Size(208, 21);
      this.eUniverse.TabIndex = 2;
      this.eUniverse.SelectedIndexChanged += new System.EventHandler(this.eUniverse_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(8, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(56, 16);
      this.label1.TabIndex = 1;
      this.label1.Text = "Name:";
      // 
      // eName
      // 
      this.eName.Location = new System.Drawing.Point(8, 40);
      this.eName.Name = "eName";
      this.eName.Size = new System.Drawing.Size(248, 20);
      this.eName.TabIndex = 0;
      this.eName.Text = "";
      // 
      // bUpdate
      // 
      this.bUpdate.Location = new System.Drawing.Point(320, 304);
      this.bUpdate.Name = "bUpdate";
      this.bUpdate.Size = new System.Drawing.Size(88, 24);
      this.bUpdate.TabIndex = 1;
      this.bUpdate.Text = "Update";
      this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Controls.Add(this.tabPage6);
      this.tabControl1.Location = new System.Drawing.Point(8, 8);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(400, 288);
      this.tabControl1.TabIndex = 2;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Size = new System.Drawing.Size(392, 262);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Profile";
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.groupBox2);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Size = new System.Drawing.Size(392, 262);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Ship";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.eShieldImage);
      this.groupBox2.Controls.Add(this.eDriveImage);
      this.groupBox2.Controls.Add(this.eArmorImage);
      this.groupBox2.Controls.Add(this.eShipImage);
      this.groupBox2.Controls.Add(this.label6);
      this.groupBox2.Controls.Add(this.eShield);
      this.groupBox2.Controls.Add(this.label7);
      this.groupBox2.Controls.Add(this.eDrive);
      this.groupBox2.Controls.Add(this.label8);
      this.groupBox2.Controls.Add(this.eArmor);
      this.groupBox2.Controls.Add(this.label9);
      this.groupBox2.Controls.Add(this.eShip);
      this.groupBox2.Controls.Add(this.label10);
      this.groupBox2.Controls.Add(this.eShipName);
      this.groupBox2.Location = new System.Drawing.Point(8, 8);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(376, 232);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Properties";
      // 
      // eShieldImage
      // 
      this.eShieldImage.Location = new System.Drawing.Point(8, 192);
      this.eShieldImage.Name = "eShieldImage";
      this.eShieldImage.Size = new System.Drawing.Size(32, 32);
      this.eShieldImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eShieldImage.TabIndex = 13;
      this.eShieldImage.TabStop = false;
      // 
      // eDriveImage
      // 
      this.eDriveImage.Location = new System.Drawing.Point(8, 152);
      this.eDriveImage.Name = "eDriveImage";
      this.eDriveImage.Size = new System.Drawing.Size(32, 32);
      this.eDriveImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eDriveImage.TabIndex = 12;
      this.eDriveImage.TabStop = false;
      // 
      // eArmorImage
      // 
      this.eArmorImage.Location = new System.Drawing.Point(8, 112);
      this.eArmorImage.Name = "eArmorImage";
      this.eArmorImage.Size = new System.Drawing.Size(32, 32);
      this.eArmorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eArmorImage.TabIndex = 11;
      this.eArmorImage.TabStop = false;
      // 
      // eShipImage
      // 
      this.eShipImage.Location = new System.Drawing.Point(8, 72);
      this.eShipImage.Name = "eShipImage";
      this.eShipImage.Size = new System.Drawing.Size(32, 32);
      this.eShipImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eShipImage.TabIndex = 10;
      this.eShipImage.TabStop = false;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(48, 184);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(56, 16);
      this.label6.TabIndex = 9;
      this.label6.Text = "Shield:";
      // 
      // eShield
      // 
      this.eShield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eShield.Location = new System.Drawing.Point(48, 200);
      this.eShield.Name = "eShield";
      this.eShield.Size = new System.Drawing.Size(208, 21);
      this.eShield.TabIndex = 8;
      this.eShield.SelectedIndexChanged += new System.EventHandler(this.eShield_SelectedIndexChanged);
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(48, 144);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(56, 16);
      this.label7.TabIndex = 7;
      this.label7.Text = "Drive:";
      // 
      // eDrive
      // 
      this.eDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eDrive.Location = new System.Drawing.Point(48, 160);
      this.eDrive.Name = "eDrive";
      this.eDrive.Size = new System.Drawing.Size(208, 21);
      this.eDrive.TabIndex = 6;
      this.eDrive.SelectedIndexChanged += new System.EventHandler(this.eDrive_SelectedIndexChanged);
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(48, 104);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(56, 16);
      this.label8.TabIndex = 5;
      this.label8.Text = "Armor:";
      // 
      // eArmor
      // 
      this.eArmor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eArmor.Location = new System.Drawing.Point(48, 120);
      this.eArmor.Name = "eArmor";
      this.eArmor.Size = new System.Drawing.Size(208, 21);
      this.eArmor.TabIndex = 4;
      this.eArmor.SelectedIndexChanged += new System.EventHandler(this.eArmor_SelectedIndexChanged);
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(48, 64);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(56, 16);
      this.label9.TabIndex = 3;
      this.label9.Text = "Type:";
      // 
      // eShip
      // 
      this.eShip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eShip.Location = new System.Drawing.Point(48, 80);
      this.eShip.Name = "eShip";
      this.eShip.Size = new System.Drawing.Size(208, 21);
      this.eShip.TabIndex = 2;
      this.eShip.SelectedIndexChanged += new System.EventHandler(this.eShip_SelectedIndexChanged);
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(8, 24);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(56, 16);
      this.label10.TabIndex = 1;
      this.label10.Text = "Name:";
      // 
      // eShipName
      // 
      this.eShipName.Location = new System.Drawing.Point(8, 40);
      this.eShipName.Name = "eShipName";
      this.eShipName.Size = new System.Drawing.Size(248, 20);
      this.eShipName.TabIndex = 0;
      this.eShipName.Text = "";
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.groupBox3);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(392, 262);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Lasers";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.eLaserImage4);
      this.groupBox3.Controls.Add(this.eLaserImage3);
      this.groupBox3.Controls.Add(this.eLaserImage2);
      this.groupBox3.Controls.Add(this.eLaserImage1);
      this.groupBox3.Controls.Add(this.label14);
      this.groupBox3.Controls.Add(this.eLaser4);
      this.groupBox3.Controls.Add(this.eLaser3);
      this.groupBox3.Controls.Add(this.eLaser2);
      this.groupBox3.Controls.Add(this.eLaser1);
      this.groupBox3.Controls.Add(this.eLaserImage0);
      this.groupBox3.Controls.Add(this.eLaser0);
      this.groupBox3.Location = new System.Drawing.Point(8, 8);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(376, 173);
      this.groupBox3.TabIndex = 2;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Properties";
      // 
      // eLaserImage4
      // 
      this.eLaserImage4.Location = new System.Drawing.Point(8, 144);
      this.eLaserImage4.Name = "eLaserImage4";
      this.eLaserImage4.Size = new System.Drawing.Size(20, 21);
      this.eLaserImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eLaserImage4.TabIndex = 25;
      this.eLaserImage4.TabStop = false;
      // 
      // eLaserImage3
      // 
      this.eLaserImage3.Location = new System.Drawing.Point(8, 120);
      this.eLaserImage3.Name = "eLaserImage3";
      this.eLaserImage3.Size = new System.Drawing.Size(20, 21);
      this.eLaserImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eLaserImage3.TabIndex = 24;
      this.eLaserImage3.TabStop = false;
      // 
      // eLaserImage2
      // 
      this.eLaserImage2.Location = new System.Drawing.Point(8, 96);
      this.eLaserImage2.Name = "eLaserImage2";
      this.eLaserImage2.Size = new System.Drawing.Size(20, 21);
      this.eLaserImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eLaserImage2.TabIndex = 23;
      this.eLaserImage2.TabStop = false;
      // 
      // eLaserImage1
      // 
      this.eLaserImage1.Location = new System.Drawing.Point(8, 72);
      this.eLaserImage1.Name = "eLaserImage1";
      this.eLaserImage1.Size = new System.Drawing.Size(20, 21);
      this.eLaserImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eLaserImage1.TabIndex = 22;
      this.eLaserImage1.TabStop = false;
      // 
      // label14
      // 
      this.label14.Location = new System.Drawing.Point(40, 24);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(56, 16);
      this.label14.TabIndex = 21;
      this.label14.Text = "Slots:";
      // 
      // eLaser4
      // 
      this.eLaser4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eLaser4.ItemHeight = 13;
      this.eLaser4.Location = new System.Drawing.Point(40, 144);
      this.eLaser4.Name = "eLaser4";
      this.eLaser4.Size = new System.Drawing.Size(216, 21);
      this.eLaser4.TabIndex = 20;
      this.eLaser4.SelectedIndexChanged += new System.EventHandler(this.eLaser4_SelectedIndexChanged);
      // 
      // eLaser3
      // 
      this.eLaser3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eLaser3.ItemHeight = 13;
      this.eLaser3.Location = new System.Drawing.Point(40, 120);
      this.eLaser3.Name = "eLaser3";
      this.eLaser3.Size = new System.Drawing.Size(216, 21);
      this.eLaser3.TabIndex = 18;
      this.eLaser3.SelectedIndexChanged += new System.EventHandler(this.eLaser3_SelectedIndexChanged);
      // 
      // eLaser2
      // 
      this.eLaser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eLaser2.ItemHeight = 13;
      this.eLaser2.Location = new System.Drawing.Point(40, 96);
      this.eLaser2.Name = "eLaser2";
      this.eLaser2.Size = new System.Drawing.Size(216, 21);
      this.eLaser2.TabIndex = 16;
      this.eLaser2.SelectedIndexChanged += new System.EventHandler(this.eLaser2_SelectedIndexChanged);
      // 
      // eLaser1
      // 
      this.eLaser1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eLaser1.ItemHeight = 13;
      this.eLaser1.Location = new System.Drawing.Point(40, 72);
      this.eLaser1.Name = "eLaser1";
      this.eLaser1.Size = new System.Drawing.Size(216, 21);
      this.eLaser1.TabIndex = 14;
      this.eLaser1.SelectedIndexChanged += new System.EventHandler(this.eLaser1_SelectedIndexChanged);
      // 
      // eLaserImage0
      // 
      this.eLaserImage0.Location = new System.Drawing.Point(8, 48);
      this.eLaserImage0.Name = "eLaserImage0";
      this.eLaserImage0.Size = new System.Drawing.Size(20, 21);
      this.eLaserImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eLaserImage0.TabIndex = 10;
      this.eLaserImage0.TabStop = false;
      // 
      // eLaser0
      // 
      this.eLaser0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eLaser0.ItemHeight = 13;
      this.eLaser0.Location = new System.Drawing.Point(40, 48);
      this.eLaser0.Name = "eLaser0";
      this.eLaser0.Size = new System.Drawing.Size(216, 21);
      this.eLaser0.TabIndex = 2;
      this.eLaser0.SelectedIndexChanged += new System.EventHandler(this.eLaser0_SelectedIndexChanged);
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.groupBox5);
      this.tabPage4.Location = new System.Drawing.Point(4, 22);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new System.Drawing.Size(392, 262);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "Missiles";
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.eMissileImage15);
      this.groupBox5.Controls.Add(this.eMissile15);
      this.groupBox5.Controls.Add(this.eMissileImage7);
      this.groupBox5.Controls.Add(this.eMissile7);
      this.groupBox5.Controls.Add(this.eMissileImage14);
      this.groupBox5.Controls.Add(this.eMissile14);
      this.groupBox5.Controls.Add(this.eMissileImage6);
      this.groupBox5.Controls.Add(this.eMissile6);
      this.groupBox5.Controls.Add(this.eMissileImage13);
      this.groupBox5.Controls.Add(this.eMissile13);
      this.groupBox5.Controls.Add(this.eMissileImage5);
      this.groupBox5.Controls.Add(this.eMissile5);
      this.groupBox5.Controls.Add(this.eMissileImage12);
      this.groupBox5.Controls.Add(this.eMissile12);
      this.groupBox5.Controls.Add(this.eMissileImage4);
      this.groupBox5.Controls.Add(this.eMissile4);
      this.groupBox5.Controls.Add(this.eMissileImage11);
      this.groupBox5.Controls.Add(this.eMissile11);
      this.groupBox5.Controls.Add(this.eMissileImage3);
      this.groupBox5.Controls.Add(this.eMissile3);
      this.groupBox5.Controls.Add(this.eMissileImage10);
      this.groupBox5.Controls.Add(this.eMissile10);
      this.groupBox5.Controls.Add(this.eMissileImage2);
      this.groupBox5.Controls.Add(this.eMissile2);
      this.groupBox5.Controls.Add(this.eMissileImage9);
      this.groupBox5.Controls.Add(this.eMissile9);
      this.groupBox5.Controls.Add(this.eMissileImage1);
      this.groupBox5.Controls.Add(this.eMissile1);
      this.groupBox5.Controls.Add(this.eMissileImage8);
      this.groupBox5.Controls.Add(this.eMissile8);
      this.groupBox5.Controls.Add(this.label11);
      this.groupBox5.Controls.Add(this.eMissileImage0);
      this.groupBox5.Controls.Add(this.eMissile0);
      this.groupBox5.Location = new System.Drawing.Point(8, 8);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(376, 248);
      this.groupBox5.TabIndex = 4;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "Properties";
      // 
      // eMissileImage15
      // 
      this.eMissileImage15.Location = new System.Drawing.Point(200, 216);
      this.eMissileImage15.Name = "eMissileImage15";
      this.eMissileImage15.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage15.TabIndex = 61;
      this.eMissileImage15.TabStop = false;
      // 
      // eMissile15
      // 
      this.eMissile15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile15.ItemHeight = 13;
      this.eMissile15.Location = new System.Drawing.Point(224, 216);
      this.eMissile15.Name = "eMissile15";
      this.eMissile15.Size = new System.Drawing.Size(144, 21);
      this.eMissile15.TabIndex = 60;
      this.eMissile15.SelectedIndexChanged += new System.EventHandler(this.eMissile15_SelectedIndexChanged);
      // 
      // eMissileImage7
      // 
      this.eMissileImage7.Location = new System.Drawing.Point(8, 216);
      this.eMissileImage7.Name = "eMissileImage7";
      this.eMissileImage7.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage7.TabIndex = 59;
      this.eMissileImage7.TabStop = false;
      // 
      // eMissile7
      // 
      this.eMissile7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile7.ItemHeight = 13;
      this.eMissile7.Location = new System.Drawing.Point(40, 216);
      this.eMissile7.Name = "eMissile7";
      this.eMissile7.Size = new System.Drawing.Size(144, 21);
      this.eMissile7.TabIndex = 58;
      this.eMissile7.SelectedIndexChanged += new System.EventHandler(this.eMissile7_SelectedIndexChanged);
      // 
      // eMissileImage14
      // 
      this.eMissileImage14.Location = new System.Drawing.Point(200, 192);
      this.eMissileImage14.Name = "eMissileImage14";
      this.eMissileImage14.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage14.TabIndex = 57;
      this.eMissileImage14.TabStop = false;
      // 
      // eMissile14
      // 
      this.eMissile14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile14.ItemHeight = 13;
      this.eMissile14.Location = new System.Drawing.Point(224, 192);
      this.eMissile14.Name = "eMissile14";
      this.eMissile14.Size = new System.Drawing.Size(144, 21);
      this.eMissile14.TabIndex = 56;
      this.eMissile14.SelectedIndexChanged += new System.EventHandler(this.eMissile14_SelectedIndexChanged);
      // 
      // eMissileImage6
      // 
      this.eMissileImage6.Location = new System.Drawing.Point(8, 192);
      this.eMissileImage6.Name = "eMissileImage6";
      this.eMissileImage6.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage6.TabIndex = 55;
      this.eMissileImage6.TabStop = false;
      // 
      // eMissile6
      // 
      this.eMissile6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile6.ItemHeight = 13;
      this.eMissile6.Location = new System.Drawing.Point(40, 192);
      this.eMissile6.Name = "eMissile6";
      this.eMissile6.Size = new System.Drawing.Size(144, 21);
      this.eMissile6.TabIndex = 54;
      this.eMissile6.SelectedIndexChanged += new System.EventHandler(this.eMissile6_SelectedIndexChanged);
      // 
      // eMissileImage13
      // 
      this.eMissileImage13.Location = new System.Drawing.Point(200, 168);
      this.eMissileImage13.Name = "eMissileImage13";
      this.eMissileImage13.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage13.TabIndex = 53;
      this.eMissileImage13.TabStop = false;
      // 
      // eMissile13
      // 
      this.eMissile13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile13.ItemHeight = 13;
      this.eMissile13.Location = new System.Drawing.Point(224, 168);
      this.eMissile13.Name = "eMissile13";
      this.eMissile13.Size = new System.Drawing.Size(144, 21);
      this.eMissile13.TabIndex = 52;
      this.eMissile13.SelectedIndexChanged += new System.EventHandler(this.eMissile13_SelectedIndexChanged);
      // 
      // eMissileImage5
      // 
      this.eMissileImage5.Location = new System.Drawing.Point(8, 168);
      this.eMissileImage5.Name = "eMissileImage5";
      this.eMissileImage5.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage5.TabIndex = 51;
      this.eMissileImage5.TabStop = false;
      // 
      // eMissile5
      // 
      this.eMissile5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile5.ItemHeight = 13;
      this.eMissile5.Location = new System.Drawing.Point(40, 168);
      this.eMissile5.Name = "eMissile5";
      this.eMissile5.Size = new System.Drawing.Size(144, 21);
      this.eMissile5.TabIndex = 50;
      this.eMissile5.SelectedIndexChanged += new System.EventHandler(this.eMissile5_SelectedIndexChanged);
      // 
      // eMissileImage12
      // 
      this.eMissileImage12.Location = new System.Drawing.Point(200, 144);
      this.eMissileImage12.Name = "eMissileImage12";
      this.eMissileImage12.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage12.TabIndex = 49;
      this.eMissileImage12.TabStop = false;
      // 
      // eMissile12
      // 
      this.eMissile12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile12.ItemHeight = 13;
      this.eMissile12.Location = new System.Drawing.Point(224, 144);
      this.eMissile12.Name = "eMissile12";
      this.eMissile12.Size = new System.Drawing.Size(144, 21);
      this.eMissile12.TabIndex = 48;
      this.eMissile12.SelectedIndexChanged += new System.EventHandler(this.eMissile12_SelectedIndexChanged);
      // 
      // eMissileImage4
      // 
      this.eMissileImage4.Location = new System.Drawing.Point(8, 144);
      this.eMissileImage4.Name = "eMissileImage4";
      this.eMissileImage4.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage4.TabIndex = 47;
      this.eMissileImage4.TabStop = false;
      // 
      // eMissile4
      // 
      this.eMissile4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile4.ItemHeight = 13;
      this.eMissile4.Location = new System.Drawing.Point(40, 144);
      this.eMissile4.Name = "eMissile4";
      this.eMissile4.Size = new System.Drawing.Size(144, 21);
      this.eMissile4.TabIndex = 46;
      this.eMissile4.SelectedIndexChanged += new System.EventHandler(this.eMissile4_SelectedIndexChanged);
      // 
      // eMissileImage11
      // 
      this.eMissileImage11.Location = new System.Drawing.Point(200, 120);
      this.eMissileImage11.Name = "eMissileImage11";
      this.eMissileImage11.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage11.TabIndex = 45;
      this.eMissileImage11.TabStop = false;
      // 
      // eMissile11
      // 
      this.eMissile11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile11.ItemHeight = 13;
      this.eMissile11.Location = new System.Drawing.Point(224, 120);
      this.eMissile11.Name = "eMissile11";
      this.eMissile11.Size = new System.Drawing.Size(144, 21);
      this.eMissile11.TabIndex = 44;
      this.eMissile11.SelectedIndexChanged += new System.EventHandler(this.eMissile11_SelectedIndexChanged);
      // 
      // eMissileImage3
      // 
      this.eMissileImage3.Location = new System.Drawing.Point(8, 120);
      this.eMissileImage3.Name = "eMissileImage3";
      this.eMissileImage3.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage3.TabIndex = 43;
      this.eMissileImage3.TabStop = false;
      // 
      // eMissile3
      // 
      this.eMissile3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile3.ItemHeight = 13;
      this.eMissile3.Location = new System.Drawing.Point(40, 120);
      this.eMissile3.Name = "eMissile3";
      this.eMissile3.Size = new System.Drawing.Size(144, 21);
      this.eMissile3.TabIndex = 42;
      this.eMissile3.SelectedIndexChanged += new System.EventHandler(this.eMissile3_SelectedIndexChanged);
      // 
      // eMissileImage10
      // 
      this.eMissileImage10.Location = new System.Drawing.Point(200, 96);
      this.eMissileImage10.Name = "eMissileImage10";
      this.eMissileImage10.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage10.TabIndex = 41;
      this.eMissileImage10.TabStop = false;
      // 
      // eMissile10
      // 
      this.eMissile10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile10.ItemHeight = 13;
      this.eMissile10.Location = new System.Drawing.Point(224, 96);
      this.eMissile10.Name = "eMissile10";
      this.eMissile10.Size = new System.Drawing.Size(144, 21);
      this.eMissile10.TabIndex = 40;
      this.eMissile10.SelectedIndexChanged += new System.EventHandler(this.eMissile10_SelectedIndexChanged);
      // 
      // eMissileImage2
      // 
      this.eMissileImage2.Location = new System.Drawing.Point(8, 96);
      this.eMissileImage2.Name = "eMissileImage2";
      this.eMissileImage2.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage2.TabIndex = 39;
      this.eMissileImage2.TabStop = false;
      // 
      // eMissile2
      // 
      this.eMissile2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile2.ItemHeight = 13;
      this.eMissile2.Location = new System.Drawing.Point(40, 96);
      this.eMissile2.Name = "eMissile2";
      this.eMissile2.Size = new System.Drawing.Size(144, 21);
      this.eMissile2.TabIndex = 38;
      this.eMissile2.SelectedIndexChanged += new System.EventHandler(this.eMissile2_SelectedIndexChanged);
      // 
      // eMissileImage9
      // 
      this.eMissileImage9.Location = new System.Drawing.Point(200, 72);
      this.eMissileImage9.Name = "eMissileImage9";
      this.eMissileImage9.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage9.TabIndex = 37;
      this.eMissileImage9.TabStop = false;
      // 
      // eMissile9
      // 
      this.eMissile9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile9.ItemHeight = 13;
      this.eMissile9.Location = new System.Drawing.Point(224, 72);
      this.eMissile9.Name = "eMissile9";
      this.eMissile9.Size = new System.Drawing.Size(144, 21);
      this.eMissile9.TabIndex = 36;
      this.eMissile9.SelectedIndexChanged += new System.EventHandler(this.eMissile9_SelectedIndexChanged);
      // 
      // eMissileImage1
      // 
      this.eMissileImage1.Location = new System.Drawing.Point(8, 72);
      this.eMissileImage1.Name = "eMissileImage1";
      this.eMissileImage1.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage1.TabIndex = 35;
      this.eMissileImage1.TabStop = false;
      // 
      // eMissile1
      // 
      this.eMissile1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile1.ItemHeight = 13;
      this.eMissile1.Location = new System.Drawing.Point(40, 72);
      this.eMissile1.Name = "eMissile1";
      this.eMissile1.Size = new System.Drawing.Size(144, 21);
      this.eMissile1.TabIndex = 34;
      this.eMissile1.SelectedIndexChanged += new System.EventHandler(this.eMissile1_SelectedIndexChanged);
      // 
      // eMissileImage8
      // 
      this.eMissileImage8.Location = new System.Drawing.Point(200, 48);
      this.eMissileImage8.Name = "eMissileImage8";
      this.eMissileImage8.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage8.TabIndex = 33;
      this.eMissileImage8.TabStop = false;
      // 
      // eMissile8
      // 
      this.eMissile8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile8.ItemHeight = 13;
      this.eMissile8.Location = new System.Drawing.Point(224, 48);
      this.eMissile8.Name = "eMissile8";
      this.eMissile8.Size = new System.Drawing.Size(144, 21);
      this.eMissile8.TabIndex = 32;
      this.eMissile8.SelectedIndexChanged += new System.EventHandler(this.eMissile8_SelectedIndexChanged);
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(40, 24);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(56, 16);
      this.label11.TabIndex = 21;
      this.label11.Text = "Slots:";
      // 
      // eMissileImage0
      // 
      this.eMissileImage0.Location = new System.Drawing.Point(8, 48);
      this.eMissileImage0.Name = "eMissileImage0";
      this.eMissileImage0.Size = new System.Drawing.Size(20, 21);
      this.eMissileImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eMissileImage0.TabIndex = 10;
      this.eMissileImage0.TabStop = false;
      // 
      // eMissile0
      // 
      this.eMissile0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eMissile0.ItemHeight = 13;
      this.eMissile0.Location = new System.Drawing.Point(40, 48);
      this.eMissile0.Name = "eMissile0";
      this.eMissile0.Size = new System.Drawing.Size(144, 21);
      this.eMissile0.TabIndex = 2;
      this.eMissile0.SelectedIndexChanged += new System.EventHandler(this.eMissile0_SelectedIndexChanged);
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.groupBox4);
      this.tabPage5.Location = new System.Drawing.Point(4, 22);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Size = new System.Drawing.Size(392, 262);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "Specials";
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.eSpecialImage11);
      this.groupBox4.Controls.Add(this.eSpecial11);
      this.groupBox4.Controls.Add(this.eSpecialImage5);
      this.groupBox4.Controls.Add(this.eSpecial5);
      this.groupBox4.Controls.Add(this.eSpecialImage10);
      this.groupBox4.Controls.Add(this.eSpecial10);
      this.groupBox4.Controls.Add(this.eSpecialImage4);
      this.groupBox4.Controls.Add(this.eSpecial4);
      this.groupBox4.Controls.Add(this.eSpecialImage9);
      this.groupBox4.Controls.Add(this.eSpecial9);
      this.groupBox4.Controls.Add(this.eSpecialImage3);
      this.groupBox4.Controls.Add(this.eSpecial3);
      this.groupBox4.Controls.Add(this.eSpecialImage8);
      this.groupBox4.Controls.Add(this.eSpecial8);
      this.groupBox4.Controls.Add(this.eSpecialImage2);
      this.groupBox4.Controls.Add(this.eSpecial2);
      this.groupBox4.Controls.Add(this.eSpecialImage7);
      this.groupBox4.Controls.Add(this.eSpecial7);
      this.groupBox4.Controls.Add(this.eSpecialImage1);
      this.groupBox4.Controls.Add(this.eSpecial1);
      this.groupBox4.Controls.Add(this.eSpecialImage6);
      this.groupBox4.Controls.Add(this.eSpecial6);
      this.groupBox4.Controls.Add(this.label5);
      this.groupBox4.Controls.Add(this.eSpecialImage0);
      this.groupBox4.Controls.Add(this.eSpecial0);
      this.groupBox4.Location = new System.Drawing.Point(8, 8);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(376, 200);
      this.groupBox4.TabIndex = 3;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Properties";
      // 
      // eSpecialImage11
      // 
      this.eSpecialImage11.Location = new System.Drawing.Point(200, 168);
      this.eSpecialImage11.Name = "eSpecialImage11";
      this.eSpecialImage11.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage11.TabIndex = 53;
      this.eSpecialImage11.TabStop = false;
      // 
      // eSpecial11
      // 
      this.eSpecial11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial11.ItemHeight = 13;
      this.eSpecial11.Location = new System.Drawing.Point(224, 168);
      this.eSpecial11.Name = "eSpecial11";
      this.eSpecial11.Size = new System.Drawing.Size(144, 21);
      this.eSpecial11.TabIndex = 52;
      this.eSpecial11.SelectedIndexChanged += new System.EventHandler(this.eSpecial11_SelectedIndexChanged);
      // 
      // eSpecialImage5
      // 
      this.eSpecialImage5.Location = new System.Drawing.Point(8, 168);
      this.eSpecialImage5.Name = "eSpecialImage5";
      this.eSpecialImage5.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage5.TabIndex = 51;
      this.eSpecialImage5.TabStop = false;
      // 
      // eSpecial5
      // 
      this.eSpecial5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial5.ItemHeight = 13;
      this.eSpecial5.Location = new System.Drawing.Point(40, 168);
      this.eSpecial5.Name = "eSpecial5";
      this.eSpecial5.Size = new System.Drawing.Size(144, 21);
      this.eSpecial5.TabIndex = 50;
      this.eSpecial5.SelectedIndexChanged += new System.EventHandler(this.eSpecial5_SelectedIndexChanged);
      // 
      // eSpecialImage10
      // 
      this.eSpecialImage10.Location = new System.Drawing.Point(200, 144);
      this.eSpecialImage10.Name = "eSpecialImage10";
      this.eSpecialImage10.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage10.TabIndex = 49;
      this.eSpecialImage10.TabStop = false;
      // 
      // eSpecial10
      // 
      this.eSpecial10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial10.ItemHeight = 13;
      this.eSpecial10.Location = new System.Drawing.Point(224, 144);
      this.eSpecial10.Name = "eSpecial10";
      this.eSpecial10.Size = new System.Drawing.Size(144, 21);
      this.eSpecial10.TabIndex = 48;
      this.eSpecial10.SelectedIndexChanged += new System.EventHandler(this.eSpecial10_SelectedIndexChanged);
      // 
      // eSpecialImage4
      // 
      this.eSpecialImage4.Location = new System.Drawing.Point(8, 144);
      this.eSpecialImage4.Name = "eSpecialImage4";
      this.eSpecialImage4.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage4.TabIndex = 47;
      this.eSpecialImage4.TabStop = false;
      // 
      // eSpecial4
      // 
      this.eSpecial4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial4.ItemHeight = 13;
      this.eSpecial4.Location = new System.Drawing.Point(40, 144);
      this.eSpecial4.Name = "eSpecial4";
      this.eSpecial4.Size = new System.Drawing.Size(144, 21);
      this.eSpecial4.TabIndex = 46;
      this.eSpecial4.SelectedIndexChanged += new System.EventHandler(this.eSpecial4_SelectedIndexChanged);
      // 
      // eSpecialImage9
      // 
      this.eSpecialImage9.Location = new System.Drawing.Point(200, 120);
      this.eSpecialImage9.Name = "eSpecialImage9";
      this.eSpecialImage9.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage9.TabIndex = 45;
      this.eSpecialImage9.TabStop = false;
      // 
      // eSpecial9
      // 
      this.eSpecial9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial9.ItemHeight = 13;
      this.eSpecial9.Location = new System.Drawing.Point(224, 120);
      this.eSpecial9.Name = "eSpecial9";
      this.eSpecial9.Size = new System.Drawing.Size(144, 21);
      this.eSpecial9.TabIndex = 44;
      this.eSpecial9.SelectedIndexChanged += new System.EventHandler(this.eSpecial9_SelectedIndexChanged);
      // 
      // eSpecialImage3
      // 
      this.eSpecialImage3.Location = new System.Drawing.Point(8, 120);
      this.eSpecialImage3.Name = "eSpecialImage3";
      this.eSpecialImage3.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage3.TabIndex = 43;
      this.eSpecialImage3.TabStop = false;
      // 
      // eSpecial3
      // 
      this.eSpecial3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial3.ItemHeight = 13;
      this.eSpecial3.Location = new System.Drawing.Point(40, 120);
      this.eSpecial3.Name = "eSpecial3";
      this.eSpecial3.Size = new System.Drawing.Size(144, 21);
      this.eSpecial3.TabIndex = 42;
      this.eSpecial3.SelectedIndexChanged += new System.EventHandler(this.eSpecial3_SelectedIndexChanged);
      // 
      // eSpecialImage8
      // 
      this.eSpecialImage8.Location = new System.Drawing.Point(200, 96);
      this.eSpecialImage8.Name = "eSpecialImage8";
      this.eSpecialImage8.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage8.TabIndex = 41;
      this.eSpecialImage8.TabStop = false;
      // 
      // eSpecial8
      // 
      this.eSpecial8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial8.ItemHeight = 13;
      this.eSpecial8.Location = new System.Drawing.Point(224, 96);
      this.eSpecial8.Name = "eSpecial8";
      this.eSpecial8.Size = new System.Drawing.Size(144, 21);
      this.eSpecial8.TabIndex = 40;
      this.eSpecial8.SelectedIndexChanged += new System.EventHandler(this.eSpecial8_SelectedIndexChanged);
      // 
      // eSpecialImage2
      // 
      this.eSpecialImage2.Location = new System.Drawing.Point(8, 96);
      this.eSpecialImage2.Name = "eSpecialImage2";
      this.eSpecialImage2.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage2.TabIndex = 39;
      this.eSpecialImage2.TabStop = false;
      // 
      // eSpecial2
      // 
      this.eSpecial2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial2.ItemHeight = 13;
      this.eSpecial2.Location = new System.Drawing.Point(40, 96);
      this.eSpecial2.Name = "eSpecial2";
      this.eSpecial2.Size = new System.Drawing.Size(144, 21);
      this.eSpecial2.TabIndex = 38;
      this.eSpecial2.SelectedIndexChanged += new System.EventHandler(this.eSpecial2_SelectedIndexChanged);
      // 
      // eSpecialImage7
      // 
      this.eSpecialImage7.Location = new System.Drawing.Point(200, 72);
      this.eSpecialImage7.Name = "eSpecialImage7";
      this.eSpecialImage7.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage7.TabIndex = 37;
      this.eSpecialImage7.TabStop = false;
      // 
      // eSpecial7
      // 
      this.eSpecial7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial7.ItemHeight = 13;
      this.eSpecial7.Location = new System.Drawing.Point(224, 72);
      this.eSpecial7.Name = "eSpecial7";
      this.eSpecial7.Size = new System.Drawing.Size(144, 21);
      this.eSpecial7.TabIndex = 36;
      this.eSpecial7.SelectedIndexChanged += new System.EventHandler(this.eSpecial7_SelectedIndexChanged);
      // 
      // eSpecialImage1
      // 
      this.eSpecialImage1.Location = new System.Drawing.Point(8, 72);
      this.eSpecialImage1.Name = "eSpecialImage1";
      this.eSpecialImage1.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage1.TabIndex = 35;
      this.eSpecialImage1.TabStop = false;
      // 
      // eSpecial1
      // 
      this.eSpecial1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial1.ItemHeight = 13;
      this.eSpecial1.Location = new System.Drawing.Point(40, 72);
      this.eSpecial1.Name = "eSpecial1";
      this.eSpecial1.Size = new System.Drawing.Size(144, 21);
      this.eSpecial1.TabIndex = 34;
      this.eSpecial1.SelectedIndexChanged += new System.EventHandler(this.eSpecial1_SelectedIndexChanged);
      // 
      // eSpecialImage6
      // 
      this.eSpecialImage6.Location = new System.Drawing.Point(200, 48);
      this.eSpecialImage6.Name = "eSpecialImage6";
      this.eSpecialImage6.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage6.TabIndex = 33;
      this.eSpecialImage6.TabStop = false;
      // 
      // eSpecial6
      // 
      this.eSpecial6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial6.ItemHeight = 13;
      this.eSpecial6.Location = new System.Drawing.Point(224, 48);
      this.eSpecial6.Name = "eSpecial6";
      this.eSpecial6.Size = new System.Drawing.Size(144, 21);
      this.eSpecial6.TabIndex = 32;
      this.eSpecial6.SelectedIndexChanged += new System.EventHandler(this.eSpecial6_SelectedIndexChanged);
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(40, 24);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(56, 16);
      this.label5.TabIndex = 21;
      this.label5.Text = "Slots:";
      // 
      // eSpecialImage0
      // 
      this.eSpecialImage0.Location = new System.Drawing.Point(8, 48);
      this.eSpecialImage0.Name = "eSpecialImage0";
      this.eSpecialImage0.Size = new System.Drawing.Size(20, 21);
      this.eSpecialImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.eSpecialImage0.TabIndex = 10;
      this.eSpecialImage0.TabStop = false;
      // 
      // eSpecial0
      // 
      this.eSpecial0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.eSpecial0.ItemHeight = 13;
      this.eSpecial0.Location = new System.Drawing.Point(40, 48);
      this.eSpecial0.Name = "eSpecial0";
      this.eSpecial0.Size = new System.Drawing.Size(144, 21);
      this.eSpecial0.TabIndex = 2;
      this.eSpecial0.SelectedIndexChanged += new System.EventHandler(this.eSpecial0_SelectedIndexChanged);
      // 
      // tabPage6
      // 
      this.tabPage6.Controls.Add(this.groupBox7);
      this.tabPage6.Controls.Add(this.groupBox6);
      this.tabPage6.Location = new System.Drawing.Point(4, 22);
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.Size = new System.Drawing.Size(392, 262);
      this.tabPage6.TabIndex = 5;
      this.tabPage6.Text = "Security";
      // 
      // groupBox7
      // 
      this.groupBox7.Controls.Add(this.button2);
      this.groupBox7.Controls.Add(this.label15);
      this.groupBox7.Controls.Add(this.eArpidUpload);
      this.groupBox7.Location = new System.Drawing.Point(8, 112);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(376, 96);
      this.groupBox7.TabIndex = 1;
      this.groupBox7.TabStop = false;
      this.groupBox7.Text = "Private download";
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(312, 64);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(56, 20);
      this.button2.TabIndex = 22;
      this.button2.Text = "Validate";
      // 
      // label15
      // 
      this.label15.Location = new System.Drawing.Point(8, 24);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(248, 16);
      this.label15.TabIndex = 21;
      this.label15.Text = "Encryption key:";
      // 
      // eArpidUpload
      // 
      this.eArpidUpload.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.eArpidUpload.Location = new System.Drawing.Point(8, 40);
      this.eArpidUpload.Name = "eArpidUpload";
      this.eArpidUpload.Size = new System.Drawing.Size(360, 20);
      this.eArpidUpload.TabIndex = 20;
      this.eArpidUpload.Text = "";
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.button1);
      this.groupBox6.Controls.Add(this.label13);
      this.groupBox6.Controls.Add(this.eArpidDownload);
      this.groupBox6.Location = new System.Drawing.Point(8, 8);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(376, 96);
      this.groupBox6.TabIndex = 0;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "Private upload";
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(312, 64);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(56, 20);
      this.button1.TabIndex = 19;
      this.button1.Text = "Validate";
      // 
      // label13
      // 
      this.label13.Location = new System.Drawing.Point(8, 24);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(248, 16);
      this.label13.TabIndex = 18;
      this.label13.Text = "Authentifcation key:";
      // 
      // eArpidDownload
      // 
      this.eArpidDownload.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.eArpidDownload.Location = new System.Drawing.Point(8, 40);
      this.eArpidDownload.Name = "eArpidDownload";
      this.eArpidDownload.Size = new System.Drawing.Size(360, 20);
      this.eArpidDownload.TabIndex = 17;
      this.eArpidDownload.Text = "";
      // 
      // fConfigAccount
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(418, 336);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.bUpdate);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimizeBox = false;
      this.Name = "fConfigAccount";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "fConfigAccount";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.fConfigAccount_Closing);
      this.Load += new System.EventHandler(this.fConfigAccount_Load);
      this.groupBox1.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.groupBox5.ResumeLayout(false);
      this.tabPage5.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.tabPage6.ResumeLayout(false);
      this.groupBox7.ResumeLayout(false);
      this.groupBox6.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Copies every control back into Account and then closes, which triggers the checks in
    /// fConfigAccount_Closing. Each drop-down item is a cNamedObject whose Object is cast to the
    /// field's type, so every list read here needs a selection; a null SelectedItem would throw
    /// before Close is reached.
    /// </summary>
    private void bUpdate_Click(object sender, System.EventArgs e)
    {
      Account.Name         = eName.Text;
      Account.ShipName     = eShipName.Text;
      Account.Race         = (cRace)((cNamedObject)eRace.SelectedItem).Object;
      Account.Universe     = (cUniverse)((cNamedObject)eUniverse.SelectedItem).Object;
      Account.Faction      = (cFaction)((cNamedObject)eFaction.SelectedItem).Object;
      Account.Ship         = (cShip)((cNamedObject)eShip.SelectedItem).Object;
      Account.Armor        = (cArmor)((cNamedObject)eArmor.SelectedItem).Object;
      Account.Drive        = (cDrive)((cNamedObject)eDrive.SelectedItem).Object;
      Account.Shield       = (cShield)((cNamedObject)eShield.SelectedItem).Object;
      Account.Default      = eDefault.Checked;

      // Ship is assigned above this line because the slot array lengths come from the newly chosen
      // ship. With PodsLaser 3 the array has three entries, read from eLaser0 to eLaser2, and
      // eLaser3 and eLaser4 are ignored.
      Account.Lasers       = new cLaser[Account.Ship.PodsLaser];
        ComboBox Box;
        // GetLaserBox sends any index past 3 to eLaser4, so a ship with more than five laser pods
        // would fill every extra entry from that same box.
        for (int i=0; i<Account.Lasers.Length; i++)
        {
          Box = GetLaserBox(i);
          Account.Lasers[i] = (cLaser)((cNamedObject)Box.SelectedItem).Object;
        }

      // Missiles follow the same pattern: PodsMissile sets the length, and every index from 15
      // upward reads eMissile15.
      Account.Missiles     = new cMissile[Account.Ship.PodsMissile];
        for (int i=0; i<Account.Missiles.Length; i++)
        {
          Box = GetMissileBox(i);
          Account.Missiles[i] = (cMissile)((cNamedObject)Box.SelectedItem).Object;
        }

      // Specials do not depend on the ship; all 12 boxes are always read.
      Account.Specials     = new cSpecial[12];
        for (int i=0; i<12; i++)
        {
          Box = GetSpecialBox(i);
          Account.Specials[i] = (cSpecial)((cNamedObject)Box.SelectedItem).Object;
        }
      // Both keys are rebuilt from the raw text of the text boxes, the reverse of the ToString
      // calls in fConfigAccount_Load.
      Account.ArpidDownload = new cArpid(eArpidDownload.Text);
      Account.ArpidUpload = new cArpid(eArpidUpload.Text);
      // Close raises Closing, which may cancel. Account has already been overwritten by then, so a
      // cancelled close leaves these values in Account while the dialog stays open.
      Close();
    }

    /// <summary>
    /// Armor, drive, faction and the laser slots take their icon straight from the item's Image16
    /// property.
    /// </summary>
    private void eArmor_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eArmorImage.Image = ((cPardusItem)((cNamedObject)eArmor.SelectedItem).Object).Image16;
    }

    private void eDrive_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eDriveImage.Image = ((cPardusItem)((cNamedObject)eDrive.SelectedItem).Object).Image16;
    }

    private void eFaction_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eFactionImage.Image = ((cPardusItem)((cNamedObject)eFaction.SelectedItem).Object).Image16;
    }

    private void eLaser0_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eLaserImage0.Image = ((cPardusItem)((cNamedObject)eLaser0.SelectedItem).Object).Image16;
    }

    private void eLaser1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eLaserImage1.Image = ((cPardusItem)((cNamedObject)eLaser1.SelectedItem).Object).Image16;
    }

    private void eLaser2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eLaserImage2.Image = ((cPardusItem)((cNamedObject)eLaser2.SelectedItem).Object).Image16;
    }

    private void eLaser3_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eLaserImage3.Image = ((cPardusItem)((cNamedObject)eLaser3.SelectedItem).Object).Image16;
    }

    private void eLaser4_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eLaserImage4.Image = ((cPardusItem)((cNamedObject)eLaser4.SelectedItem).Object).Image16;
    }

    /// <summary>
    /// Missile icons are looked up twice in Manager.Images16. The item's Image value is the first
    /// key, and the value found there is used as the key again. Shields and specials use the same
    /// two-step lookup in Images16, and race, ship and universe use it in Images32.
    /// </summary>
    private void eMissile0_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage0.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile0.SelectedItem).Object).Image]];
    }

    private void eMissile1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage1.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile1.SelectedItem).Object).Image]];
    }

    private void eMissile2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage2.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile2.SelectedItem).Object).Image]];
    }

    private void eMissile3_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage3.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile3.SelectedItem).Object).Image]];
    }

    private void eMissile4_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage4.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile4.SelectedItem).Object).Image]];
    }

    private void eMissile5_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage5.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile5.SelectedItem).Object).Image]];
    }

    private void eMissile6_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage6.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile6.SelectedItem).Object).Image]];
    }

    private void eMissile7_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage7.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile7.SelectedItem).Object).Image]];
    }

    private void eMissile8_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage8.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile8.SelectedItem).Object).Image]];
    }

    private void eMissile9_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage9.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile9.SelectedItem).Object).Image]];
    }

    private void eMissile10_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage10.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile10.SelectedItem).Object).Image]];
    }

    private void eMissile11_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage11.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile11.SelectedItem).Object).Image]];
    }

    private void eMissile12_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage12.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile12.SelectedItem).Object).Image]];
    }

    private void eMissile13_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage13.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile13.SelectedItem).Object).Image]];
    }

    private void eMissile14_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage14.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile14.SelectedItem).Object).Image]];
    }

    private void eMissile15_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eMissileImage15.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eMissile15.SelectedItem).Object).Image]];
    }

    private void eRace_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Race, ship and universe use Images32, and their picture boxes are 32 by 32, while the slot
      // icons sit in 20 by 21 boxes.
      eRaceImage.Image = Manager.Images32[Manager.Images32[((cPardusItem)((cNamedObject)eRace.SelectedItem).Object).Image]];
    }

    private void eShield_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eShieldImage.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eShield.SelectedItem).Object).Image]];
    }

    /// <summary>
    /// Rebuilds all laser, missile and special lists whenever the ship changes. Each list is
    /// refilled from what Account has stored, not from the current selections, so switching ships
    /// resets any slot choices not yet written by Update. Slots beyond Account's stored arrays get
    /// the manager's Default item.
    /// </summary>
    private void eShip_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eShipImage.Image = Manager.Images32[Manager.Images32[((cPardusItem)((cNamedObject)eShip.SelectedItem).Object).Image]];
      // The ship and faction picked in the dialog; Account takes them only in bUpdate_Click.
      cShip lShip = (cShip)((cNamedObject)eShip.SelectedItem).Object;
      // Reads the faction list, so eFaction must already be filled when the ship selection
      // changes; fConfigAccount_Load fills factions before ships for this reason.
      cFaction lFaction = (cFaction)((cNamedObject)eFaction.SelectedItem).Object;

        for (int i=0; i<5; i++)
        {
          ComboBox Box = GetLaserBox(i);
          // Cleared first so each refill starts from an empty list.
          Box.Items.Clear();
          // A slot is enabled only if the ship has at least that many pods. With PodsLaser 3,
          // boxes 0 to 2 are enabled and boxes 3 and 4 are disabled, though all five are still
          // filled.
          Box.Enabled = lShip.PodsLaser >= (i + 1);
          // Account.Lasers must not be null here; the stored entry is shown when the account has
          // one for this slot.
          if (Account.Lasers.Length > i)
            Manager.Lasers.Display(Box, Account.Lasers[i], lFaction, true);
          else
            Manager.Lasers.Display(Box, Manager.Lasers.Default, lFaction, true);
        }

        for (int i=0; i<16; i++)
        {
          ComboBox Box = GetMissileBox(i);
          Box.Items.Clear();
          // There are up to 16 missile boxes; PodsMissile 6 enables boxes 0 to 5.
          Box.Enabled = lShip.PodsMissile >= (i + 1);
          if (Account.Missiles.Length > i)
            Manager.Missiles.Display(Box, Account.Missiles[i], lFaction, true);
          else
            Manager.Missiles.Display(Box, Manager.Missiles.Default, lFaction, true);
        }

        // Special boxes are never enabled or disabled here; all 12 are filled for any ship.
        for (int i=0; i<12; i++)
        {
          ComboBox Box = GetSpecialBox(i);
          Box.Items.Clear();
          if (Account.Specials.Length > i)
            Manager.Specials.Display(Box, Account.Specials[i], lFaction, true);
          else
            Manager.Specials.Display(Box, Manager.Specials.Default, lFaction, true);
        }
    }

    private void eSpecial0_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage0.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial0.SelectedItem).Object).Image]];
    }

    private void eSpecial1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage1.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial1.SelectedItem).Object).Image]];
    }

    private void eSpecial2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage2.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial2.SelectedItem).Object).Image]];
    }

    private void eSpecial3_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage3.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial3.SelectedItem).Object).Image]];
    }

    private void eSpecial4_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage4.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial4.SelectedItem).Object).Image]];
    }

    private void eSpecial5_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage5.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial5.SelectedItem).Object).Image]];
    }

    private void eSpecial6_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage6.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial6.SelectedItem).Object).Image]];
    }

    private void eSpecial7_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage7.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial7.SelectedItem).Object).Image]];
    }

    private void eSpecial8_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage8.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial8.SelectedItem).Object).Image]];
    }

    private void eSpecial9_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage9.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial9.SelectedItem).Object).Image]];
    }

    private void eSpecial10_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage10.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial10.SelectedItem).Object).Image]];
    }

    private void eSpecial11_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eSpecialImage11.Image = Manager.Images16[Manager.Images16[((cPardusItem)((cNamedObject)eSpecial11.SelectedItem).Object).Image]];
    }

    private void eUniverse_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      eUniverseImage.Image = Manager.Images32[Manager.Images32[((cPardusItem)((cNamedObject)eUniverse.SelectedItem).Object).Image]];
    }

    /// <summary>
    /// Validates Account, not the controls, so the result reflects the last Update or whatever the
    /// caller passed in. It also runs when the window is closed without Update. Checks run in the
    /// order faction, race, universe, and only the first failure is reported.
    /// </summary>
    private void fConfigAccount_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (Account.Faction.Default)
      {
        MessageBox.Show(this, "There's no valid faction selected.\r\n\r\nAccount can't be created. Please select a valid option.", Text);
        // Setting Cancel keeps the dialog open so the user can pick another option and press
        // Update again.
        e.Cancel = true;
      }
      else if (Account.Race.Default)
      {
        MessageBox.Show(this, "There's no valid race selected.\r\n\r\nAccount can't be created. Please select a valid option.", Text);
        e.Cancel = true;
      }
      else if (Account.Universe.Default)
      {
        MessageBox.Show(this, "There's no valid universe selected.\r\n\r\nAccount can't be created. Please select a valid option.", Text);
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Fills the controls from Account. The laser, missile and special lists are not filled here;
    /// they come from eShip_SelectedIndexChanged, which reads the selected faction, so eFaction is
    /// filled before eShip.
    /// </summary>
    private void fConfigAccount_Load(object sender, System.EventArgs e)
    {
      eName.Text      = Account.Name;
      eShipName.Text  = Account.ShipName;
      eDefault.Checked    = Account.Default;
      Manager.Races.Display(eRace, Account.Race, false);
      Manager.Universes.Display(eUniverse, Account.Universe, false);
      Manager.Factions.Display(eFaction, Account.Faction, false);
      Manager.Ships.Display(eShip,     Account.Ship, false);
      Manager.Shields.Display(eShield,   Account.Shield, false);
      Manager.Armors.Display(eArmor,    Account.Armor, false);
      Manager.Drives.Display(eDrive,    Account.Drive, false);
      Manager.Shields.Display(eShield,   Account.Shield, false);
      // The two keys are shown through cArpid.ToString, and bUpdate_Click builds new cArpid
      // objects from the edited text.
      eArpidDownload.Text = Account.ArpidDownload.ToString();
      eArpidUpload.Text = Account.ArpidUpload.ToString();
    }

    /// <summary>
    /// Maps a slot number to its box: 0 to 3 map directly, and any other value, including 5 or -1,
    /// falls to eLaser4.
    /// </summary>
    private ComboBox GetLaserBox(int Index)
    {
      switch (Index)
      {
        case 0 : return eLaser0;
        case 1 : return eLaser1;
        case 2 : return eLaser2;
        case 3 : return eLaser3;
        default : return eLaser4;
      }
    }
    /// <summary>
    /// Uses the same mapping for the 16 missile boxes; every index outside 0 to 14 returns
    /// eMissile15.
    /// </summary>
    private ComboBox GetMissileBox(int Index)
    {
      switch (Index)
      {
        case 0 : return eMissile0;
        case 1 : return eMissile1;
        case 2 : return eMissile2;
        case 3 : return eMissile3;
        case 4 : return eMissile4;
        case 5 : return eMissile5;
        case 6 : return eMissile6;
        case 7 : return eMissile7;
        case 8 : return eMissile8;
        case 9 : return eMissile9;
        case 10 : return eMissile10;
        case 11 : return eMissile11;
        case 12 : return eMissile12;
        case 13 : return eMissile13;
        case 14 : return eMissile14;
        default : return eMissile15;
      }
    }
    /// <summary>
    /// Uses the same mapping for the 12 special boxes; every index outside 0 to 10 returns
    /// eSpecial11.
    /// </summary>
    private ComboBox GetSpecialBox(int Index)
    {
      switch (Index)
      {
        case 0 : return eSpecial0;
        case 1 : return eSpecial1;
        case 2 : return eSpecial2;
        case 3 : return eSpecial3;
        case 4 : return eSpecial4;
        case 5 : return eSpecial5;
        case 6 : return eSpecial6;
        case 7 : return eSpecial7;
        case 8 : return eSpecial8;
        case 9 : return eSpecial9;
        case 10 : return eSpecial10;
        default : return eSpecial11;
      }
    }
	}
}
