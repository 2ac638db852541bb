using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

namespace BraviVan
{
    partial class MainScreen
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreen));
            this.tabMFTMiniPulgIn = new System.Windows.Forms.TabControl();
            this.tabDataDownload = new System.Windows.Forms.TabPage();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.ChkSelAll_TID = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listviewTID = new System.Windows.Forms.ListView();
            this.listviewOPID = new System.Windows.Forms.ListView();
            this.TxtPrintTitle = new System.Windows.Forms.TextBox();
            this.lblPrintFileName = new System.Windows.Forms.Label();
            this.txtSelPrintFileName = new System.Windows.Forms.TextBox();
            this.btnBrowsePrintFile = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.grpDataFrom = new System.Windows.Forms.GroupBox();
            this.btnDeleteData = new System.Windows.Forms.Button();
            this.lblSelectedFileName = new System.Windows.Forms.Label();
            this.btnDownloadData = new System.Windows.Forms.Button();
            this.txtSelFileName = new System.Windows.Forms.TextBox();
            this.tabAutoSeq = new System.Windows.Forms.TabPage();
            this.grpAutoSeq = new System.Windows.Forms.GroupBox();
            this.picbAUSB = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picbAZIG = new System.Windows.Forms.PictureBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnModifyAutoSeq = new System.Windows.Forms.Button();
            this.lblNoteAutoSeq = new System.Windows.Forms.Label();
            this.llbRefresh = new System.Windows.Forms.LinkLabel();
            this.lblConnectMsg = new System.Windows.Forms.Label();
            this.chkSelectAllAutoSeq = new System.Windows.Forms.CheckBox();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.lvwAutoSeqName = new System.Windows.Forms.ListView();
            this.btnCreateNewAutoSeq = new System.Windows.Forms.Button();
            this.btnDeleteSelAutoSeq = new System.Windows.Forms.Button();
            this.btnDownloadAutoSeq = new System.Windows.Forms.Button();
            this.grpUploadAutoSeq_Enter = new System.Windows.Forms.GroupBox();
            this.chkRepeat = new System.Windows.Forms.CheckBox();
            this.btnUploadAutoSeq = new System.Windows.Forms.Button();
            this.btnBrowseAutoSeqFile = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAutoSeq = new System.Windows.Forms.TextBox();
            this.tabPreset = new System.Windows.Forms.TabPage();
            this.grpPreset = new System.Windows.Forms.GroupBox();
            this.picbpZIG = new System.Windows.Forms.PictureBox();
            this.picbpUSB = new System.Windows.Forms.PictureBox();
            this.btnModifyPreset = new System.Windows.Forms.Button();
            this.lblConnectMsg2 = new System.Windows.Forms.Label();
            this.lblNotePreset = new System.Windows.Forms.Label();
            this.lnkRefreshPresets = new System.Windows.Forms.LinkLabel();
            this.chkSelectAllPresets = new System.Windows.Forms.CheckBox();
            this.DeletePreset = new System.Windows.Forms.Button();
            this.lvwPreset = new System.Windows.Forms.ListView();
            this.btnCreateNewPreset = new System.Windows.Forms.Button();
            this.btnDownloadPreset = new System.Windows.Forms.Button();
            this.grpUploadPresets = new System.Windows.Forms.GroupBox();
            this.cboPresetLoc = new System.Windows.Forms.ComboBox();
            this.lblPresetLoc = new System.Windows.Forms.Label();
            this.btnBrowsePresetFile = new System.Windows.Forms.Button();
            this.lblUploadPresetFileName = new System.Windows.Forms.Label();
            this.txtUploadPresetFile = new System.Windows.Forms.TextBox();
            this.btnUploadPreset = new System.Windows.Forms.Button();
            this.tabRCurve = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnLoadRCurve = new System.Windows.Forms.Button();
            this.lblLoadRCurve = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDelRCurve = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCreateNewRCurve = new System.Windows.Forms.Button();
            this.grpRCurve = new System.Windows.Forms.GroupBox();
            this.btnBrowseRCurveFile = new System.Windows.Forms.Button();
            this.lblRCurveFile = new System.Windows.Forms.Label();
            this.txtRCurveFile = new System.Windows.Forms.TextBox();
            this.btnUploadRCurve = new System.Windows.Forms.Button();
            this.tabUploadFW = new System.Windows.Forms.TabPage();
            this.m_imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.prnDoc = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabMFTMiniPulgIn.SuspendLayout();
            this.tabDataDownload.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.grpDataFrom.SuspendLayout();
            this.tabAutoSeq.SuspendLayout();
            this.grpAutoSeq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbAUSB)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbAZIG)).BeginInit();
            this.grpUploadAutoSeq_Enter.SuspendLayout();
            this.tabPreset.SuspendLayout();
            this.grpPreset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbpZIG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbpUSB)).BeginInit();
            this.grpUploadPresets.SuspendLayout();
            this.tabRCurve.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpRCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMFTMiniPulgIn
            // 
            this.tabMFTMiniPulgIn.Controls.Add(this.tabDataDownload);
            this.tabMFTMiniPulgIn.Controls.Add(this.tabAutoSeq);
            this.tabMFTMiniPulgIn.Controls.Add(this.tabPreset);
            this.tabMFTMiniPulgIn.Controls.Add(this.tabRCurve);
            this.tabMFTMiniPulgIn.Controls.Add(this.tabUploadFW);
            this.tabMFTMiniPulgIn.Location = new System.Drawing.Point(0, 0);
            this.tabMFTMiniPulgIn.Name = "tabMFTMiniPulgIn";
            this.tabMFTMiniPulgIn.SelectedIndex = 0;
            this.tabMFTMiniPulgIn.ShowToolTips = true;
            this.tabMFTMiniPulgIn.Size = new System.Drawing.Size(492, 362);
            this.tabMFTMiniPulgIn.TabIndex = 0;
            this.tabMFTMiniPulgIn.SelectedIndexChanged += new System.EventHandler(this.tabMFTMiniPulgIn_SelectedIndexChanged);
            this.tabMFTMiniPulgIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabMFTMiniPulgIn_KeyDown);
            // 
            // tabDataDownload
            // 
            this.tabDataDownload.Controls.Add(this.grpPrint);
            this.tabDataDownload.Controls.Add(this.grpDataFrom);
            this.tabDataDownload.Location = new System.Drawing.Point(4, 22);
            this.tabDataDownload.Name = "tabDataDownload";
            this.tabDataDownload.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataDownload.Size = new System.Drawing.Size(484, 336);
            this.tabDataDownload.TabIndex = 0;
            this.tabDataDownload.Text = "22081::Test Results";
            this.tabDataDownload.UseVisualStyleBackColor = true;
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.ChkSelAll_TID);
            this.grpPrint.Controls.Add(this.label5);
            this.grpPrint.Controls.Add(this.label4);
            this.grpPrint.Controls.Add(this.label3);
            this.grpPrint.Controls.Add(this.listviewTID);
            this.grpPrint.Controls.Add(this.listviewOPID);
            this.grpPrint.Controls.Add(this.TxtPrintTitle);
            this.grpPrint.Controls.Add(this.lblPrintFileName);
            this.grpPrint.Controls.Add(this.txtSelPrintFileName);
            this.grpPrint.Controls.Add(this.btnBrowsePrintFile);
            this.grpPrint.Controls.Add(this.btnPrint);
            this.grpPrint.Location = new System.Drawing.Point(2, 63);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(475, 268);
            this.grpPrint.TabIndex = 21;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "22091::Print Test Results";
            // 
            // ChkSelAll_TID
            // 
            this.ChkSelAll_TID.AutoSize = true;
            this.ChkSelAll_TID.Location = new System.Drawing.Point(245, 216);
            this.ChkSelAll_TID.Name = "ChkSelAll_TID";
            this.ChkSelAll_TID.Size = new System.Drawing.Size(106, 17);
            this.ChkSelAll_TID.TabIndex = 26;
            this.ChkSelAll_TID.Text = "22454::Select &All";
            this.ChkSelAll_TID.UseVisualStyleBackColor = true;
            this.ChkSelAll_TID.CheckedChanged += new System.EventHandler(this.ChkSelAll_TID_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "22455::Print Title";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(241, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "22453::Test ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "22452::Operator ID";
            // 
            // listviewTID
            // 
            this.listviewTID.CheckBoxes = true;
            this.listviewTID.Enabled = false;
            this.listviewTID.Location = new System.Drawing.Point(241, 74);
            this.listviewTID.Name = "listviewTID";
            this.listviewTID.Size = new System.Drawing.Size(227, 142);
            this.listviewTID.TabIndex = 21;
            this.listviewTID.UseCompatibleStateImageBehavior = false;
            this.listviewTID.View = System.Windows.Forms.View.List;
            this.listviewTID.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listviewTID_ItemChecked);
            this.listviewTID.SelectedIndexChanged += new System.EventHandler(this.listviewTID_SelectedIndexChanged);
            this.listviewTID.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listviewTID_ItemCheck);
            this.listviewTID.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listviewTID_ItemSelectionChanged);
            // 
            // listviewOPID
            // 
            this.listviewOPID.CheckBoxes = true;
            this.listviewOPID.Enabled = false;
            this.listviewOPID.Location = new System.Drawing.Point(7, 74);
            this.listviewOPID.MultiSelect = false;
            this.listviewOPID.Name = "listviewOPID";
            this.listviewOPID.Size = new System.Drawing.Size(227, 142);
            this.listviewOPID.TabIndex = 21;
            this.listviewOPID.TabStop = false;
            this.listviewOPID.UseCompatibleStateImageBehavior = false;
            this.listviewOPID.View = System.Windows.Forms.View.List;
            this.listviewOPID.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listviewOPID_ItemChecked);
            this.listviewOPID.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listviewOPID_ItemSelectionChanged);
            // 
            // TxtPrintTitle
            // 
            this.TxtPrintTitle.Enabled = false;
            this.TxtPrintTitle.Location = new System.Drawing.Point(6, 240);
            this.TxtPrintTitle.Name = "TxtPrintTitle";
            this.TxtPrintTitle.Size = new System.Drawing.Size(383, 20);
            this.TxtPrintTitle.TabIndex = 20;
            this.TxtPrintTitle.TextChanged += new System.EventHandler(this.TxtPrintTitle_TextChanged);
            // 
            // lblPrintFileName
            // 
            this.lblPrintFileName.AutoSize = true;
            this.lblPrintFileName.Location = new System.Drawing.Point(6, 18);
            this.lblPrintFileName.Name = "lblPrintFileName";
            this.lblPrintFileName.Size = new System.Drawing.Size(369, 13);
            this.lblPrintFileName.TabIndex = 19;
            this.lblPrintFileName.Text = "22451::Browse for test result file, select the \'Operator ID\' and \'Test ID\' to pri" +
    "nt";
            // 
            // txtSelPrintFileName
            // 
            this.txtSelPrintFileName.BackColor = System.Drawing.Color.White;
            this.txtSelPrintFileName.Location = new System.Drawing.Point(6, 34);
            this.txtSelPrintFileName.Name = "txtSelPrintFileName";
            this.txtSelPrintFileName.ReadOnly = true;
            this.txtSelPrintFileName.Size = new System.Drawing.Size(434, 20);
            this.txtSelPrintFileName.TabIndex = 2;
            this.txtSelPrintFileName.TabStop = false;
            this.txtSelPrintFileName.TextChanged += new System.EventHandler(this.txtSelPrintFileName_TextChanged);
            // 
            // btnBrowsePrintFile
            // 
            this.btnBrowsePrintFile.Location = new System.Drawing.Point(444, 33);
            this.btnBrowsePrintFile.Name = "btnBrowsePrintFile";
            this.btnBrowsePrintFile.Size = new System.Drawing.Size(24, 23);
            this.btnBrowsePrintFile.TabIndex = 3;
            this.btnBrowsePrintFile.Text = "...";
            this.btnBrowsePrintFile.UseVisualStyleBackColor = true;
            this.btnBrowsePrintFile.Click += new System.EventHandler(this.btnBrowsePrintFile_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(393, 239);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "22093::&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.Print_Click);
            // 
            // grpDataFrom
            // 
            this.grpDataFrom.Controls.Add(this.btnDeleteData);
            this.grpDataFrom.Controls.Add(this.lblSelectedFileName);
            this.grpDataFrom.Controls.Add(this.btnDownloadData);
            this.grpDataFrom.Controls.Add(this.txtSelFileName);
            this.grpDataFrom.Location = new System.Drawing.Point(2, 0);
            this.grpDataFrom.Name = "grpDataFrom";
            this.grpDataFrom.Size = new System.Drawing.Size(475, 63);
            this.grpDataFrom.TabIndex = 20;
            this.grpDataFrom.TabStop = false;
            this.grpDataFrom.Text = "Get/Delete Test Results from ProSim 8";
            // 
            // btnDeleteData
            // 
            this.btnDeleteData.Location = new System.Drawing.Point(393, 32);
            this.btnDeleteData.Name = "btnDeleteData";
            this.btnDeleteData.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteData.TabIndex = 17;
            this.btnDeleteData.Text = "22427::&Delete";
            this.btnDeleteData.UseVisualStyleBackColor = true;
            this.btnDeleteData.Click += new System.EventHandler(this.btnDeleteDump_Click);
            // 
            // lblSelectedFileName
            // 
            this.lblSelectedFileName.AutoSize = true;
            this.lblSelectedFileName.Location = new System.Drawing.Point(6, 17);
            this.lblSelectedFileName.Name = "lblSelectedFileName";
            this.lblSelectedFileName.Size = new System.Drawing.Size(213, 13);
            this.lblSelectedFileName.TabIndex = 16;
            this.lblSelectedFileName.Text = "22450::Name the file and click \'Get Results\'";
            this.lblSelectedFileName.Click += new System.EventHandler(this.lblSelectedFileName_Click);
            // 
            // btnDownloadData
            // 
            this.btnDownloadData.Location = new System.Drawing.Point(315, 32);
            this.btnDownloadData.Name = "btnDownloadData";
            this.btnDownloadData.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadData.TabIndex = 1;
            this.btnDownloadData.Text = "22089::&Get Results";
            this.btnDownloadData.UseVisualStyleBackColor = true;
            this.btnDownloadData.Click += new System.EventHandler(this.btnDownloadData_Click);
            // 
            // txtSelFileName
            // 
            this.txtSelFileName.Location = new System.Drawing.Point(6, 33);
            this.txtSelFileName.Name = "txtSelFileName";
            this.txtSelFileName.Size = new System.Drawing.Size(305, 20);
            this.txtSelFileName.TabIndex = 0;
            this.txtSelFileName.Text = "DataDownload.csv";
            this.txtSelFileName.TextChanged += new System.EventHandler(this.txtSelFileName_TextChanged);
            this.txtSelFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSelFileName_KeyDown);
            // 
            // tabAutoSeq
            // 
            this.tabAutoSeq.Controls.Add(this.grpAutoSeq);
            this.tabAutoSeq.Controls.Add(this.grpUploadAutoSeq_Enter);
            this.tabAutoSeq.Location = new System.Drawing.Point(4, 22);
            this.tabAutoSeq.Name = "tabAutoSeq";
            this.tabAutoSeq.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutoSeq.Size = new System.Drawing.Size(484, 336);
            this.tabAutoSeq.TabIndex = 1;
            this.tabAutoSeq.Text = "22082::Autosequence";
            this.tabAutoSeq.UseVisualStyleBackColor = true;
            // 
            // grpAutoSeq
            // 
            this.grpAutoSeq.Controls.Add(this.picbAUSB);
            this.grpAutoSeq.Controls.Add(this.picbAZIG);
            this.grpAutoSeq.Controls.Add(this.btnStart);
            this.grpAutoSeq.Controls.Add(this.btnModifyAutoSeq);
            this.grpAutoSeq.Controls.Add(this.lblNoteAutoSeq);
            this.grpAutoSeq.Controls.Add(this.llbRefresh);
            this.grpAutoSeq.Controls.Add(this.lblConnectMsg);
            this.grpAutoSeq.Controls.Add(this.chkSelectAllAutoSeq);
            this.grpAutoSeq.Controls.Add(this.btnDeleteAll);
            this.grpAutoSeq.Controls.Add(this.lvwAutoSeqName);
            this.grpAutoSeq.Controls.Add(this.btnCreateNewAutoSeq);
            this.grpAutoSeq.Controls.Add(this.btnDeleteSelAutoSeq);
            this.grpAutoSeq.Controls.Add(this.btnDownloadAutoSeq);
            this.grpAutoSeq.Location = new System.Drawing.Point(2, 0);
            this.grpAutoSeq.Name = "grpAutoSeq";
            this.grpAutoSeq.Size = new System.Drawing.Size(475, 260);
            this.grpAutoSeq.TabIndex = 35;
            this.grpAutoSeq.TabStop = false;
            this.grpAutoSeq.Text = "22082::Autosequence";
            this.grpAutoSeq.Enter += new System.EventHandler(this.grpAutoSeq_Enter);
            // 
            // picbAUSB
            // 
            this.picbAUSB.ContextMenuStrip = this.contextMenuStrip1;
            this.picbAUSB.Image = ((System.Drawing.Image)(resources.GetObject("picbAUSB.Image")));
            this.picbAUSB.Location = new System.Drawing.Point(437, 16);
            this.picbAUSB.Name = "picbAUSB";
            this.picbAUSB.Size = new System.Drawing.Size(19, 12);
            this.picbAUSB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbAUSB.TabIndex = 41;
            this.picbAUSB.TabStop = false;
            this.picbAUSB.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disconnectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(134, 26);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // picbAZIG
            // 
            this.picbAZIG.ContextMenuStrip = this.contextMenuStrip1;
            this.picbAZIG.Image = ((System.Drawing.Image)(resources.GetObject("picbAZIG.Image")));
            this.picbAZIG.Location = new System.Drawing.Point(435, 13);
            this.picbAZIG.Name = "picbAZIG";
            this.picbAZIG.Size = new System.Drawing.Size(21, 16);
            this.picbAZIG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbAZIG.TabIndex = 42;
            this.picbAZIG.TabStop = false;
            this.picbAZIG.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(7, 212);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 40;
            this.btnStart.Text = "22421::&Play";
            this.toolTip1.SetToolTip(this.btnStart, "Execute selected autosequence from ProSim 8.");
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnModifyAutoSeq
            // 
            this.btnModifyAutoSeq.Location = new System.Drawing.Point(161, 212);
            this.btnModifyAutoSeq.Name = "btnModifyAutoSeq";
            this.btnModifyAutoSeq.Size = new System.Drawing.Size(75, 23);
            this.btnModifyAutoSeq.TabIndex = 38;
            this.btnModifyAutoSeq.Text = "22189::&Modify";
            this.btnModifyAutoSeq.UseVisualStyleBackColor = true;
            this.btnModifyAutoSeq.Click += new System.EventHandler(this.btnModifyAutoSeq_Click);
            // 
            // lblNoteAutoSeq
            // 
            this.lblNoteAutoSeq.AutoSize = true;
            this.lblNoteAutoSeq.Location = new System.Drawing.Point(7, 197);
            this.lblNoteAutoSeq.Name = "lblNoteAutoSeq";
            this.lblNoteAutoSeq.Size = new System.Drawing.Size(318, 13);
            this.lblNoteAutoSeq.TabIndex = 37;
            this.lblNoteAutoSeq.Text = "22149::* This is a factory autosequence which cannot be deleted.";
            // 
            // llbRefresh
            // 
            this.llbRefresh.AutoSize = true;
            this.llbRefresh.Location = new System.Drawing.Point(395, 15);
            this.llbRefresh.Name = "llbRefresh";
            this.llbRefresh.Size = new System.Drawing.Size(80, 13);
            this.llbRefresh.TabIndex = 17;
            this.llbRefresh.TabStop = true;
            this.llbRefresh.Text = "22095::&Refresh";
            this.llbRefresh.Visible = false;
            this.llbRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbRefresh_LinkClicked);
            // 
            // lblConnectMsg
            // 
            this.lblConnectMsg.AutoSize = true;
            this.lblConnectMsg.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblConnectMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectMsg.Location = new System.Drawing.Point(15, 99);
            this.lblConnectMsg.Name = "lblConnectMsg";
            this.lblConnectMsg.Size = new System.Drawing.Size(452, 15);
            this.lblConnectMsg.TabIndex = 16;
            this.lblConnectMsg.Text = "22096::Please check ProSim 8 is connected and powered ON, and click \'Refresh\'.";
            this.lblConnectMsg.Visible = false;
            // 
            // chkSelectAllAutoSeq
            // 
            this.chkSelectAllAutoSeq.AutoSize = true;
            this.chkSelectAllAutoSeq.Location = new System.Drawing.Point(9, 14);
            this.chkSelectAllAutoSeq.Name = "chkSelectAllAutoSeq";
            this.chkSelectAllAutoSeq.Size = new System.Drawing.Size(106, 17);
            this.chkSelectAllAutoSeq.TabIndex = 12;
            this.chkSelectAllAutoSeq.Text = "22094::Select &All";
            this.chkSelectAllAutoSeq.UseVisualStyleBackColor = true;
            this.chkSelectAllAutoSeq.CheckedChanged += new System.EventHandler(this.chkSelectAllAutoSeq_CheckedChanged);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(393, 212);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAll.TabIndex = 11;
            this.btnDeleteAll.Text = "22099::D&el All";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // lvwAutoSeqName
            // 
            this.lvwAutoSeqName.BackColor = System.Drawing.SystemColors.Window;
            this.lvwAutoSeqName.CheckBoxes = true;
            this.lvwAutoSeqName.Location = new System.Drawing.Point(7, 31);
            this.lvwAutoSeqName.Name = "lvwAutoSeqName";
            this.lvwAutoSeqName.Size = new System.Drawing.Size(461, 165);
            this.lvwAutoSeqName.TabIndex = 15;
            this.lvwAutoSeqName.TabStop = false;
            this.lvwAutoSeqName.UseCompatibleStateImageBehavior = false;
            this.lvwAutoSeqName.View = System.Windows.Forms.View.List;
            this.lvwAutoSeqName.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwAutoSeqName_ItemChecked);
            this.lvwAutoSeqName.SelectedIndexChanged += new System.EventHandler(this.lvwAutoSeqName_SelectedIndexChanged);
            this.lvwAutoSeqName.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwAutoSeqName_ItemSelectionChanged);
            // 
            // btnCreateNewAutoSeq
            // 
            this.btnCreateNewAutoSeq.Location = new System.Drawing.Point(84, 212);
            this.btnCreateNewAutoSeq.Name = "btnCreateNewAutoSeq";
            this.btnCreateNewAutoSeq.Size = new System.Drawing.Size(75, 23);
            this.btnCreateNewAutoSeq.TabIndex = 7;
            this.btnCreateNewAutoSeq.Text = "22097::&Create";
            this.btnCreateNewAutoSeq.UseVisualStyleBackColor = true;
            this.btnCreateNewAutoSeq.Click += new System.EventHandler(this.btnCreateNewAutoSeq_Click);
            // 
            // btnDeleteSelAutoSeq
            // 
            this.btnDeleteSelAutoSeq.Location = new System.Drawing.Point(315, 212);
            this.btnDeleteSelAutoSeq.Name = "btnDeleteSelAutoSeq";
            this.btnDeleteSelAutoSeq.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteSelAutoSeq.TabIndex = 9;
            this.btnDeleteSelAutoSeq.Text = "22090::&Del Custom";
            this.btnDeleteSelAutoSeq.UseVisualStyleBackColor = true;
            this.btnDeleteSelAutoSeq.Click += new System.EventHandler(this.btnDeleteSelAutoSeq_Click);
            // 
            // btnDownloadAutoSeq
            // 
            this.btnDownloadAutoSeq.Location = new System.Drawing.Point(238, 212);
            this.btnDownloadAutoSeq.Name = "btnDownloadAutoSeq";
            this.btnDownloadAutoSeq.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadAutoSeq.TabIndex = 8;
            this.btnDownloadAutoSeq.Text = "22098::&Get From...";
            this.btnDownloadAutoSeq.UseVisualStyleBackColor = true;
            this.btnDownloadAutoSeq.Click += new System.EventHandler(this.DownloadAutoSeq_Click);
            // 
            // grpUploadAutoSeq_Enter
            // 
            this.grpUploadAutoSeq_Enter.Controls.Add(this.chkRepeat);
            this.grpUploadAutoSeq_Enter.Controls.Add(this.btnUploadAutoSeq);
            this.grpUploadAutoSeq_Enter.Controls.Add(this.btnBrowseAutoSeqFile);
            this.grpUploadAutoSeq_Enter.Controls.Add(this.label9);
            this.grpUploadAutoSeq_Enter.Controls.Add(this.txtAutoSeq);
            this.grpUploadAutoSeq_Enter.Location = new System.Drawing.Point(2, 260);
            this.grpUploadAutoSeq_Enter.Name = "grpUploadAutoSeq_Enter";
            this.grpUploadAutoSeq_Enter.Size = new System.Drawing.Size(475, 91);
            this.grpUploadAutoSeq_Enter.TabIndex = 36;
            this.grpUploadAutoSeq_Enter.TabStop = false;
            this.grpUploadAutoSeq_Enter.Text = "22100::Send To ProSim";
            // 
            // chkRepeat
            // 
            this.chkRepeat.AutoSize = true;
            this.chkRepeat.Location = new System.Drawing.Point(7, 24);
            this.chkRepeat.Name = "chkRepeat";
            this.chkRepeat.Size = new System.Drawing.Size(169, 17);
            this.chkRepeat.TabIndex = 41;
            this.chkRepeat.Text = "22422::&Repeat Autosequence";
            this.chkRepeat.UseVisualStyleBackColor = true;
            // 
            // btnUploadAutoSeq
            // 
            this.btnUploadAutoSeq.Location = new System.Drawing.Point(393, 62);
            this.btnUploadAutoSeq.Name = "btnUploadAutoSeq";
            this.btnUploadAutoSeq.Size = new System.Drawing.Size(75, 23);
            this.btnUploadAutoSeq.TabIndex = 14;
            this.btnUploadAutoSeq.Text = "22151::&Send To...";
            this.btnUploadAutoSeq.UseVisualStyleBackColor = true;
            this.btnUploadAutoSeq.Click += new System.EventHandler(this.btnUploadAutoSeq_Click);
            // 
            // btnBrowseAutoSeqFile
            // 
            this.btnBrowseAutoSeqFile.Location = new System.Drawing.Point(365, 62);
            this.btnBrowseAutoSeqFile.Name = "btnBrowseAutoSeqFile";
            this.btnBrowseAutoSeqFile.Size = new System.Drawing.Size(25, 23);
            this.btnBrowseAutoSeqFile.TabIndex = 13;
            this.btnBrowseAutoSeqFile.Text = "...";
            this.btnBrowseAutoSeqFile.UseVisualStyleBackColor = true;
            this.btnBrowseAutoSeqFile.Click += new System.EventHandler(this.btnBrowseAutoSeqFile_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "22101::Autosequence File (*.pas)";
            // 
            // txtAutoSeq
            // 
            this.txtAutoSeq.BackColor = System.Drawing.Color.White;
            this.txtAutoSeq.Location = new System.Drawing.Point(7, 63);
            this.txtAutoSeq.Name = "txtAutoSeq";
            this.txtAutoSeq.ReadOnly = true;
            this.txtAutoSeq.Size = new System.Drawing.Size(354, 20);
            this.txtAutoSeq.TabIndex = 38;
            this.txtAutoSeq.TabStop = false;
            this.txtAutoSeq.TextChanged += new System.EventHandler(this.txtAutoSeq_TextChanged);
            // 
            // tabPreset
            // 
            this.tabPreset.Controls.Add(this.grpPreset);
            this.tabPreset.Controls.Add(this.grpUploadPresets);
            this.tabPreset.Location = new System.Drawing.Point(4, 22);
            this.tabPreset.Name = "tabPreset";
            this.tabPreset.Padding = new System.Windows.Forms.Padding(3);
            this.tabPreset.Size = new System.Drawing.Size(484, 336);
            this.tabPreset.TabIndex = 2;
            this.tabPreset.Text = "22083::Presets";
            this.tabPreset.UseVisualStyleBackColor = true;
            // 
            // grpPreset
            // 
            this.grpPreset.Controls.Add(this.picbpZIG);
            this.grpPreset.Controls.Add(this.picbpUSB);
            this.grpPreset.Controls.Add(this.btnModifyPreset);
            this.grpPreset.Controls.Add(this.lblConnectMsg2);
            this.grpPreset.Controls.Add(this.lblNotePreset);
            this.grpPreset.Controls.Add(this.lnkRefreshPresets);
            this.grpPreset.Controls.Add(this.chkSelectAllPresets);
            this.grpPreset.Controls.Add(this.DeletePreset);
            this.grpPreset.Controls.Add(this.lvwPreset);
            this.grpPreset.Controls.Add(this.btnCreateNewPreset);
            this.grpPreset.Controls.Add(this.btnDownloadPreset);
            this.grpPreset.Location = new System.Drawing.Point(2, 0);
            this.grpPreset.Name = "grpPreset";
            this.grpPreset.Size = new System.Drawing.Size(475, 260);
            this.grpPreset.TabIndex = 33;
            this.grpPreset.TabStop = false;
            this.grpPreset.Text = "22083::Presets";
            // 
            // picbpZIG
            // 
            this.picbpZIG.ContextMenuStrip = this.contextMenuStrip1;
            this.picbpZIG.Image = ((System.Drawing.Image)(resources.GetObject("picbpZIG.Image")));
            this.picbpZIG.Location = new System.Drawing.Point(435, 13);
            this.picbpZIG.Name = "picbpZIG";
            this.picbpZIG.Size = new System.Drawing.Size(21, 16);
            this.picbpZIG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbpZIG.TabIndex = 42;
            this.picbpZIG.TabStop = false;
            this.picbpZIG.Visible = false;
            // 
            // picbpUSB
            // 
            this.picbpUSB.ContextMenuStrip = this.contextMenuStrip1;
            this.picbpUSB.Image = ((System.Drawing.Image)(resources.GetObject("picbpUSB.Image")));
            this.picbpUSB.Location = new System.Drawing.Point(439, 16);
            this.picbpUSB.Name = "picbpUSB";
            this.picbpUSB.Size = new System.Drawing.Size(19, 12);
            this.picbpUSB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbpUSB.TabIndex = 41;
            this.picbpUSB.TabStop = false;
            this.picbpUSB.Visible = false;
            // 
            // btnModifyPreset
            // 
            this.btnModifyPreset.Location = new System.Drawing.Point(238, 212);
            this.btnModifyPreset.Name = "btnModifyPreset";
            this.btnModifyPreset.Size = new System.Drawing.Size(75, 23);
            this.btnModifyPreset.TabIndex = 40;
            this.btnModifyPreset.Text = "22189::&Modify";
            this.btnModifyPreset.UseVisualStyleBackColor = true;
            this.btnModifyPreset.Click += new System.EventHandler(this.btnModifyPreset_Click);
            // 
            // lblConnectMsg2
            // 
            this.lblConnectMsg2.AutoSize = true;
            this.lblConnectMsg2.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblConnectMsg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectMsg2.Location = new System.Drawing.Point(15, 91);
            this.lblConnectMsg2.Name = "lblConnectMsg2";
            this.lblConnectMsg2.Size = new System.Drawing.Size(452, 15);
            this.lblConnectMsg2.TabIndex = 39;
            this.lblConnectMsg2.Text = "22096::Please check ProSim 8 is connected and powered ON, and click \'Refresh\'.";
            this.lblConnectMsg2.Visible = false;
            // 
            // lblNotePreset
            // 
            this.lblNotePreset.AutoSize = true;
            this.lblNotePreset.Location = new System.Drawing.Point(7, 197);
            this.lblNotePreset.Name = "lblNotePreset";
            this.lblNotePreset.Size = new System.Drawing.Size(409, 13);
            this.lblNotePreset.TabIndex = 38;
            this.lblNotePreset.Text = "22152::* This is a factory preset which cannot be selected and get from the ProSi" +
    "m 8.";
            // 
            // lnkRefreshPresets
            // 
            this.lnkRefreshPresets.AutoSize = true;
            this.lnkRefreshPresets.Location = new System.Drawing.Point(395, 15);
            this.lnkRefreshPresets.Name = "lnkRefreshPresets";
            this.lnkRefreshPresets.Size = new System.Drawing.Size(80, 13);
            this.lnkRefreshPresets.TabIndex = 22;
            this.lnkRefreshPresets.TabStop = true;
            this.lnkRefreshPresets.Text = "22095::&Refresh";
            this.lnkRefreshPresets.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshPresets_LinkClicked);
            // 
            // chkSelectAllPresets
            // 
            this.chkSelectAllPresets.AutoSize = true;
            this.chkSelectAllPresets.Location = new System.Drawing.Point(9, 14);
            this.chkSelectAllPresets.Name = "chkSelectAllPresets";
            this.chkSelectAllPresets.Size = new System.Drawing.Size(106, 17);
            this.chkSelectAllPresets.TabIndex = 20;
            this.chkSelectAllPresets.Text = "22094::Select &All";
            this.chkSelectAllPresets.UseVisualStyleBackColor = true;
            this.chkSelectAllPresets.CheckedChanged += new System.EventHandler(this.SelectAllPresets_CheckedChanged);
            // 
            // DeletePreset
            // 
            this.DeletePreset.Location = new System.Drawing.Point(393, 212);
            this.DeletePreset.Name = "DeletePreset";
            this.DeletePreset.Size = new System.Drawing.Size(75, 23);
            this.DeletePreset.TabIndex = 18;
            this.DeletePreset.Text = "22103::Restore &Original";
            this.DeletePreset.UseVisualStyleBackColor = true;
            this.DeletePreset.Click += new System.EventHandler(this.DeletePreset_Click);
            // 
            // lvwPreset
            // 
            this.lvwPreset.CheckBoxes = true;
            this.lvwPreset.Location = new System.Drawing.Point(7, 31);
            this.lvwPreset.Name = "lvwPreset";
            this.lvwPreset.Size = new System.Drawing.Size(461, 165);
            this.lvwPreset.TabIndex = 21;
            this.lvwPreset.TabStop = false;
            this.lvwPreset.UseCompatibleStateImageBehavior = false;
            this.lvwPreset.View = System.Windows.Forms.View.List;
            this.lvwPreset.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwPreset_ItemChecked);
            this.lvwPreset.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwPreset_ItemSelectionChanged);
            // 
            // btnCreateNewPreset
            // 
            this.btnCreateNewPreset.Location = new System.Drawing.Point(161, 212);
            this.btnCreateNewPreset.Name = "btnCreateNewPreset";
            this.btnCreateNewPreset.Size = new System.Drawing.Size(75, 23);
            this.btnCreateNewPreset.TabIndex = 16;
            this.btnCreateNewPreset.Text = "22097::&Create";
            this.btnCreateNewPreset.UseVisualStyleBackColor = true;
            this.btnCreateNewPreset.Click += new System.EventHandler(this.btnCreateNewPreset_Click);
            // 
            // btnDownloadPreset
            // 
            this.btnDownloadPreset.Location = new System.Drawing.Point(315, 212);
            this.btnDownloadPreset.Name = "btnDownloadPreset";
            this.btnDownloadPreset.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadPreset.TabIndex = 17;
            this.btnDownloadPreset.Text = "22098::&Get From...";
            this.btnDownloadPreset.UseVisualStyleBackColor = true;
            this.btnDownloadPreset.Click += new System.EventHandler(this.btnDownloadPreset_Click);
            // 
            // grpUploadPresets
            // 
            this.grpUploadPresets.Controls.Add(this.cboPresetLoc);
            this.grpUploadPresets.Controls.Add(this.lblPresetLoc);
            this.grpUploadPresets.Controls.Add(this.btnBrowsePresetFile);
            this.grpUploadPresets.Controls.Add(this.lblUploadPresetFileName);
            this.grpUploadPresets.Controls.Add(this.txtUploadPresetFile);
            this.grpUploadPresets.Controls.Add(this.btnUploadPreset);
            this.grpUploadPresets.Location = new System.Drawing.Point(2, 260);
            this.grpUploadPresets.Name = "grpUploadPresets";
            this.grpUploadPresets.Size = new System.Drawing.Size(475, 91);
            this.grpUploadPresets.TabIndex = 34;
            this.grpUploadPresets.TabStop = false;
            this.grpUploadPresets.Text = "22100::Send To ProSim";
            // 
            // cboPresetLoc
            // 
            this.cboPresetLoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPresetLoc.FormattingEnabled = true;
            this.cboPresetLoc.Location = new System.Drawing.Point(94, 20);
            this.cboPresetLoc.Name = "cboPresetLoc";
            this.cboPresetLoc.Size = new System.Drawing.Size(121, 21);
            this.cboPresetLoc.TabIndex = 22;
            // 
            // lblPresetLoc
            // 
            this.lblPresetLoc.AutoSize = true;
            this.lblPresetLoc.Location = new System.Drawing.Point(7, 24);
            this.lblPresetLoc.Name = "lblPresetLoc";
            this.lblPresetLoc.Size = new System.Drawing.Size(117, 13);
            this.lblPresetLoc.TabIndex = 30;
            this.lblPresetLoc.Text = "22105::Preset Location";
            // 
            // btnBrowsePresetFile
            // 
            this.btnBrowsePresetFile.Location = new System.Drawing.Point(365, 62);
            this.btnBrowsePresetFile.Name = "btnBrowsePresetFile";
            this.btnBrowsePresetFile.Size = new System.Drawing.Size(25, 23);
            this.btnBrowsePresetFile.TabIndex = 23;
            this.btnBrowsePresetFile.Text = "...";
            this.btnBrowsePresetFile.UseVisualStyleBackColor = true;
            this.btnBrowsePresetFile.Click += new System.EventHandler(this.btnBrowsePresetFile_Click);
            // 
            // lblUploadPresetFileName
            // 
            this.lblUploadPresetFileName.AutoSize = true;
            this.lblUploadPresetFileName.Location = new System.Drawing.Point(7, 47);
            this.lblUploadPresetFileName.Name = "lblUploadPresetFileName";
            this.lblUploadPresetFileName.Size = new System.Drawing.Size(128, 13);
            this.lblUploadPresetFileName.TabIndex = 31;
            this.lblUploadPresetFileName.Text = "22456::Presets File (*.ppr)";
            // 
            // txtUploadPresetFile
            // 
            this.txtUploadPresetFile.BackColor = System.Drawing.Color.White;
            this.txtUploadPresetFile.Location = new System.Drawing.Point(7, 63);
            this.txtUploadPresetFile.Name = "txtUploadPresetFile";
            this.txtUploadPresetFile.ReadOnly = true;
            this.txtUploadPresetFile.Size = new System.Drawing.Size(354, 20);
            this.txtUploadPresetFile.TabIndex = 32;
            this.txtUploadPresetFile.TabStop = false;
            this.txtUploadPresetFile.TextChanged += new System.EventHandler(this.txtUploadPresetFile_TextChanged);
            // 
            // btnUploadPreset
            // 
            this.btnUploadPreset.Location = new System.Drawing.Point(393, 62);
            this.btnUploadPreset.Name = "btnUploadPreset";
            this.btnUploadPreset.Size = new System.Drawing.Size(75, 23);
            this.btnUploadPreset.TabIndex = 24;
            this.btnUploadPreset.Text = "22151::&Send To...";
            this.btnUploadPreset.UseVisualStyleBackColor = true;
            this.btnUploadPreset.Click += new System.EventHandler(this.btnUploadPreset_Click);
            // 
            // tabRCurve
            // 
            this.tabRCurve.Controls.Add(this.groupBox3);
            this.tabRCurve.Controls.Add(this.groupBox2);
            this.tabRCurve.Controls.Add(this.groupBox1);
            this.tabRCurve.Controls.Add(this.grpRCurve);
            this.tabRCurve.Location = new System.Drawing.Point(4, 22);
            this.tabRCurve.Name = "tabRCurve";
            this.tabRCurve.Padding = new System.Windows.Forms.Padding(3);
            this.tabRCurve.Size = new System.Drawing.Size(484, 336);
            this.tabRCurve.TabIndex = 3;
            this.tabRCurve.Text = "22003::R-Curve";
            this.tabRCurve.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnLoadRCurve);
            this.groupBox3.Controls.Add(this.lblLoadRCurve);
            this.groupBox3.Location = new System.Drawing.Point(8, 253);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(465, 75);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "22461::View Custom R-Curves";
            // 
            // btnLoadRCurve
            // 
            this.btnLoadRCurve.Location = new System.Drawing.Point(384, 30);
            this.btnLoadRCurve.Name = "btnLoadRCurve";
            this.btnLoadRCurve.Size = new System.Drawing.Size(75, 23);
            this.btnLoadRCurve.TabIndex = 1;
            this.btnLoadRCurve.Text = "22463::&View";
            this.btnLoadRCurve.UseVisualStyleBackColor = true;
            this.btnLoadRCurve.Click += new System.EventHandler(this.btnLoadRCurve_Click);
            // 
            // lblLoadRCurve
            // 
            this.lblLoadRCurve.AutoSize = true;
            this.lblLoadRCurve.Location = new System.Drawing.Point(12, 35);
            this.lblLoadRCurve.Name = "lblLoadRCurve";
            this.lblLoadRCurve.Size = new System.Drawing.Size(296, 13);
            this.lblLoadRCurve.TabIndex = 0;
            this.lblLoadRCurve.Text = "22462::Click \'View\' to load all custom R-Curves from ProSim 8";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDelRCurve);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(8, 173);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(465, 75);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "22460::Delete R-Curves";
            // 
            // btnDelRCurve
            // 
            this.btnDelRCurve.Location = new System.Drawing.Point(384, 29);
            this.btnDelRCurve.Name = "btnDelRCurve";
            this.btnDelRCurve.Size = new System.Drawing.Size(75, 23);
            this.btnDelRCurve.TabIndex = 1;
            this.btnDelRCurve.Text = "22427::&Delete";
            this.btnDelRCurve.UseVisualStyleBackColor = true;
            this.btnDelRCurve.Click += new System.EventHandler(this.btnDelRCurve_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(305, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "22438::Click \'Delete\' to delete all custom R-Curves on ProSim 8";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnCreateNewRCurve);
            this.groupBox1.Location = new System.Drawing.Point(8, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 75);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "22003::R-Curve";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "22154::Click \'Create\' to create new or modify existing R-Curve";
            // 
            // btnCreateNewRCurve
            // 
            this.btnCreateNewRCurve.Location = new System.Drawing.Point(384, 26);
            this.btnCreateNewRCurve.Name = "btnCreateNewRCurve";
            this.btnCreateNewRCurve.Size = new System.Drawing.Size(75, 23);
            this.btnCreateNewRCurve.TabIndex = 24;
            this.btnCreateNewRCurve.Text = "22097::&Create";
            this.btnCreateNewRCurve.UseVisualStyleBackColor = true;
            this.btnCreateNewRCurve.Click += new System.EventHandler(this.CreateNewRCurve_Click);
            // 
            // grpRCurve
            // 
            this.grpRCurve.Controls.Add(this.btnBrowseRCurveFile);
            this.grpRCurve.Controls.Add(this.lblRCurveFile);
            this.grpRCurve.Controls.Add(this.txtRCurveFile);
            this.grpRCurve.Controls.Add(this.btnUploadRCurve);
            this.grpRCurve.Location = new System.Drawing.Point(8, 93);
            this.grpRCurve.Name = "grpRCurve";
            this.grpRCurve.Size = new System.Drawing.Size(465, 75);
            this.grpRCurve.TabIndex = 30;
            this.grpRCurve.TabStop = false;
            this.grpRCurve.Text = "22100::Send To ProSim";
            // 
            // btnBrowseRCurveFile
            // 
            this.btnBrowseRCurveFile.Location = new System.Drawing.Point(353, 36);
            this.btnBrowseRCurveFile.Name = "btnBrowseRCurveFile";
            this.btnBrowseRCurveFile.Size = new System.Drawing.Size(25, 23);
            this.btnBrowseRCurveFile.TabIndex = 25;
            this.btnBrowseRCurveFile.Text = "...";
            this.btnBrowseRCurveFile.UseVisualStyleBackColor = true;
            this.btnBrowseRCurveFile.Click += new System.EventHandler(this.btnBrowseRCurveFile_Click);
            // 
            // lblRCurveFile
            // 
            this.lblRCurveFile.AutoSize = true;
            this.lblRCurveFile.Location = new System.Drawing.Point(12, 19);
            this.lblRCurveFile.Name = "lblRCurveFile";
            this.lblRCurveFile.Size = new System.Drawing.Size(132, 13);
            this.lblRCurveFile.TabIndex = 28;
            this.lblRCurveFile.Text = "22108::R-Curve File (*.prv)";
            // 
            // txtRCurveFile
            // 
            this.txtRCurveFile.BackColor = System.Drawing.Color.White;
            this.txtRCurveFile.Location = new System.Drawing.Point(15, 36);
            this.txtRCurveFile.Name = "txtRCurveFile";
            this.txtRCurveFile.ReadOnly = true;
            this.txtRCurveFile.Size = new System.Drawing.Size(332, 20);
            this.txtRCurveFile.TabIndex = 27;
            this.txtRCurveFile.TabStop = false;
            this.txtRCurveFile.TextChanged += new System.EventHandler(this.txtRCurveFile_TextChanged);
            // 
            // btnUploadRCurve
            // 
            this.btnUploadRCurve.Location = new System.Drawing.Point(384, 36);
            this.btnUploadRCurve.Name = "btnUploadRCurve";
            this.btnUploadRCurve.Size = new System.Drawing.Size(75, 23);
            this.btnUploadRCurve.TabIndex = 26;
            this.btnUploadRCurve.Text = "22151::&Send To...";
            this.btnUploadRCurve.UseVisualStyleBackColor = true;
            this.btnUploadRCurve.Click += new System.EventHandler(this.btnUploadRCurve_Click);
            // 
            // tabUploadFW
            // 
            this.tabUploadFW.Location = new System.Drawing.Point(4, 22);
            this.tabUploadFW.Name = "tabUploadFW";
            this.tabUploadFW.Padding = new System.Windows.Forms.Padding(3);
            this.tabUploadFW.Size = new System.Drawing.Size(484, 336);
            this.tabUploadFW.TabIndex = 4;
            this.tabUploadFW.Text = "22085::Update Firmware";
            this.tabUploadFW.UseVisualStyleBackColor = true;
            // 
            // m_imageListTreeView
            // 
            // Mono can't keep an ImageListStreamer in the resources: the nine images (blank
            // placeholders) are added one by one instead of reading m_imageListTreeView.ImageStream.
            for (int intImage = 0; intImage < 9; intImage++)
                this.m_imageListTreeView.Images.Add((System.Drawing.Image)(resources.GetObject("m_imageListTreeView.Image")));
            this.m_imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageListTreeView.Images.SetKeyName(0, "");
            this.m_imageListTreeView.Images.SetKeyName(1, "");
            this.m_imageListTreeView.Images.SetKeyName(2, "");
            this.m_imageListTreeView.Images.SetKeyName(3, "");
            this.m_imageListTreeView.Images.SetKeyName(4, "");
            this.m_imageListTreeView.Images.SetKeyName(5, "");
            this.m_imageListTreeView.Images.SetKeyName(6, "");
            this.m_imageListTreeView.Images.SetKeyName(7, "");
            this.m_imageListTreeView.Images.SetKeyName(8, "");
            // 
            // prnDoc
            // 
            this.prnDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDoc_BeginPrint);
            this.prnDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prnDoc_PrintPage);
            this.prnDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDoc_EndPrint);
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 355);
            this.Controls.Add(this.tabMFTMiniPulgIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "22080::ProSim 8 Mini";
            this.Load += new System.EventHandler(this.MainScreen_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainScreen_FormClosing);
            this.tabMFTMiniPulgIn.ResumeLayout(false);
            this.tabDataDownload.ResumeLayout(false);
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.grpDataFrom.ResumeLayout(false);
            this.grpDataFrom.PerformLayout();
            this.tabAutoSeq.ResumeLayout(false);
            this.grpAutoSeq.ResumeLayout(false);
            this.grpAutoSeq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbAUSB)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picbAZIG)).EndInit();
            this.grpUploadAutoSeq_Enter.ResumeLayout(false);
            this.grpUploadAutoSeq_Enter.PerformLayout();
            this.tabPreset.ResumeLayout(false);
            this.grpPreset.ResumeLayout(false);
            this.grpPreset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbpZIG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbpUSB)).EndInit();
            this.grpUploadPresets.ResumeLayout(false);
            this.grpUploadPresets.PerformLayout();
            this.tabRCurve.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpRCurve.ResumeLayout(false);
            this.grpRCurve.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TabControl tabMFTMiniPulgIn;
        private TabPage tabDataDownload;
        private TabPage tabAutoSeq;
        private TextBox txtSelFileName;
        private TabPage tabPreset;
        private Button btnUploadPreset;
        private TextBox txtUploadPresetFile;
        private Label lblUploadPresetFileName;
        private Button btnBrowsePresetFile;
        private TabPage tabUploadFW;
        private TabPage tabRCurve;
        private ImageList m_imageListTreeView;
        private LinkLabel llbRefresh;
        private GroupBox grpRCurve;
        private Button btnUploadRCurve;
        private TextBox txtRCurveFile;
        private Label lblRCurveFile;
        private Button btnBrowseRCurveFile;
        private GroupBox grpDataFrom;
        private Button btnDownloadData;
        private GroupBox grpAutoSeq;
        private GroupBox grpUploadAutoSeq_Enter;
        private Button btnUploadAutoSeq;
        private Button btnBrowseAutoSeqFile;
        private Label label9;
        private TextBox txtAutoSeq;
        private GroupBox grpPreset;
        private GroupBox grpUploadPresets;
        private Label lblPresetLoc;
        private ComboBox cboPresetLoc;
        private GroupBox groupBox1;
        private Label label1;
        private Button btnCreateNewRCurve;
        private GroupBox groupBox2;
        private Button btnDelRCurve;
        private Label label2;
        private GroupBox groupBox3;
        private Button btnLoadRCurve;
        private Label lblLoadRCurve;
        private Label lblSelectedFileName;
        private Button btnDeleteAll;
        private Button btnDeleteSelAutoSeq;
        private CheckBox chkSelectAllPresets;
        private Button DeletePreset;
        private ListView lvwPreset;
        private Button btnCreateNewPreset;
        private Button btnDownloadPreset;
        private Button btnDownloadAutoSeq;
        private Button btnCreateNewAutoSeq;
        private Button btnDeleteData;
        private CheckBox chkSelectAllAutoSeq;
        private ListView lvwAutoSeqName;
        private LinkLabel lnkRefreshPresets;
        private Label lblConnectMsg;
        private Label lblConnectMsg2;
        private Label lblNotePreset;
        private Label lblNoteAutoSeq;
        private Button btnModifyAutoSeq;
        private Button btnStart;
        private CheckBox chkRepeat;
        private PictureBox picbAUSB;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private PictureBox picbpUSB;
        private PictureBox picbpZIG;
        private Button btnModifyPreset;
        private PictureBox picbAZIG;
        private GroupBox grpPrint;
        private TextBox txtSelPrintFileName;
        private Button btnBrowsePrintFile;
        private Button btnPrint;
        private System.Drawing.Printing.PrintDocument prnDoc;
        private Label lblPrintFileName;
        private TextBox TxtPrintTitle;
        private ListView listviewTID;
        private ListView listviewOPID;
        private Label label3;
        private Label label4;
        private Label label5;
        private CheckBox ChkSelAll_TID;
        private ToolTip toolTip1;
    }
}
