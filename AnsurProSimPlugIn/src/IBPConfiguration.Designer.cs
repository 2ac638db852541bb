namespace AnsurProSimPlugIn
{
    partial class IBPConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IBPConfiguration));
            this.grpTGSettings = new System.Windows.Forms.GroupBox();
            this.lblTestGuide = new System.Windows.Forms.Label();
            this.axtgSettings = new AxansurView.AxXTestGuideSettings();
            this.HelpText = new AxansurView.AxXHelpText();
            this.grpCCTest = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboPressureCH2 = new System.Windows.Forms.ComboBox();
            this.lblmmHg = new System.Windows.Forms.Label();
            this.lblCh2Pressure = new System.Windows.Forms.Label();
            this.txtPressureCH2 = new System.Windows.Forms.TextBox();
            this.txtChamberCH2 = new System.Windows.Forms.TextBox();
            this.lblCh2Chamber = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCh1PressUnit = new System.Windows.Forms.Label();
            this.lblCh1Pressure = new System.Windows.Forms.Label();
            this.txtPressureCH1 = new System.Windows.Forms.TextBox();
            this.txtChamberCH1 = new System.Windows.Forms.TextBox();
            this.lblCh1Chamber = new System.Windows.Forms.Label();
            this.rdoPullBack = new System.Windows.Forms.RadioButton();
            this.rdoInsert = new System.Windows.Forms.RadioButton();
            this.lblValve = new System.Windows.Forms.Label();
            this.cboValve = new System.Windows.Forms.ComboBox();
            this.cboIBPChannels = new System.Windows.Forms.ComboBox();
            this.cboPresMeasUnit = new System.Windows.Forms.ComboBox();
            this.lblChannels = new System.Windows.Forms.Label();
            this.lblPresMeasUnit = new System.Windows.Forms.Label();
            this.chkIndefinite = new System.Windows.Forms.CheckBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblS1 = new System.Windows.Forms.Label();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.tkbDuration = new System.Windows.Forms.TrackBar();
            this.lblProSimModel = new System.Windows.Forms.Label();
            this.txtProSimModel = new System.Windows.Forms.TextBox();
            this.pnlSwanGanz = new System.Windows.Forms.Panel();
            this.grpSG = new System.Windows.Forms.GroupBox();
            this.txtSZPressure = new System.Windows.Forms.TextBox();
            this.cboSGChamber = new System.Windows.Forms.ComboBox();
            this.lblSZPressureUnit = new System.Windows.Forms.Label();
            this.txtSZChamber = new System.Windows.Forms.TextBox();
            this.lblSZPressure = new System.Windows.Forms.Label();
            this.lblSZChamber = new System.Windows.Forms.Label();
            this.lblSwanGanz = new System.Windows.Forms.Label();
            this.cboSwanGanz = new System.Windows.Forms.ComboBox();
            this.lblSGChannel = new System.Windows.Forms.Label();
            this.cboSGChannel = new System.Windows.Forms.ComboBox();
            this.grpChannel1 = new System.Windows.Forms.GroupBox();
            this.cboArtifact = new System.Windows.Forms.ComboBox();
            this.txtDiastole = new System.Windows.Forms.TextBox();
            this.lblS3 = new System.Windows.Forms.Label();
            this.lblDiastolic = new System.Windows.Forms.Label();
            this.lblS2 = new System.Windows.Forms.Label();
            this.lblSystolic = new System.Windows.Forms.Label();
            this.txtSystole = new System.Windows.Forms.TextBox();
            this.pnlDia1Tkb = new System.Windows.Forms.Panel();
            this.tkbDiastole = new System.Windows.Forms.TrackBar();
            this.lblUnitPercentage = new System.Windows.Forms.Label();
            this.lblArtifact = new System.Windows.Forms.Label();
            this.tkbSystole = new System.Windows.Forms.TrackBar();
            this.cboChamber = new System.Windows.Forms.ComboBox();
            this.lblChamber = new System.Windows.Forms.Label();
            this.grpIBP = new System.Windows.Forms.GroupBox();
            this.grpChannel2 = new System.Windows.Forms.GroupBox();
            this.cboArtifact2 = new System.Windows.Forms.ComboBox();
            this.txtSyst2 = new System.Windows.Forms.TextBox();
            this.txtDia2 = new System.Windows.Forms.TextBox();
            this.lblDiaUnit2 = new System.Windows.Forms.Label();
            this.lblDiastolic2 = new System.Windows.Forms.Label();
            this.lblSysUnit2 = new System.Windows.Forms.Label();
            this.lblSystolic2 = new System.Windows.Forms.Label();
            this.pnlDia2 = new System.Windows.Forms.Panel();
            this.tkbDia2 = new System.Windows.Forms.TrackBar();
            this.lblUnitPercentage2 = new System.Windows.Forms.Label();
            this.lblArtifact2 = new System.Windows.Forms.Label();
            this.tkbSys2 = new System.Windows.Forms.TrackBar();
            this.cboChamber2 = new System.Windows.Forms.ComboBox();
            this.lblChamber2 = new System.Windows.Forms.Label();
            this.grpPresChannel2 = new System.Windows.Forms.GroupBox();
            this.txtPressure2 = new System.Windows.Forms.TextBox();
            this.tkbPressure2 = new System.Windows.Forms.TrackBar();
            this.lblUnitPressure2 = new System.Windows.Forms.Label();
            this.lblPressure2 = new System.Windows.Forms.Label();
            this.grpPressChannel1 = new System.Windows.Forms.GroupBox();
            this.txtPressure = new System.Windows.Forms.TextBox();
            this.tkbPressure = new System.Windows.Forms.TrackBar();
            this.lblS4 = new System.Windows.Forms.Label();
            this.lblPressure = new System.Windows.Forms.Label();
            this.ttTextTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpTGSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axtgSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpText)).BeginInit();
            this.grpCCTest.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDuration)).BeginInit();
            this.pnlSwanGanz.SuspendLayout();
            this.grpSG.SuspendLayout();
            this.grpChannel1.SuspendLayout();
            this.pnlDia1Tkb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDiastole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSystole)).BeginInit();
            this.grpIBP.SuspendLayout();
            this.grpChannel2.SuspendLayout();
            this.pnlDia2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDia2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSys2)).BeginInit();
            this.grpPresChannel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbPressure2)).BeginInit();
            this.grpPressChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbPressure)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTGSettings
            // 
            this.grpTGSettings.Controls.Add(this.axtgSettings);
            this.grpTGSettings.Controls.Add(this.lblTestGuide);
            this.grpTGSettings.Location = new System.Drawing.Point(584, 3);
            this.grpTGSettings.Name = "grpTGSettings";
            this.grpTGSettings.Size = new System.Drawing.Size(182, 301);
            this.grpTGSettings.TabIndex = 11;
            this.grpTGSettings.TabStop = false;
            // 
            // lblTestGuide
            // 
            this.lblTestGuide.AutoSize = true;
            this.lblTestGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestGuide.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTestGuide.Location = new System.Drawing.Point(6, 11);
            this.lblTestGuide.Name = "lblTestGuide";
            this.lblTestGuide.Size = new System.Drawing.Size(180, 15);
            this.lblTestGuide.TabIndex = 9;
            this.lblTestGuide.Text = "20384::Test Guide Settings";
            // 
            // axtgSettings
            // 
            this.axtgSettings.Enabled = true;
            this.axtgSettings.Location = new System.Drawing.Point(9, 30);
            this.axtgSettings.Name = "axtgSettings";
            this.axtgSettings.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axtgSettings.OcxState")));
            this.axtgSettings.Size = new System.Drawing.Size(160, 261);
            this.axtgSettings.TabIndex = 8;
            // 
            // HelpText
            // 
            this.HelpText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HelpText.Enabled = true;
            this.HelpText.Location = new System.Drawing.Point(0, 764);
            this.HelpText.Name = "HelpText";
            this.HelpText.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("HelpText.OcxState")));
            this.HelpText.Size = new System.Drawing.Size(797, 36);
            this.HelpText.TabIndex = 13;
            // 
            // grpCCTest
            // 
            this.grpCCTest.Controls.Add(this.groupBox2);
            this.grpCCTest.Controls.Add(this.groupBox1);
            this.grpCCTest.Controls.Add(this.rdoPullBack);
            this.grpCCTest.Controls.Add(this.rdoInsert);
            this.grpCCTest.Controls.Add(this.lblValve);
            this.grpCCTest.Controls.Add(this.cboValve);
            this.grpCCTest.Location = new System.Drawing.Point(9, 426);
            this.grpCCTest.Name = "grpCCTest";
            this.grpCCTest.Size = new System.Drawing.Size(495, 163);
            this.grpCCTest.TabIndex = 70;
            this.grpCCTest.TabStop = false;
            this.grpCCTest.Text = "20371::Valve";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboPressureCH2);
            this.groupBox2.Controls.Add(this.lblmmHg);
            this.groupBox2.Controls.Add(this.lblCh2Pressure);
            this.groupBox2.Controls.Add(this.txtPressureCH2);
            this.groupBox2.Controls.Add(this.txtChamberCH2);
            this.groupBox2.Controls.Add(this.lblCh2Chamber);
            this.groupBox2.Location = new System.Drawing.Point(252, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 85);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "20386::Channel 2";
            // 
            // cboPressureCH2
            // 
            this.cboPressureCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPressureCH2.FormattingEnabled = true;
            this.cboPressureCH2.Location = new System.Drawing.Point(85, 53);
            this.cboPressureCH2.Name = "cboPressureCH2";
            this.cboPressureCH2.Size = new System.Drawing.Size(100, 21);
            this.cboPressureCH2.TabIndex = 6;
            this.cboPressureCH2.SelectedIndexChanged += new System.EventHandler(this.cboPressureCH2_SelectedIndexChanged);
            // 
            // lblmmHg
            // 
            this.lblmmHg.AutoSize = true;
            this.lblmmHg.Location = new System.Drawing.Point(185, 56);
            this.lblmmHg.Name = "lblmmHg";
            this.lblmmHg.Size = new System.Drawing.Size(73, 13);
            this.lblmmHg.TabIndex = 5;
            this.lblmmHg.Text = "20303::mmHg";
            // 
            // lblCh2Pressure
            // 
            this.lblCh2Pressure.AutoSize = true;
            this.lblCh2Pressure.Location = new System.Drawing.Point(6, 56);
            this.lblCh2Pressure.Name = "lblCh2Pressure";
            this.lblCh2Pressure.Size = new System.Drawing.Size(84, 13);
            this.lblCh2Pressure.TabIndex = 3;
            this.lblCh2Pressure.Text = "20606::Pressure";
            // 
            // txtPressureCH2
            // 
            this.txtPressureCH2.BackColor = System.Drawing.Color.White;
            this.txtPressureCH2.Enabled = false;
            this.txtPressureCH2.Location = new System.Drawing.Point(85, 54);
            this.txtPressureCH2.Name = "txtPressureCH2";
            this.txtPressureCH2.ReadOnly = true;
            this.txtPressureCH2.Size = new System.Drawing.Size(100, 20);
            this.txtPressureCH2.TabIndex = 2;
            // 
            // txtChamberCH2
            // 
            this.txtChamberCH2.BackColor = System.Drawing.Color.White;
            this.txtChamberCH2.Enabled = false;
            this.txtChamberCH2.Location = new System.Drawing.Point(85, 22);
            this.txtChamberCH2.Name = "txtChamberCH2";
            this.txtChamberCH2.ReadOnly = true;
            this.txtChamberCH2.Size = new System.Drawing.Size(100, 20);
            this.txtChamberCH2.TabIndex = 1;
            // 
            // lblCh2Chamber
            // 
            this.lblCh2Chamber.AutoSize = true;
            this.lblCh2Chamber.Location = new System.Drawing.Point(6, 25);
            this.lblCh2Chamber.Name = "lblCh2Chamber";
            this.lblCh2Chamber.Size = new System.Drawing.Size(85, 13);
            this.lblCh2Chamber.TabIndex = 0;
            this.lblCh2Chamber.Text = "20920::Chamber";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCh1PressUnit);
            this.groupBox1.Controls.Add(this.lblCh1Pressure);
            this.groupBox1.Controls.Add(this.txtPressureCH1);
            this.groupBox1.Controls.Add(this.txtChamberCH1);
            this.groupBox1.Controls.Add(this.lblCh1Chamber);
            this.groupBox1.Location = new System.Drawing.Point(9, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(237, 85);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "20385::Channel 1";
            // 
            // lblCh1PressUnit
            // 
            this.lblCh1PressUnit.AutoSize = true;
            this.lblCh1PressUnit.Location = new System.Drawing.Point(185, 56);
            this.lblCh1PressUnit.Name = "lblCh1PressUnit";
            this.lblCh1PressUnit.Size = new System.Drawing.Size(73, 13);
            this.lblCh1PressUnit.TabIndex = 4;
            this.lblCh1PressUnit.Text = "20303::mmHg";
            // 
            // lblCh1Pressure
            // 
            this.lblCh1Pressure.AutoSize = true;
            this.lblCh1Pressure.Location = new System.Drawing.Point(6, 57);
            this.lblCh1Pressure.Name = "lblCh1Pressure";
            this.lblCh1Pressure.Size = new System.Drawing.Size(84, 13);
            this.lblCh1Pressure.TabIndex = 3;
            this.lblCh1Pressure.Text = "20606::Pressure";
            // 
            // txtPressureCH1
            // 
            this.txtPressureCH1.BackColor = System.Drawing.Color.White;
            this.txtPressureCH1.Enabled = false;
            this.txtPressureCH1.Location = new System.Drawing.Point(85, 54);
            this.txtPressureCH1.Name = "txtPressureCH1";
            this.txtPressureCH1.ReadOnly = true;
            this.txtPressureCH1.Size = new System.Drawing.Size(100, 20);
            this.txtPressureCH1.TabIndex = 2;
            // 
            // txtChamberCH1
            // 
            this.txtChamberCH1.BackColor = System.Drawing.Color.White;
            this.txtChamberCH1.Enabled = false;
            this.txtChamberCH1.Location = new System.Drawing.Point(85, 22);
            this.txtChamberCH1.Name = "txtChamberCH1";
            this.txtChamberCH1.ReadOnly = true;
            this.txtChamberCH1.Size = new System.Drawing.Size(100, 20);
            this.txtChamberCH1.TabIndex = 1;
            // 
            // lblCh1Chamber
            // 
            this.lblCh1Chamber.AutoSize = true;
            this.lblCh1Chamber.Location = new System.Drawing.Point(6, 25);
            this.lblCh1Chamber.Name = "lblCh1Chamber";
            this.lblCh1Chamber.Size = new System.Drawing.Size(85, 13);
            this.lblCh1Chamber.TabIndex = 0;
            this.lblCh1Chamber.Text = "20920::Chamber";
            // 
            // rdoPullBack
            // 
            this.rdoPullBack.AutoSize = true;
            this.rdoPullBack.Location = new System.Drawing.Point(262, 32);
            this.rdoPullBack.Name = "rdoPullBack";
            this.rdoPullBack.Size = new System.Drawing.Size(102, 17);
            this.rdoPullBack.TabIndex = 3;
            this.rdoPullBack.TabStop = true;
            this.rdoPullBack.Text = "20373::Pullback";
            this.rdoPullBack.UseVisualStyleBackColor = true;
            this.rdoPullBack.CheckedChanged += new System.EventHandler(this.rdoPullBack_CheckedChanged);
            // 
            // rdoInsert
            // 
            this.rdoInsert.AutoSize = true;
            this.rdoInsert.Location = new System.Drawing.Point(166, 32);
            this.rdoInsert.Name = "rdoInsert";
            this.rdoInsert.Size = new System.Drawing.Size(87, 17);
            this.rdoInsert.TabIndex = 2;
            this.rdoInsert.TabStop = true;
            this.rdoInsert.Text = "20372::Insert";
            this.rdoInsert.UseVisualStyleBackColor = true;
            this.rdoInsert.CheckedChanged += new System.EventHandler(this.rdoInsert_CheckedChanged);
            // 
            // lblValve
            // 
            this.lblValve.AutoSize = true;
            this.lblValve.Location = new System.Drawing.Point(10, 18);
            this.lblValve.Name = "lblValve";
            this.lblValve.Size = new System.Drawing.Size(70, 13);
            this.lblValve.TabIndex = 1;
            this.lblValve.Text = "20371::Valve";
            // 
            // cboValve
            // 
            this.cboValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValve.FormattingEnabled = true;
            this.cboValve.Location = new System.Drawing.Point(13, 37);
            this.cboValve.Name = "cboValve";
            this.cboValve.Size = new System.Drawing.Size(121, 21);
            this.cboValve.TabIndex = 0;
            this.cboValve.SelectedIndexChanged += new System.EventHandler(this.cboValve_SelectedIndexChanged);
            // 
            // cboIBPChannels
            // 
            this.cboIBPChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIBPChannels.FormattingEnabled = true;
            this.cboIBPChannels.Location = new System.Drawing.Point(18, 107);
            this.cboIBPChannels.Name = "cboIBPChannels";
            this.cboIBPChannels.Size = new System.Drawing.Size(143, 21);
            this.cboIBPChannels.TabIndex = 37;
            this.cboIBPChannels.SelectedIndexChanged += new System.EventHandler(this.cboIBPChannels_SelectedIndexChanged);
            // 
            // cboPresMeasUnit
            // 
            this.cboPresMeasUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPresMeasUnit.FormattingEnabled = true;
            this.cboPresMeasUnit.Location = new System.Drawing.Point(18, 27);
            this.cboPresMeasUnit.Name = "cboPresMeasUnit";
            this.cboPresMeasUnit.Size = new System.Drawing.Size(143, 21);
            this.cboPresMeasUnit.TabIndex = 38;
            this.cboPresMeasUnit.SelectedIndexChanged += new System.EventHandler(this.cboPresMeasUnit_SelectedIndexChanged);
            // 
            // lblChannels
            // 
            this.lblChannels.AutoSize = true;
            this.lblChannels.Location = new System.Drawing.Point(18, 90);
            this.lblChannels.Name = "lblChannels";
            this.lblChannels.Size = new System.Drawing.Size(107, 13);
            this.lblChannels.TabIndex = 41;
            this.lblChannels.Text = "20387::IBP Channels";
            // 
            // lblPresMeasUnit
            // 
            this.lblPresMeasUnit.AutoSize = true;
            this.lblPresMeasUnit.Location = new System.Drawing.Point(18, 10);
            this.lblPresMeasUnit.Name = "lblPresMeasUnit";
            this.lblPresMeasUnit.Size = new System.Drawing.Size(150, 13);
            this.lblPresMeasUnit.TabIndex = 45;
            this.lblPresMeasUnit.Text = "20388::Pressure Measure Unit";
            // 
            // chkIndefinite
            // 
            this.chkIndefinite.AutoSize = true;
            this.chkIndefinite.Location = new System.Drawing.Point(288, 11);
            this.chkIndefinite.Name = "chkIndefinite";
            this.chkIndefinite.Size = new System.Drawing.Size(105, 17);
            this.chkIndefinite.TabIndex = 53;
            this.chkIndefinite.Text = "20909::Indefinite";
            this.chkIndefinite.UseVisualStyleBackColor = true;
            this.chkIndefinite.CheckedChanged += new System.EventHandler(this.chkIndefinite_CheckedChanged);
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(207, 11);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(83, 13);
            this.lblDuration.TabIndex = 54;
            this.lblDuration.Text = "20380::Duration";
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.Location = new System.Drawing.Point(405, 11);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(48, 13);
            this.lblS1.TabIndex = 55;
            this.lblS1.Text = "20665::s";
            // 
            // txtDuration
            // 
            this.txtDuration.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDuration.Location = new System.Drawing.Point(370, 8);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new System.Drawing.Size(34, 20);
            this.txtDuration.TabIndex = 56;
            this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtDuration, "Use slider to change the Duration");
            this.txtDuration.TextChanged += new System.EventHandler(this.txtDuration_TextChanged);
            this.txtDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDuration_KeyPress);
            // 
            // tkbDuration
            // 
            this.tkbDuration.Location = new System.Drawing.Point(207, 27);
            this.tkbDuration.Maximum = 300;
            this.tkbDuration.Minimum = 1;
            this.tkbDuration.Name = "tkbDuration";
            this.tkbDuration.Size = new System.Drawing.Size(243, 45);
            this.tkbDuration.TabIndex = 59;
            this.tkbDuration.TickFrequency = 10;
            this.tkbDuration.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbDuration.Value = 1;
            this.tkbDuration.ValueChanged += new System.EventHandler(this.tkbDuration_ValueChanged);
            this.tkbDuration.Scroll += new System.EventHandler(this.tkbDuration_Scroll);
            // 
            // lblProSimModel
            // 
            this.lblProSimModel.AutoSize = true;
            this.lblProSimModel.Location = new System.Drawing.Point(18, 10);
            this.lblProSimModel.Name = "lblProSimModel";
            this.lblProSimModel.Size = new System.Drawing.Size(108, 13);
            this.lblProSimModel.TabIndex = 67;
            this.lblProSimModel.Text = "20377::ProSim Model";
            // 
            // txtProSimModel
            // 
            this.txtProSimModel.BackColor = System.Drawing.Color.White;
            this.txtProSimModel.Enabled = false;
            this.txtProSimModel.Location = new System.Drawing.Point(18, 27);
            this.txtProSimModel.Name = "txtProSimModel";
            this.txtProSimModel.ReadOnly = true;
            this.txtProSimModel.Size = new System.Drawing.Size(143, 20);
            this.txtProSimModel.TabIndex = 71;
            // 
            // pnlSwanGanz
            // 
            this.pnlSwanGanz.Controls.Add(this.grpSG);
            this.pnlSwanGanz.Controls.Add(this.lblSwanGanz);
            this.pnlSwanGanz.Controls.Add(this.cboSwanGanz);
            this.pnlSwanGanz.Controls.Add(this.lblSGChannel);
            this.pnlSwanGanz.Controls.Add(this.cboSGChannel);
            this.pnlSwanGanz.Location = new System.Drawing.Point(6, 595);
            this.pnlSwanGanz.Name = "pnlSwanGanz";
            this.pnlSwanGanz.Size = new System.Drawing.Size(365, 136);
            this.pnlSwanGanz.TabIndex = 72;
            this.pnlSwanGanz.Visible = false;
            // 
            // grpSG
            // 
            this.grpSG.Controls.Add(this.txtSZPressure);
            this.grpSG.Controls.Add(this.cboSGChamber);
            this.grpSG.Controls.Add(this.lblSZPressureUnit);
            this.grpSG.Controls.Add(this.txtSZChamber);
            this.grpSG.Controls.Add(this.lblSZPressure);
            this.grpSG.Controls.Add(this.lblSZChamber);
            this.grpSG.Location = new System.Drawing.Point(3, 55);
            this.grpSG.Name = "grpSG";
            this.grpSG.Size = new System.Drawing.Size(356, 76);
            this.grpSG.TabIndex = 46;
            this.grpSG.TabStop = false;
            this.grpSG.Text = "20944::Swan-Ganz - ";
            // 
            // txtSZPressure
            // 
            this.txtSZPressure.BackColor = System.Drawing.Color.White;
            this.txtSZPressure.Enabled = false;
            this.txtSZPressure.Location = new System.Drawing.Point(197, 43);
            this.txtSZPressure.Name = "txtSZPressure";
            this.txtSZPressure.ReadOnly = true;
            this.txtSZPressure.Size = new System.Drawing.Size(55, 20);
            this.txtSZPressure.TabIndex = 73;
            // 
            // cboSGChamber
            // 
            this.cboSGChamber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSGChamber.FormattingEnabled = true;
            this.cboSGChamber.Location = new System.Drawing.Point(9, 43);
            this.cboSGChamber.Name = "cboSGChamber";
            this.cboSGChamber.Size = new System.Drawing.Size(134, 21);
            this.cboSGChamber.TabIndex = 47;
            this.cboSGChamber.SelectedIndexChanged += new System.EventHandler(this.cboSGChamber_SelectedIndexChanged);
            // 
            // lblSZPressureUnit
            // 
            this.lblSZPressureUnit.AutoSize = true;
            this.lblSZPressureUnit.Location = new System.Drawing.Point(251, 46);
            this.lblSZPressureUnit.Name = "lblSZPressureUnit";
            this.lblSZPressureUnit.Size = new System.Drawing.Size(73, 13);
            this.lblSZPressureUnit.TabIndex = 74;
            this.lblSZPressureUnit.Text = "20303::mmHg";
            // 
            // txtSZChamber
            // 
            this.txtSZChamber.BackColor = System.Drawing.Color.White;
            this.txtSZChamber.Enabled = false;
            this.txtSZChamber.Location = new System.Drawing.Point(9, 44);
            this.txtSZChamber.Name = "txtSZChamber";
            this.txtSZChamber.ReadOnly = true;
            this.txtSZChamber.Size = new System.Drawing.Size(134, 20);
            this.txtSZChamber.TabIndex = 72;
            // 
            // lblSZPressure
            // 
            this.lblSZPressure.AutoSize = true;
            this.lblSZPressure.Location = new System.Drawing.Point(194, 24);
            this.lblSZPressure.Name = "lblSZPressure";
            this.lblSZPressure.Size = new System.Drawing.Size(84, 13);
            this.lblSZPressure.TabIndex = 47;
            this.lblSZPressure.Text = "20606::Pressure";
            // 
            // lblSZChamber
            // 
            this.lblSZChamber.AutoSize = true;
            this.lblSZChamber.Location = new System.Drawing.Point(6, 24);
            this.lblSZChamber.Name = "lblSZChamber";
            this.lblSZChamber.Size = new System.Drawing.Size(85, 13);
            this.lblSZChamber.TabIndex = 46;
            this.lblSZChamber.Text = "20920::Chamber";
            // 
            // lblSwanGanz
            // 
            this.lblSwanGanz.AutoSize = true;
            this.lblSwanGanz.Location = new System.Drawing.Point(3, 4);
            this.lblSwanGanz.Name = "lblSwanGanz";
            this.lblSwanGanz.Size = new System.Drawing.Size(128, 13);
            this.lblSwanGanz.TabIndex = 45;
            this.lblSwanGanz.Text = "20389::Swan-Ganz Steps";
            // 
            // cboSwanGanz
            // 
            this.cboSwanGanz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSwanGanz.FormattingEnabled = true;
            this.cboSwanGanz.Location = new System.Drawing.Point(3, 21);
            this.cboSwanGanz.Name = "cboSwanGanz";
            this.cboSwanGanz.Size = new System.Drawing.Size(143, 21);
            this.cboSwanGanz.TabIndex = 44;
            this.cboSwanGanz.SelectedIndexChanged += new System.EventHandler(this.cboSwanGanz_SelectedIndexChanged);
            // 
            // lblSGChannel
            // 
            this.lblSGChannel.AutoSize = true;
            this.lblSGChannel.Location = new System.Drawing.Point(200, 4);
            this.lblSGChannel.Name = "lblSGChannel";
            this.lblSGChannel.Size = new System.Drawing.Size(107, 13);
            this.lblSGChannel.TabIndex = 43;
            this.lblSGChannel.Text = "20387::IBP Channels";
            // 
            // cboSGChannel
            // 
            this.cboSGChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSGChannel.FormattingEnabled = true;
            this.cboSGChannel.Location = new System.Drawing.Point(203, 21);
            this.cboSGChannel.Name = "cboSGChannel";
            this.cboSGChannel.Size = new System.Drawing.Size(143, 21);
            this.cboSGChannel.TabIndex = 42;
            this.cboSGChannel.SelectedIndexChanged += new System.EventHandler(this.cboSGChannel_SelectedIndexChanged);
            // 
            // grpChannel1
            // 
            this.grpChannel1.Controls.Add(this.cboArtifact);
            this.grpChannel1.Controls.Add(this.txtDiastole);
            this.grpChannel1.Controls.Add(this.lblS3);
            this.grpChannel1.Controls.Add(this.lblDiastolic);
            this.grpChannel1.Controls.Add(this.lblS2);
            this.grpChannel1.Controls.Add(this.lblSystolic);
            this.grpChannel1.Controls.Add(this.txtSystole);
            this.grpChannel1.Controls.Add(this.pnlDia1Tkb);
            this.grpChannel1.Controls.Add(this.lblUnitPercentage);
            this.grpChannel1.Controls.Add(this.lblArtifact);
            this.grpChannel1.Controls.Add(this.tkbSystole);
            this.grpChannel1.Controls.Add(this.cboChamber);
            this.grpChannel1.Controls.Add(this.lblChamber);
            this.grpChannel1.Location = new System.Drawing.Point(9, 225);
            this.grpChannel1.Name = "grpChannel1";
            this.grpChannel1.Size = new System.Drawing.Size(267, 184);
            this.grpChannel1.TabIndex = 73;
            this.grpChannel1.TabStop = false;
            this.grpChannel1.Text = "20385::Channel 1";
            // 
            // cboArtifact
            // 
            this.cboArtifact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArtifact.FormattingEnabled = true;
            this.cboArtifact.Location = new System.Drawing.Point(96, 48);
            this.cboArtifact.Name = "cboArtifact";
            this.cboArtifact.Size = new System.Drawing.Size(113, 21);
            this.cboArtifact.TabIndex = 78;
            this.cboArtifact.SelectedIndexChanged += new System.EventHandler(this.cboArtifact_SelectedIndexChanged);
            // 
            // txtDiastole
            // 
            this.txtDiastole.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDiastole.Location = new System.Drawing.Point(158, 134);
            this.txtDiastole.Name = "txtDiastole";
            this.txtDiastole.Size = new System.Drawing.Size(48, 20);
            this.txtDiastole.TabIndex = 89;
            this.txtDiastole.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtDiastole, "Use slider to change the Diastolic Pressure 1");
            // 
            // lblS3
            // 
            this.lblS3.AutoSize = true;
            this.lblS3.Location = new System.Drawing.Point(207, 137);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(73, 13);
            this.lblS3.TabIndex = 88;
            this.lblS3.Text = "20303::mmHg";
            // 
            // lblDiastolic
            // 
            this.lblDiastolic.AutoSize = true;
            this.lblDiastolic.Location = new System.Drawing.Point(16, 137);
            this.lblDiastolic.Name = "lblDiastolic";
            this.lblDiastolic.Size = new System.Drawing.Size(127, 13);
            this.lblDiastolic.TabIndex = 87;
            this.lblDiastolic.Text = "20922::Diastolic Pressure";
            // 
            // lblS2
            // 
            this.lblS2.AutoSize = true;
            this.lblS2.Location = new System.Drawing.Point(207, 84);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(73, 13);
            this.lblS2.TabIndex = 75;
            this.lblS2.Text = "20303::mmHg";
            // 
            // lblSystolic
            // 
            this.lblSystolic.AutoSize = true;
            this.lblSystolic.Location = new System.Drawing.Point(16, 86);
            this.lblSystolic.Name = "lblSystolic";
            this.lblSystolic.Size = new System.Drawing.Size(123, 13);
            this.lblSystolic.TabIndex = 74;
            this.lblSystolic.Text = "20921::Systolic Pressure";
            // 
            // txtSystole
            // 
            this.txtSystole.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSystole.Location = new System.Drawing.Point(158, 81);
            this.txtSystole.Name = "txtSystole";
            this.txtSystole.Size = new System.Drawing.Size(48, 20);
            this.txtSystole.TabIndex = 76;
            this.txtSystole.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtSystole, "Use slider to change the Systolic Pressure 1");
            this.txtSystole.TextChanged += new System.EventHandler(this.txtSystole_TextChanged);
            // 
            // pnlDia1Tkb
            // 
            this.pnlDia1Tkb.Controls.Add(this.tkbDiastole);
            this.pnlDia1Tkb.Location = new System.Drawing.Point(18, 154);
            this.pnlDia1Tkb.Name = "pnlDia1Tkb";
            this.pnlDia1Tkb.Size = new System.Drawing.Size(237, 28);
            this.pnlDia1Tkb.TabIndex = 85;
            // 
            // tkbDiastole
            // 
            this.tkbDiastole.Location = new System.Drawing.Point(-2, -4);
            this.tkbDiastole.Maximum = 300;
            this.tkbDiastole.Name = "tkbDiastole";
            this.tkbDiastole.Size = new System.Drawing.Size(243, 45);
            this.tkbDiastole.TabIndex = 87;
            this.tkbDiastole.TickFrequency = 10;
            this.tkbDiastole.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbDiastole.Value = 1;
            this.tkbDiastole.ValueChanged += new System.EventHandler(this.tkbDiastole_ValueChanged);
            this.tkbDiastole.Scroll += new System.EventHandler(this.tkbDiastole_Scroll);
            // 
            // lblUnitPercentage
            // 
            this.lblUnitPercentage.AutoSize = true;
            this.lblUnitPercentage.Location = new System.Drawing.Point(210, 52);
            this.lblUnitPercentage.Name = "lblUnitPercentage";
            this.lblUnitPercentage.Size = new System.Drawing.Size(51, 13);
            this.lblUnitPercentage.TabIndex = 84;
            this.lblUnitPercentage.Text = "20666::%";
            // 
            // lblArtifact
            // 
            this.lblArtifact.AutoSize = true;
            this.lblArtifact.Location = new System.Drawing.Point(16, 52);
            this.lblArtifact.Name = "lblArtifact";
            this.lblArtifact.Size = new System.Drawing.Size(76, 13);
            this.lblArtifact.TabIndex = 79;
            this.lblArtifact.Text = "20919::Artifact";
            // 
            // tkbSystole
            // 
            this.tkbSystole.Location = new System.Drawing.Point(15, 97);
            this.tkbSystole.Maximum = 300;
            this.tkbSystole.Name = "tkbSystole";
            this.tkbSystole.Size = new System.Drawing.Size(243, 45);
            this.tkbSystole.TabIndex = 77;
            this.tkbSystole.TickFrequency = 10;
            this.tkbSystole.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbSystole.Value = 1;
            this.tkbSystole.ValueChanged += new System.EventHandler(this.tkbSystole_ValueChanged);
            this.tkbSystole.Scroll += new System.EventHandler(this.tkbSystole_Scroll);
            // 
            // cboChamber
            // 
            this.cboChamber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChamber.FormattingEnabled = true;
            this.cboChamber.Location = new System.Drawing.Point(96, 15);
            this.cboChamber.Name = "cboChamber";
            this.cboChamber.Size = new System.Drawing.Size(113, 21);
            this.cboChamber.TabIndex = 72;
            this.cboChamber.SelectedIndexChanged += new System.EventHandler(this.cboChamber_SelectedIndexChanged);
            // 
            // lblChamber
            // 
            this.lblChamber.AutoSize = true;
            this.lblChamber.Location = new System.Drawing.Point(16, 18);
            this.lblChamber.Name = "lblChamber";
            this.lblChamber.Size = new System.Drawing.Size(85, 13);
            this.lblChamber.TabIndex = 73;
            this.lblChamber.Text = "20920::Chamber";
            // 
            // grpIBP
            // 
            this.grpIBP.Controls.Add(this.grpChannel2);
            this.grpIBP.Controls.Add(this.txtDuration);
            this.grpIBP.Controls.Add(this.grpChannel1);
            this.grpIBP.Controls.Add(this.grpPresChannel2);
            this.grpIBP.Controls.Add(this.grpPressChannel1);
            this.grpIBP.Controls.Add(this.pnlSwanGanz);
            this.grpIBP.Controls.Add(this.txtProSimModel);
            this.grpIBP.Controls.Add(this.lblProSimModel);
            this.grpIBP.Controls.Add(this.tkbDuration);
            this.grpIBP.Controls.Add(this.lblS1);
            this.grpIBP.Controls.Add(this.lblDuration);
            this.grpIBP.Controls.Add(this.chkIndefinite);
            this.grpIBP.Controls.Add(this.lblPresMeasUnit);
            this.grpIBP.Controls.Add(this.lblChannels);
            this.grpIBP.Controls.Add(this.cboPresMeasUnit);
            this.grpIBP.Controls.Add(this.cboIBPChannels);
            this.grpIBP.Controls.Add(this.grpCCTest);
            this.grpIBP.Location = new System.Drawing.Point(0, 3);
            this.grpIBP.Name = "grpIBP";
            this.grpIBP.Size = new System.Drawing.Size(578, 736);
            this.grpIBP.TabIndex = 12;
            this.grpIBP.TabStop = false;
            // 
            // grpChannel2
            // 
            this.grpChannel2.Controls.Add(this.cboArtifact2);
            this.grpChannel2.Controls.Add(this.txtSyst2);
            this.grpChannel2.Controls.Add(this.txtDia2);
            this.grpChannel2.Controls.Add(this.lblDiaUnit2);
            this.grpChannel2.Controls.Add(this.lblDiastolic2);
            this.grpChannel2.Controls.Add(this.lblSysUnit2);
            this.grpChannel2.Controls.Add(this.lblSystolic2);
            this.grpChannel2.Controls.Add(this.pnlDia2);
            this.grpChannel2.Controls.Add(this.lblUnitPercentage2);
            this.grpChannel2.Controls.Add(this.lblArtifact2);
            this.grpChannel2.Controls.Add(this.tkbSys2);
            this.grpChannel2.Controls.Add(this.cboChamber2);
            this.grpChannel2.Controls.Add(this.lblChamber2);
            this.grpChannel2.Location = new System.Drawing.Point(283, 224);
            this.grpChannel2.Name = "grpChannel2";
            this.grpChannel2.Size = new System.Drawing.Size(267, 184);
            this.grpChannel2.TabIndex = 77;
            this.grpChannel2.TabStop = false;
            this.grpChannel2.Text = "20386::Channel 2";
            // 
            // cboArtifact2
            // 
            this.cboArtifact2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArtifact2.FormattingEnabled = true;
            this.cboArtifact2.Location = new System.Drawing.Point(96, 48);
            this.cboArtifact2.Name = "cboArtifact2";
            this.cboArtifact2.Size = new System.Drawing.Size(113, 21);
            this.cboArtifact2.TabIndex = 78;
            this.cboArtifact2.SelectedIndexChanged += new System.EventHandler(this.cboArtifact2_SelectedIndexChanged);
            // 
            // txtSyst2
            // 
            this.txtSyst2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSyst2.Location = new System.Drawing.Point(158, 81);
            this.txtSyst2.Name = "txtSyst2";
            this.txtSyst2.Size = new System.Drawing.Size(48, 20);
            this.txtSyst2.TabIndex = 76;
            this.txtSyst2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtSyst2, "Use slider to change the Systolic Pressure 2");
            // 
            // txtDia2
            // 
            this.txtDia2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDia2.Location = new System.Drawing.Point(158, 134);
            this.txtDia2.Name = "txtDia2";
            this.txtDia2.Size = new System.Drawing.Size(48, 20);
            this.txtDia2.TabIndex = 89;
            this.txtDia2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtDia2, "Use slider to change the Diastolic Pressure 2");
            // 
            // lblDiaUnit2
            // 
            this.lblDiaUnit2.AutoSize = true;
            this.lblDiaUnit2.Location = new System.Drawing.Point(207, 137);
            this.lblDiaUnit2.Name = "lblDiaUnit2";
            this.lblDiaUnit2.Size = new System.Drawing.Size(73, 13);
            this.lblDiaUnit2.TabIndex = 88;
            this.lblDiaUnit2.Text = "20303::mmHg";
            // 
            // lblDiastolic2
            // 
            this.lblDiastolic2.AutoSize = true;
            this.lblDiastolic2.Location = new System.Drawing.Point(16, 137);
            this.lblDiastolic2.Name = "lblDiastolic2";
            this.lblDiastolic2.Size = new System.Drawing.Size(127, 13);
            this.lblDiastolic2.TabIndex = 87;
            this.lblDiastolic2.Text = "20922::Diastolic Pressure";
            // 
            // lblSysUnit2
            // 
            this.lblSysUnit2.AutoSize = true;
            this.lblSysUnit2.Location = new System.Drawing.Point(207, 84);
            this.lblSysUnit2.Name = "lblSysUnit2";
            this.lblSysUnit2.Size = new System.Drawing.Size(73, 13);
            this.lblSysUnit2.TabIndex = 75;
            this.lblSysUnit2.Text = "20303::mmHg";
            // 
            // lblSystolic2
            // 
            this.lblSystolic2.AutoSize = true;
            this.lblSystolic2.Location = new System.Drawing.Point(16, 86);
            this.lblSystolic2.Name = "lblSystolic2";
            this.lblSystolic2.Size = new System.Drawing.Size(123, 13);
            this.lblSystolic2.TabIndex = 74;
            this.lblSystolic2.Text = "20921::Systolic Pressure";
            // 
            // pnlDia2
            // 
            this.pnlDia2.Controls.Add(this.tkbDia2);
            this.pnlDia2.Location = new System.Drawing.Point(18, 154);
            this.pnlDia2.Name = "pnlDia2";
            this.pnlDia2.Size = new System.Drawing.Size(237, 28);
            this.pnlDia2.TabIndex = 86;
            // 
            // tkbDia2
            // 
            this.tkbDia2.Location = new System.Drawing.Point(-2, -4);
            this.tkbDia2.Maximum = 300;
            this.tkbDia2.Name = "tkbDia2";
            this.tkbDia2.Size = new System.Drawing.Size(243, 45);
            this.tkbDia2.TabIndex = 87;
            this.tkbDia2.TickFrequency = 10;
            this.tkbDia2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbDia2.Value = 1;
            this.tkbDia2.ValueChanged += new System.EventHandler(this.tkbDia2_ValueChanged);
            this.tkbDia2.Scroll += new System.EventHandler(this.tkbDia2_Scroll);
            // 
            // lblUnitPercentage2
            // 
            this.lblUnitPercentage2.AutoSize = true;
            this.lblUnitPercentage2.Location = new System.Drawing.Point(210, 52);
            this.lblUnitPercentage2.Name = "lblUnitPercentage2";
            this.lblUnitPercentage2.Size = new System.Drawing.Size(51, 13);
            this.lblUnitPercentage2.TabIndex = 85;
            this.lblUnitPercentage2.Text = "20666::%";
            // 
            // lblArtifact2
            // 
            this.lblArtifact2.AutoSize = true;
            this.lblArtifact2.Location = new System.Drawing.Point(16, 52);
            this.lblArtifact2.Name = "lblArtifact2";
            this.lblArtifact2.Size = new System.Drawing.Size(76, 13);
            this.lblArtifact2.TabIndex = 79;
            this.lblArtifact2.Text = "20919::Artifact";
            // 
            // tkbSys2
            // 
            this.tkbSys2.Location = new System.Drawing.Point(15, 97);
            this.tkbSys2.Maximum = 300;
            this.tkbSys2.Name = "tkbSys2";
            this.tkbSys2.Size = new System.Drawing.Size(243, 45);
            this.tkbSys2.TabIndex = 77;
            this.tkbSys2.TickFrequency = 10;
            this.tkbSys2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbSys2.Value = 1;
            this.tkbSys2.ValueChanged += new System.EventHandler(this.tkbSys2_ValueChanged);
            this.tkbSys2.Scroll += new System.EventHandler(this.tkbSys2_Scroll);
            // 
            // cboChamber2
            // 
            this.cboChamber2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChamber2.FormattingEnabled = true;
            this.cboChamber2.Location = new System.Drawing.Point(96, 15);
            this.cboChamber2.Name = "cboChamber2";
            this.cboChamber2.Size = new System.Drawing.Size(113, 21);
            this.cboChamber2.TabIndex = 72;
            this.cboChamber2.SelectedIndexChanged += new System.EventHandler(this.cboChamber2_SelectedIndexChanged);
            // 
            // lblChamber2
            // 
            this.lblChamber2.AutoSize = true;
            this.lblChamber2.Location = new System.Drawing.Point(16, 18);
            this.lblChamber2.Name = "lblChamber2";
            this.lblChamber2.Size = new System.Drawing.Size(85, 13);
            this.lblChamber2.TabIndex = 73;
            this.lblChamber2.Text = "20920::Chamber";
            // 
            // grpPresChannel2
            // 
            this.grpPresChannel2.Controls.Add(this.txtPressure2);
            this.grpPresChannel2.Controls.Add(this.tkbPressure2);
            this.grpPresChannel2.Controls.Add(this.lblUnitPressure2);
            this.grpPresChannel2.Controls.Add(this.lblPressure2);
            this.grpPresChannel2.Location = new System.Drawing.Point(207, 149);
            this.grpPresChannel2.Name = "grpPresChannel2";
            this.grpPresChannel2.Size = new System.Drawing.Size(275, 77);
            this.grpPresChannel2.TabIndex = 76;
            this.grpPresChannel2.TabStop = false;
            this.grpPresChannel2.Text = "20386::Channel 2";
            // 
            // txtPressure2
            // 
            this.txtPressure2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPressure2.Location = new System.Drawing.Point(154, 12);
            this.txtPressure2.Name = "txtPressure2";
            this.txtPressure2.Size = new System.Drawing.Size(42, 20);
            this.txtPressure2.TabIndex = 66;
            this.txtPressure2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtPressure2, "Use slider to change the Pressure 2");
            // 
            // tkbPressure2
            // 
            this.tkbPressure2.Location = new System.Drawing.Point(2, 30);
            this.tkbPressure2.Maximum = 300;
            this.tkbPressure2.Minimum = -10;
            this.tkbPressure2.Name = "tkbPressure2";
            this.tkbPressure2.Size = new System.Drawing.Size(243, 45);
            this.tkbPressure2.TabIndex = 67;
            this.tkbPressure2.TickFrequency = 10;
            this.tkbPressure2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbPressure2.Value = 1;
            this.tkbPressure2.ValueChanged += new System.EventHandler(this.tkbPressure2_ValueChanged);
            this.tkbPressure2.Scroll += new System.EventHandler(this.tkbPressure2_Scroll);
            // 
            // lblUnitPressure2
            // 
            this.lblUnitPressure2.AutoSize = true;
            this.lblUnitPressure2.Location = new System.Drawing.Point(197, 15);
            this.lblUnitPressure2.Name = "lblUnitPressure2";
            this.lblUnitPressure2.Size = new System.Drawing.Size(73, 13);
            this.lblUnitPressure2.TabIndex = 65;
            this.lblUnitPressure2.Text = "20303::mmHg";
            // 
            // lblPressure2
            // 
            this.lblPressure2.AutoSize = true;
            this.lblPressure2.Location = new System.Drawing.Point(2, 15);
            this.lblPressure2.Name = "lblPressure2";
            this.lblPressure2.Size = new System.Drawing.Size(84, 13);
            this.lblPressure2.TabIndex = 64;
            this.lblPressure2.Text = "20606::Pressure";
            // 
            // grpPressChannel1
            // 
            this.grpPressChannel1.Controls.Add(this.txtPressure);
            this.grpPressChannel1.Controls.Add(this.tkbPressure);
            this.grpPressChannel1.Controls.Add(this.lblS4);
            this.grpPressChannel1.Controls.Add(this.lblPressure);
            this.grpPressChannel1.Location = new System.Drawing.Point(203, 66);
            this.grpPressChannel1.Name = "grpPressChannel1";
            this.grpPressChannel1.Size = new System.Drawing.Size(275, 77);
            this.grpPressChannel1.TabIndex = 75;
            this.grpPressChannel1.TabStop = false;
            this.grpPressChannel1.Text = "20385::Channel 1";
            // 
            // txtPressure
            // 
            this.txtPressure.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPressure.Location = new System.Drawing.Point(154, 12);
            this.txtPressure.Name = "txtPressure";
            this.txtPressure.Size = new System.Drawing.Size(42, 20);
            this.txtPressure.TabIndex = 66;
            this.txtPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtPressure, "Use slider to change the Pressure 1");
            this.txtPressure.TextChanged += new System.EventHandler(this.txtPressure_TextChanged);
            // 
            // tkbPressure
            // 
            this.tkbPressure.Location = new System.Drawing.Point(2, 30);
            this.tkbPressure.Maximum = 300;
            this.tkbPressure.Minimum = -10;
            this.tkbPressure.Name = "tkbPressure";
            this.tkbPressure.Size = new System.Drawing.Size(243, 45);
            this.tkbPressure.TabIndex = 67;
            this.tkbPressure.TickFrequency = 10;
            this.tkbPressure.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbPressure.Value = 1;
            this.tkbPressure.ValueChanged += new System.EventHandler(this.tkbPressure_ValueChanged);
            this.tkbPressure.Scroll += new System.EventHandler(this.tkbPressure_Scroll);
            // 
            // lblS4
            // 
            this.lblS4.AutoSize = true;
            this.lblS4.Location = new System.Drawing.Point(197, 15);
            this.lblS4.Name = "lblS4";
            this.lblS4.Size = new System.Drawing.Size(73, 13);
            this.lblS4.TabIndex = 65;
            this.lblS4.Text = "20303::mmHg";
            // 
            // lblPressure
            // 
            this.lblPressure.AutoSize = true;
            this.lblPressure.Location = new System.Drawing.Point(2, 15);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.Size = new System.Drawing.Size(84, 13);
            this.lblPressure.TabIndex = 64;
            this.lblPressure.Text = "20606::Pressure";
            // 
            // IBPConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpIBP);
            this.Controls.Add(this.HelpText);
            this.Controls.Add(this.grpTGSettings);
            this.Name = "IBPConfiguration";
            this.Size = new System.Drawing.Size(797, 800);
            this.grpTGSettings.ResumeLayout(false);
            this.grpTGSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axtgSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpText)).EndInit();
            this.grpCCTest.ResumeLayout(false);
            this.grpCCTest.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDuration)).EndInit();
            this.pnlSwanGanz.ResumeLayout(false);
            this.pnlSwanGanz.PerformLayout();
            this.grpSG.ResumeLayout(false);
            this.grpSG.PerformLayout();
            this.grpChannel1.ResumeLayout(false);
            this.grpChannel1.PerformLayout();
            this.pnlDia1Tkb.ResumeLayout(false);
            this.pnlDia1Tkb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDiastole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSystole)).EndInit();
            this.grpIBP.ResumeLayout(false);
            this.grpIBP.PerformLayout();
            this.grpChannel2.ResumeLayout(false);
            this.grpChannel2.PerformLayout();
            this.pnlDia2.ResumeLayout(false);
            this.pnlDia2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDia2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSys2)).EndInit();
            this.grpPresChannel2.ResumeLayout(false);
            this.grpPresChannel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbPressure2)).EndInit();
            this.grpPressChannel1.ResumeLayout(false);
            this.grpPressChannel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbPressure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTGSettings;
        private System.Windows.Forms.Label lblTestGuide;
        private AxansurView.AxXTestGuideSettings axtgSettings;
        private AxansurView.AxXHelpText HelpText;
        private System.Windows.Forms.GroupBox grpCCTest;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboPressureCH2;
        private System.Windows.Forms.Label lblmmHg;
        private System.Windows.Forms.Label lblCh2Pressure;
        private System.Windows.Forms.TextBox txtPressureCH2;
        private System.Windows.Forms.TextBox txtChamberCH2;
        private System.Windows.Forms.Label lblCh2Chamber;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCh1PressUnit;
        private System.Windows.Forms.Label lblCh1Pressure;
        private System.Windows.Forms.TextBox txtPressureCH1;
        private System.Windows.Forms.TextBox txtChamberCH1;
        private System.Windows.Forms.Label lblCh1Chamber;
        private System.Windows.Forms.RadioButton rdoPullBack;
        private System.Windows.Forms.RadioButton rdoInsert;
        private System.Windows.Forms.Label lblValve;
        private System.Windows.Forms.ComboBox cboValve;
        private System.Windows.Forms.ComboBox cboIBPChannels;
        private System.Windows.Forms.ComboBox cboPresMeasUnit;
        private System.Windows.Forms.Label lblChannels;
        private System.Windows.Forms.Label lblPresMeasUnit;
        private System.Windows.Forms.CheckBox chkIndefinite;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.TrackBar tkbDuration;
        private System.Windows.Forms.Label lblProSimModel;
        private System.Windows.Forms.TextBox txtProSimModel;
        private System.Windows.Forms.Panel pnlSwanGanz;
        private System.Windows.Forms.GroupBox grpSG;
        private System.Windows.Forms.ComboBox cboSGChamber;
        private System.Windows.Forms.Label lblSZPressureUnit;
        private System.Windows.Forms.TextBox txtSZPressure;
        private System.Windows.Forms.TextBox txtSZChamber;
        private System.Windows.Forms.Label lblSZPressure;
        private System.Windows.Forms.Label lblSZChamber;
        private System.Windows.Forms.Label lblSwanGanz;
        private System.Windows.Forms.ComboBox cboSwanGanz;
        private System.Windows.Forms.Label lblSGChannel;
        private System.Windows.Forms.ComboBox cboSGChannel;
        private System.Windows.Forms.GroupBox grpChannel1;
        private System.Windows.Forms.Label lblUnitPercentage;
        private System.Windows.Forms.ComboBox cboArtifact;
        private System.Windows.Forms.Label lblArtifact;
        private System.Windows.Forms.TrackBar tkbSystole;
        private System.Windows.Forms.TextBox txtSystole;
        private System.Windows.Forms.Label lblS2;
        private System.Windows.Forms.Label lblSystolic;
        private System.Windows.Forms.ComboBox cboChamber;
        private System.Windows.Forms.Label lblChamber;
        private System.Windows.Forms.GroupBox grpIBP;
        private System.Windows.Forms.GroupBox grpPressChannel1;
        private System.Windows.Forms.TrackBar tkbPressure;
        private System.Windows.Forms.TextBox txtPressure;
        private System.Windows.Forms.Label lblS4;
        private System.Windows.Forms.Label lblPressure;
        private System.Windows.Forms.GroupBox grpPresChannel2;
        private System.Windows.Forms.TrackBar tkbPressure2;
        private System.Windows.Forms.TextBox txtPressure2;
        private System.Windows.Forms.Label lblUnitPressure2;
        private System.Windows.Forms.Label lblPressure2;
        private System.Windows.Forms.TextBox txtDiastole;
        private System.Windows.Forms.Label lblS3;
        private System.Windows.Forms.Label lblDiastolic;
        private System.Windows.Forms.Panel pnlDia1Tkb;
        private System.Windows.Forms.TrackBar tkbDiastole;
        private System.Windows.Forms.GroupBox grpChannel2;
        private System.Windows.Forms.TextBox txtDia2;
        private System.Windows.Forms.Label lblDiaUnit2;
        private System.Windows.Forms.Label lblDiastolic2;
        private System.Windows.Forms.Label lblSysUnit2;
        private System.Windows.Forms.Label lblSystolic2;
        private System.Windows.Forms.Panel pnlDia2;
        private System.Windows.Forms.TrackBar tkbDia2;
        private System.Windows.Forms.TextBox txtSyst2;
        private System.Windows.Forms.Label lblUnitPercentage2;
        private System.Windows.Forms.ComboBox cboArtifact2;
        private System.Windows.Forms.Label lblArtifact2;
        private System.Windows.Forms.TrackBar tkbSys2;
        private System.Windows.Forms.ComboBox cboChamber2;
        private System.Windows.Forms.Label lblChamber2;
        private System.Windows.Forms.ToolTip ttTextTip;
    }
}
