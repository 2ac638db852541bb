/*
 * A Windows Forms settings page lets a host edit one NIBPConfig object. Initialize casts the
 * incoming ConfigurationData and keeps its test ID and NIBPConfig. It then fills the lists and
 * loads every control while booInit is true, so the handlers those loads trigger store and report
 * nothing. After that, a user edit runs a handler that writes the new value into the NIBPConfig
 * and calls GlobalClasses.SendCallBackChange with the host's ICallBack. Pressures live as whole
 * mmHg numbers on the sliders and in the configuration; kPa appears only as text computed for
 * display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ansurCore;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// Settings page hosted through ICustomControl. Every edit is written into the NIBPConfig held
    /// in _nibpcConfiguration, and then SendCallBackChange tells the host through _icbEvent.
    /// </summary>
    public class NIBPConfiguration : UserControl, ICustomControl
    {
        #region Member Variables

        /// <summary>
        /// Owns the components created with it, here the ToolTip ttTextTip; Dispose releases this
        /// container when disposing is true.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.GroupBox grpTGSettings;
        private System.Windows.Forms.Label lblTestGuide;
        /// <summary>
        /// Test guide ActiveX control filled by ShowSettings in Initialize; its Change event is
        /// forwarded to the host by axtgSettings_Change, and Resize stretches its height to the
        /// group box.
        /// </summary>
        private AxansurView.AxXTestGuideSettings axtgSettings;
        private System.Windows.Forms.GroupBox grpNIBP;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.Label lblDuration;
        /// <summary>
        /// Its checked state is stored as IndefiniteProperty 1 or 0, and UpdateDuration enables or
        /// disables the duration text box and slider from it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIndefinite;
        private System.Windows.Forms.Label lblPresMeasUnit;
        private System.Windows.Forms.ComboBox cboPresMeasUnit;
        private System.Windows.Forms.Label lblPulseVol;
        private System.Windows.Forms.ComboBox cboPulseVol;
        private System.Windows.Forms.Label lblSelectedPreset;
        /// <summary>
        /// Shares the location 3,103 inside pnlDynamic with cboSelectedPresetNeonatal, so
        /// DisplayGroupBox and UpdatePatient keep only one of the two visible at a time.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSelectedPresetAdult;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.ComboBox cboPatient;
        private System.Windows.Forms.Label lblArrhythmia;
        private System.Windows.Forms.ComboBox cboArrhythmia;
        private System.Windows.Forms.TextBox txtDiastole;
        private System.Windows.Forms.Label lblmmHg2;
        private System.Windows.Forms.Label lblDiastolic;
        private System.Windows.Forms.TextBox txtSystole;
        private System.Windows.Forms.Label lblmmHg1;
        private System.Windows.Forms.Label lblSystolic;
        private System.Windows.Forms.TextBox txtBPM;
        private System.Windows.Forms.Label lblBPM;
        private System.Windows.Forms.Label lblHeartRate;
        /// <summary>
        /// Holds the arrhythmia, patient, preset, pulse volume, envelope shift, systolic/diastolic
        /// and heart-rate controls; DisplayGroupBox shows it only for test 710.
        /// </summary>
        private System.Windows.Forms.Panel pnlDynamic;
        /// <summary>
        /// Holds the target pressure label, text box and slider; DisplayGroupBox shows it for tests
        /// 720, 730 and 740, raised above pnlDynamic, which it overlaps.
        /// </summary>
        private System.Windows.Forms.Panel pnlLeaPres;
        private System.Windows.Forms.TextBox txtTargetPressure;
        private System.Windows.Forms.Label lblmmHg3;
        private System.Windows.Forms.Label lblTargetPressure;
        private System.Windows.Forms.ComboBox cboSelectedPresetNeonatal;
        private System.Windows.Forms.Label lblmmHg;
        /// <summary>
        /// Wraps both pressure sliders and their text boxes, so UpdateAdult and
        /// UpdatePresetNeonatal can lock or unlock the pair with one Enabled assignment.
        /// </summary>
        private System.Windows.Forms.Panel pnlSysDiastole;
        /// <summary>
        /// Docked at the bottom; Initialize sets its caption from the test ID, and
        /// NIBPConfiguration_Resize uses its Height to size the two group boxes above it.
        /// </summary>
        private AxansurView.AxXHelpText HelpText;
        private System.Windows.Forms.Label lblPulseVolUnit;
        private System.Windows.Forms.Label lblProSimModel;
        /// <summary>
        /// Item 0 and item 1 are added in InitGUI; the selected position is stored as
        /// ProSimModelIndex and decides the heart-rate slider's SmallChange.
        /// </summary>
        private System.Windows.Forms.ComboBox cboProSimModel;
        /// <summary>
        /// Each slider sits in its own small panel at a negative offset, so the panel clips the top
        /// and bottom of the 45-pixel-high TrackBar; for example, the 30-pixel pnlSystoleTkb shows
        /// only part of tkbSystole.
        /// </summary>
        private System.Windows.Forms.Panel pnlSystoleTkb;
        private System.Windows.Forms.TrackBar tkbSystole;
        private System.Windows.Forms.Panel pnlPressureTkb;
        private System.Windows.Forms.TrackBar tkbTargetPressure;
        private System.Windows.Forms.Panel pnlHRTkb;
        private System.Windows.Forms.TrackBar tkbHeartRate;
        private System.Windows.Forms.Panel pnlDiaTkb;
        private System.Windows.Forms.TrackBar tkbDiastole;
        private System.Windows.Forms.Panel pnlDurationTkb;
        private System.Windows.Forms.TrackBar tkbDuration;
        /// <summary>
        /// Attached to the read-only text boxes in InitializeComponent to point users at the
        /// sliders.
        /// </summary>
        private System.Windows.Forms.ToolTip ttTextTip;
        private System.Windows.Forms.Label lblEnvShift;
        private System.Windows.Forms.Label lblEnvelopShiftPercent;
        private System.Windows.Forms.ComboBox cboEnvShift;
        /// <summary>
        /// Mirrors the host's Locked setting; the ICustomControl.Locked setter also toggles Enabled
        /// from it.
        /// </summary>
        private bool boolLocked = false;
        /// <summary>
        /// Assigned only through ICustomControl.CallBack and passed to each SendCallBackChange
        /// call, so the handlers read whatever callback the host set most recently.
        /// </summary>
        private ICallBack _icbEvent;
        /// <summary>
        /// While true, control events update nothing and report nothing to the host.
        /// </summary>
        private bool booInit = false;
        /// <summary>
        /// Handlers check this for null before use. The Update* helpers do not check, so they must
        /// only run once it is set.
        /// </summary>
        private NIBPConfig _nibpcConfiguration = null;
        /// <summary>
        /// Chooses which panels DisplayGroupBox shows.
        /// </summary>
        private int intTestID;


        #endregion

        #region Dispose properties
        /// <summary>
        /// Releases the component container only when called from Dispose(), not from a finalizer,
        /// and then lets UserControl dispose its child controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The slider Minimum/Maximum set here are the limits that UpdatePressure and the text
        /// handlers clamp to. Systolic is 35..255, diastolic 15..195, target 40..400, heart rate
        /// 30..240 and duration 1..300. Every preset pair in UpdateAdult and UpdatePresetNeonatal
        /// must stay inside these ranges or assigning Value throws. The two preset combos share one
        /// location, as do the overlapping pnlDynamic and pnlLeaPres, so Visible and BringToFront
        /// decide which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NIBPConfiguration));
            this.grpTGSettings = new System.Windows.Forms.GroupBox();
            this.axtgSettings = new AxansurView.AxXTestGuideSettings();
            this.lblTestGuide = new System.Windows.Forms.Label();
            this.grpNIBP = new System.Windows.Forms.GroupBox();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.pnlDurationTkb = new System.Windows.Forms.Panel();
            this.tkbDuration = new System.Windows.Forms.TrackBar();
            this.lblProSimModel = new System.Windows.Forms.Label();
            this.cboProSimModel = new System.Windows.Forms.ComboBox();
            this.lblS1 = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.chkIndefinite = new System.Windows.Forms.CheckBox();
            this.lblPresMeasUnit = new System.Windows.Forms.Label();
            this.cboPresMeasUnit = new System.Windows.Forms.ComboBox();
            this.pnlDynamic = new System.Windows.Forms.Panel();
            this.lblEnvelopShiftPercent = new System.Windows.Forms.Label();
            this.cboEnvShift = new System.Windows.Forms.ComboBox();
            this.lblEnvShift = new System.Windows.Forms.Label();
            this.pnlHRTkb = new System.Windows.Forms.Panel();
            this.tkbHeartRate = new System.Windows.Forms.TrackBar();
            this.lblHeartRate = new System.Windows.Forms.Label();
            this.txtBPM = new System.Windows.Forms.TextBox();
            this.lblBPM = new System.Windows.Forms.Label();
            this.cboSelectedPresetNeonatal = new System.Windows.Forms.ComboBox();
            this.lblPulseVol = new System.Windows.Forms.Label();
            this.cboPulseVol = new System.Windows.Forms.ComboBox();
            this.lblSelectedPreset = new System.Windows.Forms.Label();
            this.cboSelectedPresetAdult = new System.Windows.Forms.ComboBox();
            this.lblPatient = new System.Windows.Forms.Label();
            this.cboPatient = new System.Windows.Forms.ComboBox();
            this.lblArrhythmia = new System.Windows.Forms.Label();
            this.cboArrhythmia = new System.Windows.Forms.ComboBox();
            this.pnlSysDiastole = new System.Windows.Forms.Panel();
            this.txtDiastole = new System.Windows.Forms.TextBox();
            this.pnlDiaTkb = new System.Windows.Forms.Panel();
            this.tkbDiastole = new System.Windows.Forms.TrackBar();
            this.txtSystole = new System.Windows.Forms.TextBox();
            this.pnlSystoleTkb = new System.Windows.Forms.Panel();
            this.tkbSystole = new System.Windows.Forms.TrackBar();
            this.lblmmHg2 = new System.Windows.Forms.Label();
            this.lblDiastolic = new System.Windows.Forms.Label();
            this.lblmmHg1 = new System.Windows.Forms.Label();
            this.lblSystolic = new System.Windows.Forms.Label();
            this.lblmmHg = new System.Windows.Forms.Label();
            this.lblPulseVolUnit = new System.Windows.Forms.Label();
            this.pnlLeaPres = new System.Windows.Forms.Panel();
            this.lblmmHg3 = new System.Windows.Forms.Label();
            this.txtTargetPressure = new System.Windows.Forms.TextBox();
            this.pnlPressureTkb = new System.Windows.Forms.Panel();
            this.tkbTargetPressure = new System.Windows.Forms.TrackBar();
            this.lblTargetPressure = new System.Windows.Forms.Label();
            this.HelpText = new AxansurView.AxXHelpText();
            this.ttTextTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpTGSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axtgSettings)).BeginInit();
            this.grpNIBP.SuspendLayout();
            this.pnlDurationTkb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDuration)).BeginInit();
            this.pnlDynamic.SuspendLayout();
            this.pnlHRTkb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbHeartRate)).BeginInit();
            this.pnlSysDiastole.SuspendLayout();
            this.pnlDiaTkb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDiastole)).BeginInit();
            this.pnlSystoleTkb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSystole)).BeginInit();
            this.pnlLeaPres.SuspendLayout();
            this.pnlPressureTkb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbTargetPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpText)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTGSettings
            // 
            this.grpTGSettings.Controls.Add(this.axtgSettings);
            this.grpTGSettings.Controls.Add(this.lblTestGuide);
            this.grpTGSettings.Location = new System.Drawing.Point(538, 3);
            this.grpTGSettings.Name = "grpTGSettings";
            this.grpTGSettings.Size = new System.Drawing.Size(182, 299);
            this.grpTGSettings.TabIndex = 11;
            this.grpTGSettings.TabStop = false;
            // 
            // axtgSettings
            // 
            this.axtgSettings.Enabled = true;
            this.axtgSettings.Location = new System.Drawing.Point(9, 30);
            this.axtgSettings.Name = "axtgSettings";
            this.axtgSettings.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axtgSettings.OcxState")));
            this.axtgSettings.Size = new System.Drawing.Size(160, 247);
            this.axtgSettings.TabIndex = 8;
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
            // grpNIBP
            // 
            this.grpNIBP.Controls.Add(this.txtDuration);
            this.grpNIBP.Controls.Add(this.pnlDurationTkb);
            this.grpNIBP.Controls.Add(this.lblProSimModel);
            this.grpNIBP.Controls.Add(this.cboProSimModel);
            this.grpNIBP.Controls.Add(this.lblS1);
            this.grpNIBP.Controls.Add(this.lblDuration);
            this.grpNIBP.Controls.Add(this.chkIndefinite);
            this.grpNIBP.Controls.Add(this.lblPresMeasUnit);
            this.grpNIBP.Controls.Add(this.cboPresMeasUnit);
            this.grpNIBP.Controls.Add(this.pnlDynamic);
            this.grpNIBP.Controls.Add(this.pnlLeaPres);
            this.grpNIBP.Location = new System.Drawing.Point(6, 3);
            this.grpNIBP.Name = "grpNIBP";
            this.grpNIBP.Size = new System.Drawing.Size(526, 387);
            this.grpNIBP.TabIndex = 12;
            this.grpNIBP.TabStop = false;
            // 
            // txtDuration
            // 
            this.txtDuration.BackColor = System.Drawing.Color.White;
            this.txtDuration.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDuration.Location = new System.Drawing.Point(385, 10);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.ReadOnly = true;
            this.txtDuration.Size = new System.Drawing.Size(34, 20);
            this.txtDuration.TabIndex = 65;
            this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtDuration, "Use slider to change the Duration");
            this.txtDuration.TextChanged += new System.EventHandler(this.txtDuration_TextChanged);
            this.txtDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDuration_KeyPress);
            // 
            // pnlDurationTkb
            // 
            this.pnlDurationTkb.Controls.Add(this.tkbDuration);
            this.pnlDurationTkb.Location = new System.Drawing.Point(241, 27);
            this.pnlDurationTkb.Name = "pnlDurationTkb";
            this.pnlDurationTkb.Size = new System.Drawing.Size(235, 32);
            this.pnlDurationTkb.TabIndex = 90;
            // 
            // tkbDuration
            // 
            this.tkbDuration.Location = new System.Drawing.Point(-3, -1);
            this.tkbDuration.Maximum = 300;
            this.tkbDuration.Minimum = 1;
            this.tkbDuration.Name = "tkbDuration";
            this.tkbDuration.Size = new System.Drawing.Size(231, 45);
            this.tkbDuration.TabIndex = 67;
            this.tkbDuration.TickFrequency = 10;
            this.tkbDuration.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbDuration.Value = 1;
            this.tkbDuration.ValueChanged += new System.EventHandler(this.tkbDuration_ValueChanged);
            this.tkbDuration.Scroll += new System.EventHandler(this.tkbDuration_Scroll);
            // 
            // lblProSimModel
            // 
            this.lblProSimModel.AutoSize = true;
            this.lblProSimModel.Location = new System.Drawing.Point(11, 11);
            this.lblProSimModel.Name = "lblProSimModel";
            this.lblProSimModel.Size = new System.Drawing.Size(108, 13);
            this.lblProSimModel.TabIndex = 89;
            this.lblProSimModel.Text = "20377::ProSim Model";
            // 
            // cboProSimModel
            // 
            this.cboProSimModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProSimModel.FormattingEnabled = true;
            this.cboProSimModel.Location = new System.Drawing.Point(11, 28);
            this.cboProSimModel.Name = "cboProSimModel";
            this.cboProSimModel.Size = new System.Drawing.Size(134, 21);
            this.cboProSimModel.TabIndex = 88;
            this.cboProSimModel.SelectedIndexChanged += new System.EventHandler(this.cboProSimModel_SelectedIndexChanged);
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.Location = new System.Drawing.Point(418, 12);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(48, 13);
            this.lblS1.TabIndex = 64;
            this.lblS1.Text = "20665::s";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(237, 12);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(83, 13);
            this.lblDuration.TabIndex = 63;
            this.lblDuration.Text = "20380::Duration";
            // 
            // chkIndefinite
            // 
            this.chkIndefinite.AutoSize = true;
            this.chkIndefinite.Location = new System.Drawing.Point(308, 12);
            this.chkIndefinite.Name = "chkIndefinite";
            this.chkIndefinite.Size = new System.Drawing.Size(105, 17);
            this.chkIndefinite.TabIndex = 62;
            this.chkIndefinite.Text = "20909::Indefinite";
            this.chkIndefinite.UseVisualStyleBackColor = true;
            this.chkIndefinite.CheckedChanged += new System.EventHandler(this.chkIndefinite_CheckedChanged);
            // 
            // lblPresMeasUnit
            // 
            this.lblPresMeasUnit.AutoSize = true;
            this.lblPresMeasUnit.Location = new System.Drawing.Point(12, 55);
            this.lblPresMeasUnit.Name = "lblPresMeasUnit";
            this.lblPresMeasUnit.Size = new System.Drawing.Size(150, 13);
            this.lblPresMeasUnit.TabIndex = 61;
            this.lblPresMeasUnit.Text = "20388::Pressure Measure Unit";
            // 
            // cboPresMeasUnit
            // 
            this.cboPresMeasUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPresMeasUnit.FormattingEnabled = true;
            this.cboPresMeasUnit.Location = new System.Drawing.Point(12, 72);
            this.cboPresMeasUnit.Name = "cboPresMeasUnit";
            this.cboPresMeasUnit.Size = new System.Drawing.Size(134, 21);
            this.cboPresMeasUnit.TabIndex = 60;
            this.cboPresMeasUnit.SelectedIndexChanged += new System.EventHandler(this.cboPresMeasUnit_SelectedIndexChanged);
            // 
            // pnlDynamic
            // 
            this.pnlDynamic.Controls.Add(this.lblEnvelopShiftPercent);
            this.pnlDynamic.Controls.Add(this.cboEnvShift);
            this.pnlDynamic.Controls.Add(this.lblEnvShift);
            this.pnlDynamic.Controls.Add(this.pnlHRTkb);
            this.pnlDynamic.Controls.Add(this.cboSelectedPresetNeonatal);
            this.pnlDynamic.Controls.Add(this.lblPulseVol);
            this.pnlDynamic.Controls.Add(this.cboPulseVol);
            this.pnlDynamic.Controls.Add(this.lblSelectedPreset);
            this.pnlDynamic.Controls.Add(this.cboSelectedPresetAdult);
            this.pnlDynamic.Controls.Add(this.lblPatient);
            this.pnlDynamic.Controls.Add(this.cboPatient);
            this.pnlDynamic.Controls.Add(this.lblArrhythmia);
            this.pnlDynamic.Controls.Add(this.cboArrhythmia);
            this.pnlDynamic.Controls.Add(this.pnlSysDiastole);
            this.pnlDynamic.Controls.Add(this.lblmmHg);
            this.pnlDynamic.Controls.Add(this.lblPulseVolUnit);
            this.pnlDynamic.Location = new System.Drawing.Point(11, 109);
            this.pnlDynamic.Name = "pnlDynamic";
            this.pnlDynamic.Size = new System.Drawing.Size(508, 220);
            this.pnlDynamic.TabIndex = 87;
            // 
            // lblEnvelopShiftPercent
            // 
            this.lblEnvelopShiftPercent.AutoSize = true;
            this.lblEnvelopShiftPercent.Location = new System.Drawing.Point(199, 22);
            this.lblEnvelopShiftPercent.Name = "lblEnvelopShiftPercent";
            this.lblEnvelopShiftPercent.Size = new System.Drawing.Size(51, 13);
            this.lblEnvelopShiftPercent.TabIndex = 94;
            this.lblEnvelopShiftPercent.Text = "21068::%";
            // 
            // cboEnvShift
            // 
            this.cboEnvShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnvShift.FormattingEnabled = true;
            this.cboEnvShift.Location = new System.Drawing.Point(144, 18);
            this.cboEnvShift.Name = "cboEnvShift";
            this.cboEnvShift.Size = new System.Drawing.Size(55, 21);
            this.cboEnvShift.TabIndex = 93;
            this.cboEnvShift.SelectedIndexChanged += new System.EventHandler(this.cboEnvShift_SelectedIndexChanged);
            // 
            // lblEnvShift
            // 
            this.lblEnvShift.AutoSize = true;
            this.lblEnvShift.Location = new System.Drawing.Point(144, 1);
            this.lblEnvShift.Name = "lblEnvShift";
            this.lblEnvShift.Size = new System.Drawing.Size(106, 13);
            this.lblEnvShift.TabIndex = 92;
            this.lblEnvShift.Text = "21067::Envelop Shift";
            // 
            // pnlHRTkb
            // 
            this.pnlHRTkb.Controls.Add(this.tkbHeartRate);
            this.pnlHRTkb.Controls.Add(this.lblHeartRate);
            this.pnlHRTkb.Controls.Add(this.txtBPM);
            this.pnlHRTkb.Controls.Add(this.lblBPM);
            this.pnlHRTkb.Location = new System.Drawing.Point(221, 132);
            this.pnlHRTkb.Name = "pnlHRTkb";
            this.pnlHRTkb.Size = new System.Drawing.Size(267, 85);
            this.pnlHRTkb.TabIndex = 91;
            // 
            // tkbHeartRate
            // 
            this.tkbHeartRate.Location = new System.Drawing.Point(2, 28);
            this.tkbHeartRate.Maximum = 240;
            this.tkbHeartRate.Minimum = 30;
            this.tkbHeartRate.Name = "tkbHeartRate";
            this.tkbHeartRate.Size = new System.Drawing.Size(231, 45);
            this.tkbHeartRate.TabIndex = 84;
            this.tkbHeartRate.TickFrequency = 10;
            this.tkbHeartRate.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbHeartRate.Value = 30;
            this.tkbHeartRate.ValueChanged += new System.EventHandler(this.tkbHeartRate_ValueChanged);
            this.tkbHeartRate.Scroll += new System.EventHandler(this.tkbHeartRate_Scroll);
            // 
            // lblHeartRate
            // 
            this.lblHeartRate.AutoSize = true;
            this.lblHeartRate.Location = new System.Drawing.Point(6, 5);
            this.lblHeartRate.Name = "lblHeartRate";
            this.lblHeartRate.Size = new System.Drawing.Size(95, 13);
            this.lblHeartRate.TabIndex = 84;
            this.lblHeartRate.Text = "20601::Heart Rate";
            // 
            // txtBPM
            // 
            this.txtBPM.BackColor = System.Drawing.Color.White;
            this.txtBPM.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBPM.Location = new System.Drawing.Point(154, 2);
            this.txtBPM.MaxLength = 3;
            this.txtBPM.Name = "txtBPM";
            this.txtBPM.ReadOnly = true;
            this.txtBPM.Size = new System.Drawing.Size(35, 20);
            this.txtBPM.TabIndex = 86;
            this.txtBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtBPM, "Use slider to change the Heart Rate");
            this.txtBPM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBPM_KeyPress);
            // 
            // lblBPM
            // 
            this.lblBPM.AutoSize = true;
            this.lblBPM.Location = new System.Drawing.Point(189, 5);
            this.lblBPM.Name = "lblBPM";
            this.lblBPM.Size = new System.Drawing.Size(66, 13);
            this.lblBPM.TabIndex = 85;
            this.lblBPM.Text = "20652::BPM";
            // 
            // cboSelectedPresetNeonatal
            // 
            this.cboSelectedPresetNeonatal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectedPresetNeonatal.FormattingEnabled = true;
            this.cboSelectedPresetNeonatal.Location = new System.Drawing.Point(3, 103);
            this.cboSelectedPresetNeonatal.Name = "cboSelectedPresetNeonatal";
            this.cboSelectedPresetNeonatal.Size = new System.Drawing.Size(134, 21);
            this.cboSelectedPresetNeonatal.TabIndex = 87;
            this.cboSelectedPresetNeonatal.SelectedIndexChanged += new System.EventHandler(this.cboSelectedPresetNeonatal_SelectedIndexChanged);
            // 
            // lblPulseVol
            // 
            this.lblPulseVol.AutoSize = true;
            this.lblPulseVol.Location = new System.Drawing.Point(3, 126);
            this.lblPulseVol.Name = "lblPulseVol";
            this.lblPulseVol.Size = new System.Drawing.Size(107, 13);
            this.lblPulseVol.TabIndex = 74;
            this.lblPulseVol.Text = "20926::Pulse Volume";
            // 
            // cboPulseVol
            // 
            this.cboPulseVol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPulseVol.FormattingEnabled = true;
            this.cboPulseVol.Location = new System.Drawing.Point(3, 143);
            this.cboPulseVol.Name = "cboPulseVol";
            this.cboPulseVol.Size = new System.Drawing.Size(134, 21);
            this.cboPulseVol.TabIndex = 73;
            this.cboPulseVol.SelectedIndexChanged += new System.EventHandler(this.cboPulseVol_SelectedIndexChanged);
            // 
            // lblSelectedPreset
            // 
            this.lblSelectedPreset.AutoSize = true;
            this.lblSelectedPreset.Location = new System.Drawing.Point(3, 86);
            this.lblSelectedPreset.Name = "lblSelectedPreset";
            this.lblSelectedPreset.Size = new System.Drawing.Size(118, 13);
            this.lblSelectedPreset.TabIndex = 72;
            this.lblSelectedPreset.Text = "20925::Selected Preset";
            // 
            // cboSelectedPresetAdult
            // 
            this.cboSelectedPresetAdult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectedPresetAdult.FormattingEnabled = true;
            this.cboSelectedPresetAdult.Location = new System.Drawing.Point(3, 103);
            this.cboSelectedPresetAdult.Name = "cboSelectedPresetAdult";
            this.cboSelectedPresetAdult.Size = new System.Drawing.Size(134, 21);
            this.cboSelectedPresetAdult.TabIndex = 71;
            this.cboSelectedPresetAdult.SelectedIndexChanged += new System.EventHandler(this.cboSelectedPresetAdult_SelectedIndexChanged);
            // 
            // lblPatient
            // 
            this.lblPatient.AutoSize = true;
            this.lblPatient.Location = new System.Drawing.Point(3, 43);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(76, 13);
            this.lblPatient.TabIndex = 70;
            this.lblPatient.Text = "20901::Patient";
            // 
            // cboPatient
            // 
            this.cboPatient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPatient.FormattingEnabled = true;
            this.cboPatient.Location = new System.Drawing.Point(3, 60);
            this.cboPatient.Name = "cboPatient";
            this.cboPatient.Size = new System.Drawing.Size(134, 21);
            this.cboPatient.TabIndex = 69;
            this.cboPatient.SelectedIndexChanged += new System.EventHandler(this.cboPatient_SelectedIndexChanged);
            // 
            // lblArrhythmia
            // 
            this.lblArrhythmia.AutoSize = true;
            this.lblArrhythmia.Location = new System.Drawing.Point(3, 1);
            this.lblArrhythmia.Name = "lblArrhythmia";
            this.lblArrhythmia.Size = new System.Drawing.Size(92, 13);
            this.lblArrhythmia.TabIndex = 68;
            this.lblArrhythmia.Text = "20913::Arrhythmia";
            // 
            // cboArrhythmia
            // 
            this.cboArrhythmia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArrhythmia.FormattingEnabled = true;
            this.cboArrhythmia.Location = new System.Drawing.Point(3, 18);
            this.cboArrhythmia.Name = "cboArrhythmia";
            this.cboArrhythmia.Size = new System.Drawing.Size(134, 21);
            this.cboArrhythmia.TabIndex = 67;
            this.cboArrhythmia.SelectedIndexChanged += new System.EventHandler(this.cboArrhythmia_SelectedIndexChanged);
            // 
            // pnlSysDiastole
            // 
            this.pnlSysDiastole.Controls.Add(this.txtDiastole);
            this.pnlSysDiastole.Controls.Add(this.pnlDiaTkb);
            this.pnlSysDiastole.Controls.Add(this.txtSystole);
            this.pnlSysDiastole.Controls.Add(this.pnlSystoleTkb);
            this.pnlSysDiastole.Controls.Add(this.lblmmHg2);
            this.pnlSysDiastole.Controls.Add(this.lblDiastolic);
            this.pnlSysDiastole.Controls.Add(this.lblmmHg1);
            this.pnlSysDiastole.Controls.Add(this.lblSystolic);
            this.pnlSysDiastole.Location = new System.Drawing.Point(219, 3);
            this.pnlSysDiastole.Name = "pnlSysDiastole";
            this.pnlSysDiastole.Size = new System.Drawing.Size(285, 116);
            this.pnlSysDiastole.TabIndex = 89;
            // 
            // txtDiastole
            // 
            this.txtDiastole.BackColor = System.Drawing.Color.White;
            this.txtDiastole.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDiastole.Location = new System.Drawing.Point(154, 60);
            this.txtDiastole.Name = "txtDiastole";
            this.txtDiastole.ReadOnly = true;
            this.txtDiastole.Size = new System.Drawing.Size(35, 20);
            this.txtDiastole.TabIndex = 81;
            this.txtDiastole.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtDiastole, "Use slider to change the Diastolic Pressure");
            this.txtDiastole.TextChanged += new System.EventHandler(this.txtDiastole_TextChanged);
            this.txtDiastole.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiastole_KeyPress);
            // 
            // pnlDiaTkb
            // 
            this.pnlDiaTkb.Controls.Add(this.tkbDiastole);
            this.pnlDiaTkb.Location = new System.Drawing.Point(8, 79);
            this.pnlDiaTkb.Name = "pnlDiaTkb";
            this.pnlDiaTkb.Size = new System.Drawing.Size(233, 33);
            this.pnlDiaTkb.TabIndex = 92;
            // 
            // tkbDiastole
            // 
            this.tkbDiastole.Location = new System.Drawing.Point(-6, -1);
            this.tkbDiastole.Maximum = 195;
            this.tkbDiastole.Minimum = 15;
            this.tkbDiastole.Name = "tkbDiastole";
            this.tkbDiastole.Size = new System.Drawing.Size(231, 45);
            this.tkbDiastole.TabIndex = 84;
            this.tkbDiastole.TickFrequency = 10;
            this.tkbDiastole.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbDiastole.Value = 15;
            this.tkbDiastole.ValueChanged += new System.EventHandler(this.tkbDiastole_ValueChanged);
            this.tkbDiastole.Scroll += new System.EventHandler(this.tkbDiastole_Scroll);
            // 
            // txtSystole
            // 
            this.txtSystole.BackColor = System.Drawing.Color.White;
            this.txtSystole.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSystole.Location = new System.Drawing.Point(154, 5);
            this.txtSystole.Name = "txtSystole";
            this.txtSystole.ReadOnly = true;
            this.txtSystole.Size = new System.Drawing.Size(35, 20);
            this.txtSystole.TabIndex = 77;
            this.txtSystole.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtSystole, "Use slider to change the Systolic Pressure");
            this.txtSystole.TextChanged += new System.EventHandler(this.txtSystole_TextChanged);
            this.txtSystole.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSystole_KeyPress);
            // 
            // pnlSystoleTkb
            // 
            this.pnlSystoleTkb.Controls.Add(this.tkbSystole);
            this.pnlSystoleTkb.Location = new System.Drawing.Point(6, 24);
            this.pnlSystoleTkb.Name = "pnlSystoleTkb";
            this.pnlSystoleTkb.Size = new System.Drawing.Size(240, 30);
            this.pnlSystoleTkb.TabIndex = 90;
            // 
            // tkbSystole
            // 
            this.tkbSystole.Location = new System.Drawing.Point(-4, -2);
            this.tkbSystole.Maximum = 255;
            this.tkbSystole.Minimum = 35;
            this.tkbSystole.Name = "tkbSystole";
            this.tkbSystole.Size = new System.Drawing.Size(231, 45);
            this.tkbSystole.TabIndex = 79;
            this.tkbSystole.TickFrequency = 10;
            this.tkbSystole.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbSystole.Value = 35;
            this.tkbSystole.ValueChanged += new System.EventHandler(this.tkbSystole_ValueChanged);
            this.tkbSystole.Scroll += new System.EventHandler(this.tkbSystole_Scroll);
            // 
            // lblmmHg2
            // 
            this.lblmmHg2.AutoSize = true;
            this.lblmmHg2.Location = new System.Drawing.Point(189, 63);
            this.lblmmHg2.Name = "lblmmHg2";
            this.lblmmHg2.Size = new System.Drawing.Size(73, 13);
            this.lblmmHg2.TabIndex = 80;
            this.lblmmHg2.Text = "20303::mmHg";
            // 
            // lblDiastolic
            // 
            this.lblDiastolic.AutoSize = true;
            this.lblDiastolic.Location = new System.Drawing.Point(7, 65);
            this.lblDiastolic.Name = "lblDiastolic";
            this.lblDiastolic.Size = new System.Drawing.Size(127, 13);
            this.lblDiastolic.TabIndex = 79;
            this.lblDiastolic.Text = "20922::Diastolic Pressure";
            // 
            // lblmmHg1
            // 
            this.lblmmHg1.AutoSize = true;
            this.lblmmHg1.Location = new System.Drawing.Point(189, 8);
            this.lblmmHg1.Name = "lblmmHg1";
            this.lblmmHg1.Size = new System.Drawing.Size(73, 13);
            this.lblmmHg1.TabIndex = 76;
            this.lblmmHg1.Text = "20303::mmHg";
            // 
            // lblSystolic
            // 
            this.lblSystolic.AutoSize = true;
            this.lblSystolic.Location = new System.Drawing.Point(7, 6);
            this.lblSystolic.Name = "lblSystolic";
            this.lblSystolic.Size = new System.Drawing.Size(123, 13);
            this.lblSystolic.TabIndex = 75;
            this.lblSystolic.Text = "20921::Systolic Pressure";
            // 
            // lblmmHg
            // 
            this.lblmmHg.AutoSize = true;
            this.lblmmHg.Location = new System.Drawing.Point(138, 108);
            this.lblmmHg.Name = "lblmmHg";
            this.lblmmHg.Size = new System.Drawing.Size(73, 13);
            this.lblmmHg.TabIndex = 88;
            this.lblmmHg.Text = "20303::mmHg";
            // 
            // lblPulseVolUnit
            // 
            this.lblPulseVolUnit.AutoSize = true;
            this.lblPulseVolUnit.Location = new System.Drawing.Point(138, 148);
            this.lblPulseVolUnit.Name = "lblPulseVolUnit";
            this.lblPulseVolUnit.Size = new System.Drawing.Size(57, 13);
            this.lblPulseVolUnit.TabIndex = 90;
            this.lblPulseVolUnit.Text = "20663::mL";
            // 
            // pnlLeaPres
            // 
            this.pnlLeaPres.Controls.Add(this.lblmmHg3);
            this.pnlLeaPres.Controls.Add(this.txtTargetPressure);
            this.pnlLeaPres.Controls.Add(this.pnlPressureTkb);
            this.pnlLeaPres.Controls.Add(this.lblTargetPressure);
            this.pnlLeaPres.Location = new System.Drawing.Point(11, 71);
            this.pnlLeaPres.Name = "pnlLeaPres";
            this.pnlLeaPres.Size = new System.Drawing.Size(325, 53);
            this.pnlLeaPres.TabIndex = 88;
            // 
            // lblmmHg3
            // 
            this.lblmmHg3.AutoSize = true;
            this.lblmmHg3.Location = new System.Drawing.Point(181, 4);
            this.lblmmHg3.Name = "lblmmHg3";
            this.lblmmHg3.Size = new System.Drawing.Size(73, 13);
            this.lblmmHg3.TabIndex = 76;
            this.lblmmHg3.Text = "20303::mmHg";
            // 
            // txtTargetPressure
            // 
            this.txtTargetPressure.BackColor = System.Drawing.Color.White;
            this.txtTargetPressure.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTargetPressure.Location = new System.Drawing.Point(127, 1);
            this.txtTargetPressure.Name = "txtTargetPressure";
            this.txtTargetPressure.ReadOnly = true;
            this.txtTargetPressure.Size = new System.Drawing.Size(53, 20);
            this.txtTargetPressure.TabIndex = 77;
            this.txtTargetPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttTextTip.SetToolTip(this.txtTargetPressure, "Use slider to change the Target Pressure");
            this.txtTargetPressure.TextChanged += new System.EventHandler(this.txtTargetPressure_TextChanged);
            this.txtTargetPressure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetPressure_KeyPress);
            // 
            // pnlPressureTkb
            // 
            this.pnlPressureTkb.Controls.Add(this.tkbTargetPressure);
            this.pnlPressureTkb.Location = new System.Drawing.Point(3, 19);
            this.pnlPressureTkb.Name = "pnlPressureTkb";
            this.pnlPressureTkb.Size = new System.Drawing.Size(316, 44);
            this.pnlPressureTkb.TabIndex = 79;
            // 
            // tkbTargetPressure
            // 
            this.tkbTargetPressure.Location = new System.Drawing.Point(-7, -1);
            this.tkbTargetPressure.Maximum = 400;
            this.tkbTargetPressure.Minimum = 40;
            this.tkbTargetPressure.Name = "tkbTargetPressure";
            this.tkbTargetPressure.Size = new System.Drawing.Size(329, 45);
            this.tkbTargetPressure.TabIndex = 79;
            this.tkbTargetPressure.TickFrequency = 10;
            this.tkbTargetPressure.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbTargetPressure.Value = 40;
            this.tkbTargetPressure.ValueChanged += new System.EventHandler(this.tkbTargetPressure_ValueChanged);
            this.tkbTargetPressure.Scroll += new System.EventHandler(this.tkbTargetPressure_Scroll);
            // 
            // lblTargetPressure
            // 
            this.lblTargetPressure.AutoSize = true;
            this.lblTargetPressure.Location = new System.Drawing.Point(3, 3);
            this.lblTargetPressure.Name = "lblTargetPressure";
            this.lblTargetPressure.Size = new System.Drawing.Size(118, 13);
            this.lblTargetPressure.TabIndex = 75;
            this.lblTargetPressure.Text = "20928::Target Pressure";
            // 
            // HelpText
            // 
            this.HelpText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HelpText.Enabled = true;
            this.HelpText.Location = new System.Drawing.Point(0, 428);
            this.HelpText.Name = "HelpText";
            this.HelpText.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("HelpText.OcxState")));
            this.HelpText.Size = new System.Drawing.Size(726, 40);
            this.HelpText.TabIndex = 89;
            // 
            // NIBPConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpNIBP);
            this.Controls.Add(this.HelpText);
            this.Controls.Add(this.grpTGSettings);
            this.Name = "NIBPConfiguration";
            this.Size = new System.Drawing.Size(726, 468);
            this.grpTGSettings.ResumeLayout(false);
            this.grpTGSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axtgSettings)).EndInit();
            this.grpNIBP.ResumeLayout(false);
            this.grpNIBP.PerformLayout();
            this.pnlDurationTkb.ResumeLayout(false);
            this.pnlDurationTkb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDuration)).EndInit();
            this.pnlDynamic.ResumeLayout(false);
            this.pnlDynamic.PerformLayout();
            this.pnlHRTkb.ResumeLayout(false);
            this.pnlHRTkb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbHeartRate)).EndInit();
            this.pnlSysDiastole.ResumeLayout(false);
            this.pnlSysDiastole.PerformLayout();
            this.pnlDiaTkb.ResumeLayout(false);
            this.pnlDiaTkb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbDiastole)).EndInit();
            this.pnlSystoleTkb.ResumeLayout(false);
            this.pnlSystoleTkb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSystole)).EndInit();
            this.pnlLeaPres.ResumeLayout(false);
            this.pnlLeaPres.PerformLayout();
            this.pnlPressureTkb.ResumeLayout(false);
            this.pnlPressureTkb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbTargetPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpText)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Events
        /// <summary>
        /// Raised after the pressure unit changes, before the generic Change notification.
        /// </summary>
        public event System.EventHandler UnitCallBack;

        #endregion

        #region Object Pressure Data
        /// <summary>
        /// Each preset array's order must match the switch cases in UpdateAdult and
        /// UpdatePresetNeonatal, and the mmHg and kPa versions must have the same length and order.
        /// PresetProperty is kept as a position, so the same index must name the same preset in
        /// either unit. The label text is display only; the pressures applied come from the switch
        /// cases, in mmHg.
        /// </summary>
        private object[] _objPresetAdultmmhg = new object[8] { "60/30 (40)", "80/50 (62)", "100/65 (75)", "120/80 (90)", "150/100 (115)", "200/150 (165)", "255/195 (215)", GlobalClasses.Translate("20364::Custom") }; //By default, MmHg preset combo is under adult
        /// <summary>
        /// kPa labels for the adult presets, position for position with the mmHg array above.
        /// Custom stays last at index 7.
        /// </summary>
        private object[] _objPresetAdultkpa = new object[8] { "7.99/3.99 (5.33)", "10.66/6.66 (8.26)", "13.33/8.66 (9.99)", "15.99/10.66 (11.99)", "19.99/13.33 (15.33)", "26.66/19.99 (21.99)", "33.99/25.99 (28.66)", GlobalClasses.Translate("20364::Custom") };

        /// <summary>
        /// The neonatal list is one shorter than the adult list, so Custom is index 6 here.
        /// UpdatePresetNeonatal tests for 6, and UpdateAdult tests for 7.
        /// </summary>
        private object[] _objPresetNeommhg = new object[7] { "35/15 (21)", "60/30 (40)", "80/50 (62)", "100/65 (75)", "120/80 (90)", "150/100 (115)", GlobalClasses.Translate("20364::Custom") };
        /// <summary>
        /// kPa neonatal labels, matched position for position with _objPresetNeommhg; Custom stays
        /// last at index 6.
        /// </summary>
        private object[] _objPresetNeokpa = new object[7] { "4.66/1.99 (2.79)", "7.99/3.99 (5.33)", "10.66/6.66 (8.26)", "13.33/8.66 (9.99)", "15.99/10.66 (11.99)", "19.99/13.33 (15.33)", GlobalClasses.Translate("20364::Custom") };

        #endregion

        #region Constructors
        /// <summary>
        /// Only builds the controls; no configuration exists until ICustomControl.Initialize runs,
        /// so the handlers raised while InitializeComponent sets slider values find
        /// _nibpcConfiguration null and store nothing.
        /// </summary>
        public NIBPConfiguration()
        {
            try
            {
                InitializeComponent();
                // Handlers are attached after InitializeComponent because they reference controls
                // it creates.
                this.Resize += new EventHandler(NIBPConfiguration_Resize);
                // Wired here rather than in InitializeComponent because the event belongs to the
                // ActiveX wrapper; its handler checks only booInit, since it stores nothing.
                axtgSettings.Change += new EventHandler(axtgSettings_Change);
                // ReadOnly text boxes otherwise paint with the grey control background. White
                // keeps the slider-driven values looking like normal fields.
                txtDuration.ReadOnly = true;
                txtDuration.BackColor = System.Drawing.Color.White;
                txtBPM.ReadOnly = true;
                txtBPM.BackColor = System.Drawing.Color.White;
            }
            catch (System.Exception e)
            {
                // The error is shown in a message box with message, source and stack trace, and
                // the exception is not thrown, so the caller still gets the instance.
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }

        #endregion

        #region Init GUI
        /// <summary>
        /// Called from Initialize after the configuration is attached; the item positions it
        /// creates are the values the configuration stores, so reordering an Add changes the
        /// meaning of stored indexes.
        /// </summary>
        private void InitGUI()
        {
            try
            {
                // Translates the design-time "number::text" captions first; the combo items added
                // below are translated one by one.
                GlobalClasses.TranslateCtrls(this.Controls);

                //cboPresMeasUnit
                cboPresMeasUnit.Items.Add(GlobalClasses.Translate("20303::mmHg"));
                // Index 0 is mmHg and index 1 is kPa; PressureUnitProperty stores this position,
                // and UpdatePressure treats every value except 0 as kPa.
                cboPresMeasUnit.Items.Add(GlobalClasses.Translate("20304::kPa"));

                // Index 0 is Adult and index 1 is Neonatal; PatientProperty and UpdateComboData
                // use these positions.
                cboPatient.Items.Add(GlobalClasses.Translate("20201::Adult"));
                cboPatient.Items.Add(GlobalClasses.Translate("20305::Neonatal"));

                //cboArrhythmia
                cboArrhythmia.Items.Add(GlobalClasses.Translate("20945::None"));
                // The arrhythmia position, 0 for None through 4, is what
                // cboArrhythmia_SelectedIndexChanged stores as ArrhythmiaProperty.
                cboArrhythmia.Items.Add(GlobalClasses.Translate("20318::PAC"));
                cboArrhythmia.Items.Add(GlobalClasses.Translate("20319::PVC"));
                cboArrhythmia.Items.Add(GlobalClasses.Translate("20222::Atrial Fibrillation"));
                cboArrhythmia.Items.Add(GlobalClasses.Translate("20321::Missed Beat"));


                // The lists are cleared before filling so that a repeat call does not duplicate
                // items.
                cboSelectedPresetAdult.Items.Clear();
                // The mmHg labels are loaded first; for test 710 Initialize calls UpdateComboData,
                // which swaps in the kPa labels when that unit is stored.
                cboSelectedPresetAdult.Items.AddRange(_objPresetAdultmmhg);  //By default, MmHg preset combo is under adult

                cboSelectedPresetNeonatal.Items.Clear();
                cboSelectedPresetNeonatal.Items.AddRange(_objPresetNeommhg);

                //cboPulseVol
                for (double db = 0.1; db <= 1.26; db += 0.05)
                {
                    // Produces 24 entries, "0.10" to "1.25" in steps of 0.05. The bound of 1.26
                    // lets the last step through despite double rounding drift and stops before
                    // 1.30. The configuration keeps the item index, not the volume: value = 0.10 +
                    // 0.05 × index, so index 18 is "1.00".
                    cboPulseVol.Items.Add(db.ToString("0.00"));
                }

                //cboEnvShift
                for (int j = -10; j <= 10; j++)
                {
                    // Produces 21 entries from -10 to 10. The configuration keeps the index, so
                    // shift = index − 10; index 10 is 0 % and index 0 is −10 %.
                    cboEnvShift.Items.Add(j.ToString("0"));
                }

                // Index 0 is ProSim 6 and index 1 is ProSim 8; cboProSimModel_SelectedIndexChanged
                // and ProSimView depend on this order.
                cboProSimModel.Items.Add(GlobalClasses.Translate("20001::ProSim 6"));
                cboProSimModel.Items.Add(GlobalClasses.Translate("20002::ProSim 8"));

                txtBPM.ReadOnly = true;
                txtBPM.BackColor = System.Drawing.Color.White;

            }
            catch (System.Exception e)
            {
                MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }


        #endregion

        /// <summary>
        /// Binds the panel to the configuration it is given (a ConfigurationData): the NIBPConfig
        /// of its test and the test ID. The controls are filled and set from the stored values
        /// with booInit set, so no handler stores or reports them; the panel of the test, the
        /// units, the preset lists, the model lock of the ProSim view and the help text follow.
        /// </summary>
        void ICustomControl.Initialize(object vInData)
        {
            try
            {
                // A vInData that is not a ConfigurationData throws InvalidCastException here,
                // which the catch below shows; the finally block still clears booInit.
                ConfigurationData cdConfig = (ConfigurationData)vInData;
                // Set before any control is touched, so every SelectedIndex, Value and Checked
                // assignment below raises handlers that return without writing or reporting.
                booInit = true;
                intTestID = cdConfig.TestID;
                _nibpcConfiguration = (NIBPConfig)cdConfig.ConfigClassData();
                // Must run before the SelectedIndex assignments, because setting a ComboBox
                // SelectedIndex past its last item throws ArgumentOutOfRangeException.
                InitGUI();
                cboProSimModel.SelectedIndex = _nibpcConfiguration.ProSimModelIndex;
                // Applies the same step rule as cboProSimModel_SelectedIndexChanged directly,
                // since that handler skips its work while booInit is true.
                tkbHeartRate.SmallChange = _nibpcConfiguration.ProSimModelIndex == 0 ? 10 : 1;
                cboPresMeasUnit.SelectedIndex = _nibpcConfiguration.PressureUnitProperty;
                cboPatient.SelectedIndex = _nibpcConfiguration.PatientProperty;
                cboArrhythmia.SelectedIndex = _nibpcConfiguration.ArrhythmiaProperty;
                // Valid stored positions are 0 to 23 for pulse volume and 0 to 20 for envelope
                // shift, matching the lists InitGUI builds.
                cboPulseVol.SelectedIndex = _nibpcConfiguration.PulseVolumeProperty;
                cboEnvShift.SelectedIndex = _nibpcConfiguration.EnvelopShiftProperty;
                // Clamps into 30..240 before assigning Value, which would throw outside that
                // range. For example, a stored 20 shows as 30 in both slider and text, while
                // HeartRateProperty itself keeps 20 until the user moves the slider.
                tkbHeartRate.Value = Math.Max(tkbHeartRate.Minimum, Math.Min(tkbHeartRate.Maximum, _nibpcConfiguration.HeartRateProperty));
                txtBPM.Text = Convert.ToString(tkbHeartRate.Value);
                // Clamped into 1..300 in the same way; a stored 0 shows as 1 and is not written
                // back.
                tkbDuration.Value = Math.Max(tkbDuration.Minimum, Math.Min(tkbDuration.Maximum, _nibpcConfiguration.DurationProperty));
                txtDuration.Text = Convert.ToString(tkbDuration.Value);
                // Only a stored 1 checks the box; 0 or any other value leaves it unchecked.
                chkIndefinite.Checked = _nibpcConfiguration.IndefiniteProperty == 1;
                // Called directly because chkIndefinite_CheckedChanged returns early during
                // loading and would not update the enabled state.
                UpdateDuration();
                // Clamps the three stored pressures into the slider ranges and writes the clamped
                // values back into the configuration; with booInit set, the host is not told about
                // those corrections.
                UpdatePressure();
                // Runs before UpdatePatient because it hides both preset lists and shows the adult
                // one; UpdatePatient then swaps to the neonatal list when needed.
                DisplayGroupBox();
                // Only test 710 has presets. For the other tests the pressures stay as
                // UpdatePressure loaded them.
                if (intTestID == 710)
                {
                    // Rebuilds the preset list in the stored unit and brings PresetProperty into
                    // range before UpdatePatient uses it as a SelectedIndex.
                    UpdateComboData();
                    UpdatePatient();
                    // As the patient handler does: a preset other than Custom locks the sliders.
                    if (cboPatient.SelectedIndex == 1)
                        UpdatePresetNeonatal();
                    else
                        UpdateAdult();
                }
                // Runs after the model combo was loaded from the configuration, so it can override
                // both the selection and ProSimModelIndex.
                ProSimView();
                // Passes the host's test guide settings to the ActiveX control; its later Change
                // events reach axtgSettings_Change.
                axtgSettings.ShowSettings(cdConfig.TestGuideConfiguration);
                // The help caption is chosen by test ID, so the same control shows different help
                // for each test.
                HelpText.Caption = LanguageConstants.GetHelpText(intTestID);
                // Called once by hand so the group boxes are sized for the new help caption
                // without waiting for a real resize.
                NIBPConfiguration_Resize(this, EventArgs.Empty);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
            finally
            {
                // Cleared in finally, so the handlers start storing and reporting edits even when
                // loading failed partway.
                booInit = false;
            }
        }

        #region ICustomControl Members
        /// <summary>
        /// The host assigns this callback; handlers read _icbEvent at each notification, so a later
        /// assignment applies to the next change.
        /// </summary>
        ICallBack ICustomControl.CallBack
        {
            get
            {
                return this._icbEvent;
            }
            set
            {
                this._icbEvent = value;
            }
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        int ICustomControl.hWnd
        {
            get { return this.Handle.ToInt32(); }
        }

        /// <summary>
        /// Getting returns the stored flag; setting stores it and enables or disables the whole
        /// control.
        /// </summary>
        bool ICustomControl.Locked
        {
            get
            {
                return boolLocked;
            }
            set
            {
                // Stored before Enabled changes, so the getter reflects the new state even if the
                // Enabled change raises events.
                boolLocked = value;
                // Locking disables the whole control, and with it every child input, rather than
                // each field separately.
                this.Enabled = !value;
            }
        }

        /// <summary>
        /// Explicit interface member: this.Visible inside it resolves to Control.Visible, not back
        /// to this property, so it does not recurse.
        /// </summary>
        bool ICustomControl.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        #endregion

        /// <summary>
        /// Re-syncs unit labels, sliders and text boxes from the configuration.
        /// PressureUnitProperty 0 means mmHg, and any other value is treated as kPa. Assigning a
        /// slider Value raises its ValueChanged handler when the value differs, which writes the
        /// same number back and reports a change unless booInit is true.
        /// </summary>
        private void UpdatePressure()
        {
            try
            {
                //initialize pressure measurement unit
                if (_nibpcConfiguration.PressureUnitProperty == 0)
                {
                    // lblmmHg1 and lblmmHg2 sit beside the systolic and diastolic text boxes,
                    // lblmmHg3 beside the target pressure, and lblmmHg beside the preset list.
                    lblmmHg1.Text = GlobalClasses.Translate("20303::mmHg");
                    lblmmHg2.Text = GlobalClasses.Translate("20303::mmHg");
                    lblmmHg3.Text = GlobalClasses.Translate("20303::mmHg");
                    lblmmHg.Text = GlobalClasses.Translate("20303::mmHg");
                }
                else
                {
                    lblmmHg1.Text = GlobalClasses.Translate("20304::kPa");
                    lblmmHg2.Text = GlobalClasses.Translate("20304::kPa");
                    lblmmHg3.Text = GlobalClasses.Translate("20304::kPa");
                    lblmmHg.Text = GlobalClasses.Translate("20304::kPa");
                }

                //Systolic Pressure
                if (_nibpcConfiguration.SystolicPressureProperty < Convert.ToInt32(tkbSystole.Minimum))
                {
                    _nibpcConfiguration.SystolicPressureProperty = Convert.ToInt32(tkbSystole.Minimum);
                }
                //if your value > maximum, automatically change to maximum
                else if (_nibpcConfiguration.SystolicPressureProperty > Convert.ToInt32(tkbSystole.Maximum))
                {
                    _nibpcConfiguration.SystolicPressureProperty = Convert.ToInt32(tkbSystole.Maximum);
                }
                // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
                // the stored value is clamped first. The clamped value is also written back so the
                // configuration and slider agree. For example, a stored systolic of 300 becomes
                // 255.
                tkbSystole.Value = _nibpcConfiguration.SystolicPressureProperty;

                if (_nibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtSystole.Text = tkbSystole.Value.ToString();
                }
                else
                {
                    // Pressures are always held in mmHg as slider integers; kPa exists only in the
                    // text box. For example, 120 / 7.50061561305 = 15.9987, shown as "16.00", and
                    // the slider minimum 35 shows as "4.67".
                    txtSystole.Text = (Convert.ToDouble(tkbSystole.Value) / 7.50061561305).ToString("0.00");
                }

                //Diastolic
                if (_nibpcConfiguration.DiastolicPressurePresProperty < Convert.ToInt32(tkbDiastole.Minimum))
                {
                    // Same clamp for diastolic, 15..195; for example, a stored 10 becomes 15 in
                    // both the configuration and the slider.
                    _nibpcConfiguration.DiastolicPressurePresProperty = Convert.ToInt32(tkbDiastole.Minimum);
                }
                //if your value > maximum, automatically change to maximum
                else if (_nibpcConfiguration.DiastolicPressurePresProperty > Convert.ToInt32(tkbDiastole.Maximum))
                {
                    _nibpcConfiguration.DiastolicPressurePresProperty = Convert.ToInt32(tkbDiastole.Maximum);
                }
                tkbDiastole.Value = _nibpcConfiguration.DiastolicPressurePresProperty;

                if (_nibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtDiastole.Text = tkbDiastole.Value.ToString();
                }
                else
                {
                    // For example, 80 mmHg gives 80 / 7.50061561305 = 10.6658, shown as "10.67".
                    txtDiastole.Text = (Convert.ToDouble(tkbDiastole.Value) / 7.50061561305).ToString("0.00");
                }

                //Target Pressure
                if (_nibpcConfiguration.TargetPressureProperty < Convert.ToInt32(tkbTargetPressure.Minimum))
                {
                    _nibpcConfiguration.TargetPressureProperty = Convert.ToInt32(tkbTargetPressure.Minimum);
                }
                //if your value > maximum, automatically change to maximum
                else if (_nibpcConfiguration.TargetPressureProperty > Convert.ToInt32(tkbTargetPressure.Maximum))
                {
                    _nibpcConfiguration.TargetPressureProperty = Convert.ToInt32(tkbTargetPressure.Maximum);
                }
                // Clamped into 40..400 before assignment; a stored 500 becomes 400 and shows as
                // "53.33" in kPa, since 400 / 7.50061561305 = 53.329.
                tkbTargetPressure.Value = _nibpcConfiguration.TargetPressureProperty;

                if (_nibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtTargetPressure.Text = tkbTargetPressure.Value.ToString();
                }
                else
                {
                    txtTargetPressure.Text = (Convert.ToDouble(tkbTargetPressure.Value) / 7.50061561305).ToString("0.00");
                }
            }
            catch (System.Exception e)
            {
                // The error is shown and swallowed; any field after the failing step keeps its
                // previous slider value and text.
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }

        }

        /// <summary>
        /// Forwards to Control.Refresh, which invalidates and repaints the control and its children
        /// immediately. Exceptions are shown rather than passed to the host.
        /// </summary>
        void ICustomControl.Refresh()
        {
            try
            {
                // Any exception from the repaint is caught below, not passed back to the host.
                this.Refresh();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }

        void ICustomControl.SetFocus()
        {
            return;
        }

        /// <summary>
        /// to display current test settings
        /// </summary>

        private void DisplayGroupBox()
        {
            try
            {
                // Everything is hidden first so that at most one panel is visible for the current
                // test. Any intTestID not listed below leaves all of them hidden.
                pnlDynamic.Visible = false;
                pnlLeaPres.Visible = false;
                cboSelectedPresetAdult.Visible = false;
                cboSelectedPresetNeonatal.Visible = false;

                // Test IDs not listed here match no case and keep every panel hidden from the
                // reset above.
                switch (intTestID)
                {
                    case 710:
                        pnlDynamic.Visible = true;
                        // pnlLeaPres overlaps the top of pnlDynamic, so the visible panel is
                        // raised above the other.
                        pnlDynamic.BringToFront();
                        // The adult preset list is shown by default; UpdatePatient switches to the
                        // neonatal list when the patient is Neonatal.
                        cboSelectedPresetAdult.Visible = true;
                        break;
                    case 720:
                    case 730:
                    case 740:
                        // The three tests share the target pressure panel; they differ only in the
                        // help text and whatever the host does with the stored values.
                        pnlLeaPres.Visible = true;
                        pnlLeaPres.BringToFront();
                        break;
                    // Test 750 shows neither panel, leaving only the model, unit and duration
                    // controls.
                    case 750: //Custom
                        break;
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }

        /// <summary>
        /// if it's over limit, automatically change value to minimum or maximum
        /// </summary>

        private void txtDuration_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Every handler skips both the write-back and the host notification while booInit
                // is true, or while no configuration is attached. This keeps values loaded in code
                // from echoing back as user edits.
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Empty text skips conversion and storage, so clearing the box leaves
                    // DurationProperty unchanged.
                    if (txtDuration.Text.Length > 0)
                    {

                        // Convert.ToInt32 throws on non-numeric text; the catch below reports it
                        // in a message box. Writing Text inside this handler raises TextChanged
                        // again with the clamped value.
                        if (Convert.ToInt32(txtDuration.Text) > Convert.ToInt32(tkbDuration.Maximum))
                        {
                            // For example, "450" becomes "300". The nested TextChanged finds 300
                            // in range, sets the slider and stores it, and then this outer call
                            // continues with the same text.
                            txtDuration.Text = tkbDuration.Maximum.ToString();
                        }
                        else if (Convert.ToInt32(txtDuration.Text) < Convert.ToInt32(tkbDuration.Minimum))
                        {
                            txtDuration.Text = tkbDuration.Minimum.ToString();
                        }

                        // Assigning Value raises tkbDuration_ValueChanged, which also stores the
                        // duration and reports a change.
                        tkbDuration.Value = Convert.ToInt32(txtDuration.Text);
                        // When a slider handler wrote the text, the value is already in range and
                        // equals the slider's Value, so assigning Value raises no ValueChanged;
                        // the store repeats the same number and the host still gets one more
                        // Change.
                        _nibpcConfiguration.DurationProperty = tkbDuration.Value;
                    }
                    // This is reported even when the text is empty and nothing was stored.
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Scroll fires only for user moves; ValueChanged below also covers values set in code. A
        /// drag therefore reaches both handlers, and the host can get two Change notifications.
        /// </summary>
        private void tkbDuration_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    _nibpcConfiguration.DurationProperty = tkbDuration.Value;
                    // Writing the text raises txtDuration_TextChanged, which stores the same value
                    // and sends one more Change notification.
                    txtDuration.Text = Convert.ToString(tkbDuration.Value);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Same body as tkbDuration_Scroll; this one also runs when code assigns Value, such as
        /// txtDuration_TextChanged.
        /// </summary>
        private void tkbDuration_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    _nibpcConfiguration.DurationProperty = tkbDuration.Value;
                    // As in the Scroll handler, this text write re-enters txtDuration_TextChanged.
                    txtDuration.Text = Convert.ToString(tkbDuration.Value);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// if checkbox check, nothing allow to change, else enable to adjust text/slider for duration,
        /// </summary>

        private void UpdateDuration()
        {
            // Reads the check box, not IndefiniteProperty, so callers must set Checked first;
            // Initialize and chkIndefinite_CheckedChanged both do.
            try
            {
                // The stored duration is kept while Indefinite is checked; only the controls are
                // locked.
                if (chkIndefinite.Checked == true)
                {
                    txtDuration.Enabled = false;
                    tkbDuration.Enabled = false;
                }
                else
                {
                    txtDuration.Enabled = true;
                    tkbDuration.Enabled = true;
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }

        private void chkIndefinite_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Stored as 1 or 0, not as a bool.
                    _nibpcConfiguration.IndefiniteProperty = Convert.ToInt32((chkIndefinite.Checked == true) ? 1 : 0);
                    // Re-enables or disables the duration controls immediately after the new state
                    // is stored, before the host is told.
                    UpdateDuration();
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void tkbHeartRate_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // The heart rate is stored as the slider integer in BPM, within 30..240.
                    _nibpcConfiguration.HeartRateProperty = tkbHeartRate.Value;
                    txtBPM.Text = Convert.ToString(tkbHeartRate.Value);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void tkbHeartRate_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Same as the Scroll handler; it also runs when Initialize assigns Value, but
                    // booInit stops it there.
                    _nibpcConfiguration.HeartRateProperty = tkbHeartRate.Value;
                    txtBPM.Text = Convert.ToString(tkbHeartRate.Value);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// if patient = neonatal, display neonatal , adult display adult
        /// </summary>

        private void UpdatePatient()
        {
            try
            {
                // Index 1 is Neonatal; every other index, including -1 for no selection, shows the
                // adult list.
                if (cboPatient.SelectedIndex == 1) //neonatal
                {
                    // Display Neonatal preset and hide adult
                    cboSelectedPresetAdult.Visible = false;
                    cboSelectedPresetNeonatal.Visible = true;
                    // PresetProperty must be a valid index for the list being shown.
                    // cboPatient_SelectedIndexChanged calls UpdateComboData first to guarantee
                    // that.
                    cboSelectedPresetNeonatal.SelectedIndex = _nibpcConfiguration.PresetProperty;
                }
                else
                {
                    // Display adult preset and hide neonatal 
                    cboSelectedPresetAdult.Visible = true;
                    cboSelectedPresetNeonatal.Visible = false;
                    // Same as the neonatal branch: this assignment can raise
                    // cboSelectedPresetAdult_SelectedIndexChanged, so the adult preset may be
                    // applied here and again by the caller.
                    cboSelectedPresetAdult.SelectedIndex = _nibpcConfiguration.PresetProperty;
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }

        }

        /// <summary>
        /// if it's = 0 means patient is adult , if 1 , patient is neonatal
        /// </summary>

        private void cboPatient_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // PatientProperty is stored first because UpdateComboData reads it to choose the
                // list.
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Stores the patient index: 0 for Adult, 1 for Neonatal.
                    _nibpcConfiguration.PatientProperty = cboPatient.SelectedIndex;
                    // Order matters: UpdateComboData fills the new patient's list and brings
                    // PresetProperty into range before UpdatePatient uses it as a SelectedIndex.
                    // Reversing the two calls can throw for an index the new list lacks.
                    UpdateComboData();
                    UpdatePatient();

                    // Applies the selected preset's pressures for the new patient type. Index 0 is
                    // Adult and index 1 is Neonatal, matching InitGUI's item order.
                    if (cboPatient.SelectedIndex == 0) //Adult
                    {
                        // UpdateAdult reads the adult list selection that UpdateComboData and
                        // UpdatePatient just set, so the new patient's preset pair is applied.
                        UpdateAdult();
                        // Restores the stored pulse volume selection after the rebuild.
                        cboPulseVol.SelectedIndex = _nibpcConfiguration.PulseVolumeProperty;
                    }
                    else
                    {
                        UpdatePresetNeonatal();
                        cboPulseVol.SelectedIndex = _nibpcConfiguration.PulseVolumeProperty;
                    }
                    // Sent once the lists, pressures and pulse volume reflect the new patient;
                    // nested preset handlers may already have sent their own Change.
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
                else
                {
                    // While booInit is true, or before a configuration exists, only the lists are
                    // rebuilt; nothing is written back or reported.
                    UpdateComboData();
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// if select custom , means user can key their own value, else will use defined value
        /// </summary>

        private void UpdatePresetNeonatal()
        {
            try
            {
                // Any index other than Custom (6) applies fixed mmHg pairs and locks the pressure
                // sliders. Custom unlocks them and reloads the values last stored in the
                // configuration. An index outside 0..5 matches no case and keeps the stored pair.
                if (cboSelectedPresetNeonatal.SelectedIndex != 6)
                {
                    // Disabling the panel disables both sliders and text boxes inside it, so only
                    // the preset list can change the pressures.
                    pnlSysDiastole.Enabled = false; //disable it because it's not Custom selection.
                    switch (cboSelectedPresetNeonatal.SelectedIndex)
                    {
                        case 0:
                            // The smallest neonatal pair, 35/15, sits exactly at both slider
                            // minimums.
                            _nibpcConfiguration.SystolicPressureProperty = 35;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 15;
                            break;

                        case 1:
                            _nibpcConfiguration.SystolicPressureProperty = 60;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 30;
                            break;

                        case 2:
                            _nibpcConfiguration.SystolicPressureProperty = 80;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 50;
                            break;

                        case 3:
                            _nibpcConfiguration.SystolicPressureProperty = 100;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 65;
                            break;

                        case 4:
                            _nibpcConfiguration.SystolicPressureProperty = 120;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 80;
                            break;

                        case 5:
                            _nibpcConfiguration.SystolicPressureProperty = 150;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 100;
                            break;
                    }

                    // Systolic is set before diastolic. ValueChanged does not enforce the systolic
                    // ≥ diastolic rule, so this order only affects which change is reported first.
                    tkbSystole.Value = _nibpcConfiguration.SystolicPressureProperty;
                    // Each assignment that changes a slider raises its ValueChanged handler, which
                    // stores the same number, refreshes the text and reports a change when booInit
                    // is false.
                    tkbDiastole.Value = _nibpcConfiguration.DiastolicPressurePresProperty;
                }
                else
                {
                    pnlSysDiastole.Enabled = true;//enable it because it's Custom selection.
                    // Custom keeps whatever the configuration holds, typically the last pair the
                    // user dragged or the last preset applied before switching.
                    tkbSystole.Value = _nibpcConfiguration.SystolicPressureProperty;
                    tkbDiastole.Value = _nibpcConfiguration.DiastolicPressurePresProperty;
                }
                // Refreshes the text boxes in the current unit and clamps again in case the stored
                // Custom values are out of range.
                UpdatePressure();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }

        private void cboSelectedPresetNeonatal_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // PresetProperty is stored before UpdatePresetNeonatal reads the selection and
                    // applies its pressures.
                    _nibpcConfiguration.PresetProperty = cboSelectedPresetNeonatal.SelectedIndex;
                    // UpdatePresetNeonatal does not check booInit itself; the guard above is what
                    // keeps loading from applying presets through this path.
                    UpdatePresetNeonatal();
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// if select custom , means user can key their own value, else will use defined value
        /// </summary>

        private void UpdateAdult()
        {
            try
            {
                // Same scheme as the neonatal presets, with Custom at index 7. The largest adult
                // pair, 255/195, sits exactly at both slider maximums.
                if (cboSelectedPresetAdult.SelectedIndex != 7)
                {
                    pnlSysDiastole.Enabled = false; //disable it because it's not Custom selection.
                    // For example, index 5 sets 200/150; moving the sliders stores and reports
                    // each value, and UpdatePressure then rewrites both text boxes in the current
                    // unit.
                    switch (cboSelectedPresetAdult.SelectedIndex)
                    {


                        case 0:
                            _nibpcConfiguration.SystolicPressureProperty = 60;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 30;
                            break;

                        case 1:
                            _nibpcConfiguration.SystolicPressureProperty = 80;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 50;
                            break;

                        case 2:
                            _nibpcConfiguration.SystolicPressureProperty = 100;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 65;
                            break;

                        case 3:
                            _nibpcConfiguration.SystolicPressureProperty = 120;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 80;
                            break;

                        case 4:
                            _nibpcConfiguration.SystolicPressureProperty = 150;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 100;
                            break;

                        case 5:
                            _nibpcConfiguration.SystolicPressureProperty = 200;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 150;
                            break;

                        case 6:
                            _nibpcConfiguration.SystolicPressureProperty = 255;
                            _nibpcConfiguration.DiastolicPressurePresProperty = 195;
                            break;
                    }

                    tkbSystole.Value = _nibpcConfiguration.SystolicPressureProperty;
                    tkbDiastole.Value = _nibpcConfiguration.DiastolicPressurePresProperty;
                }
                else
                {
                    pnlSysDiastole.Enabled = true; //enable it because it's Custom selection.
                    tkbSystole.Value = _nibpcConfiguration.SystolicPressureProperty;
                    tkbDiastole.Value = _nibpcConfiguration.DiastolicPressurePresProperty;
                }
                // Reformats the text in mmHg or kPa and clamps the stored pair, as in the neonatal
                // version.
                UpdatePressure();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { e.Message, System.Environment.NewLine, e.Source, System.Environment.NewLine, e.StackTrace }));
            }
        }

        private void cboSelectedPresetAdult_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Same order as the neonatal handler: the index is stored, the preset is
                    // applied, then the host is told.
                    _nibpcConfiguration.PresetProperty = cboSelectedPresetAdult.SelectedIndex;
                    // Stores the selected index before applying it, so PresetProperty already
                    // holds the new choice when UpdateAdult runs.
                    UpdateAdult();
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void txtSystole_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void txtDiastole_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void tkbSystole_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {//rules: systolic pressure cannot be lesser than diastolic
                    // The systolic ≥ diastolic rule is checked only here and in
                    // tkbDiastole_Scroll, which run for user drags. Values set in code go through
                    // ValueChanged without this check. Equal values are allowed.
                    if (tkbSystole.Value < tkbDiastole.Value)
                    {
                        // For example, dragging systolic to 70 while diastolic is 80 shows this
                        // message, then snaps systolic back up to 80.
                        MessageBox.Show(GlobalClasses.Translate("20758::Systolic Pressure cannot be lesser than Diastolic pressure"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Moving the slider back raises tkbSystole_ValueChanged, which stores the
                        // value and reports a change before the lines below do it again.
                        tkbSystole.Value = tkbDiastole.Value;
                    }

                    // Stores the slider value after any snap-back, so the configuration holds the
                    // corrected pressure.
                    _nibpcConfiguration.SystolicPressureProperty = tkbSystole.Value;

                    if (_nibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtSystole.Text = Convert.ToString(tkbSystole.Value);
                    }
                    else
                    {
                        txtSystole.Text = (Convert.ToDouble(tkbSystole.Value) / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Runs for every Value change, including presets, UpdatePressure and the snap-back in the
        /// Scroll handler, and stores the value without the systolic-diastolic check.
        /// </summary>
        private void tkbSystole_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    _nibpcConfiguration.SystolicPressureProperty = tkbSystole.Value;

                    if (_nibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtSystole.Text = Convert.ToString(tkbSystole.Value);
                    }
                    else
                    {
                        txtSystole.Text = (Convert.ToDouble(tkbSystole.Value) / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Like the systolic version, this stores the value and refreshes the text for drags and
        /// code assignments alike, with no ordering check.
        /// </summary>
        private void tkbDiastole_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    _nibpcConfiguration.DiastolicPressurePresProperty = tkbDiastole.Value;

                    if (_nibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtDiastole.Text = Convert.ToString(tkbDiastole.Value);
                    }
                    else
                    {
                        txtDiastole.Text = (Convert.ToDouble(tkbDiastole.Value) / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void tkbDiastole_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // This mirrors the systolic rule, so the diastolic slider cannot be dragged
                    // above the current systolic value.
                    if (tkbDiastole.Value > tkbSystole.Value)
                    {
                        MessageBox.Show(GlobalClasses.Translate("20757::Diastolic Pressure cannot be greater than Systolic pressure"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // For example, dragging diastolic to 130 while systolic is 120 snaps it to
                        // 120; the assignment raises tkbDiastole_ValueChanged before the lines
                        // below store the same value again.
                        tkbDiastole.Value = tkbSystole.Value;
                    }

                    _nibpcConfiguration.DiastolicPressurePresProperty = tkbDiastole.Value;

                    if (_nibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtDiastole.Text = Convert.ToString(tkbDiastole.Value);
                    }
                    else
                    {
                        txtDiastole.Text = (Convert.ToDouble(tkbDiastole.Value) / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Target pressure has no partner value, so unlike the systolic and diastolic sliders it
        /// has no ordering rule.
        /// </summary>
        private void tkbTargetPressure_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    _nibpcConfiguration.TargetPressureProperty = tkbTargetPressure.Value;

                    if (_nibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtTargetPressure.Text = Convert.ToString(tkbTargetPressure.Value);
                    }
                    else
                    {
                        txtTargetPressure.Text = (Convert.ToDouble(tkbTargetPressure.Value) / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Also raised when UpdatePressure assigns a clamped value; the text is rebuilt in the
        /// current unit each time.
        /// </summary>
        private void tkbTargetPressure_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    _nibpcConfiguration.TargetPressureProperty = tkbTargetPressure.Value;

                    if (_nibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtTargetPressure.Text = Convert.ToString(tkbTargetPressure.Value);
                    }
                    else
                    {
                        txtTargetPressure.Text = (Convert.ToDouble(tkbTargetPressure.Value) / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void txtTargetPressure_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// to check if value is numeric value only
        /// </summary>

        private void txtDuration_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Characters between '/' and ':' are exactly the digits '0'..'9', and 8 is
                // Backspace. Every other key is swallowed. The box is ReadOnly, so the slider
                // remains the usual way to change the value.
                if ((e.KeyChar > '/' && e.KeyChar < ':') || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Same digit-and-Backspace filter as txtDuration_KeyPress.
        /// </summary>
        private void txtSystole_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > '/' && e.KeyChar < ':') || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Same digit-and-Backspace filter as txtDuration_KeyPress.
        /// </summary>
        private void txtDiastole_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > '/' && e.KeyChar < ':') || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Same digit-and-Backspace filter as txtDuration_KeyPress.
        /// </summary>
        private void txtBPM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > '/' && e.KeyChar < ':') || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        /// <summary>
        /// Same digit-and-Backspace filter as txtDuration_KeyPress.
        /// </summary>
        private void txtTargetPressure_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > '/' && e.KeyChar < ':') || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void cboPresMeasUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Stores the unit position, 0 for mmHg and 1 for kPa, before UpdatePressure
                    // reads it to choose labels and formatting.
                    _nibpcConfiguration.PressureUnitProperty = cboPresMeasUnit.SelectedIndex;
                    // Only the displayed text and labels change here; the stored pressures stay in
                    // mmHg.
                    UpdatePressure();
                    // Swaps the preset list between the mmHg and kPa label arrays while keeping
                    // the same preset position.
                    UpdateComboData();
                    // Notifies UnitCallBack subscribers once the labels, text boxes and preset
                    // lists already show the new unit.
                    if (UnitCallBack != null)
                        UnitCallBack(this, e);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void cboArrhythmia_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // Stores the list position, 0 for None through 4, not the displayed text.
                    _nibpcConfiguration.ArrhythmiaProperty = cboArrhythmia.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void cboPulseVol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // This stores the list position, not the volume in mL.
                    _nibpcConfiguration.PulseVolumeProperty = cboPulseVol.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void cboEnvShift_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    // This stores the list position, not the signed percentage; see the offset in
                    // InitGUI.
                    _nibpcConfiguration.EnvelopShiftProperty = cboEnvShift.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        private void cboProSimModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {

                    // Stored first so the step rule below reads the new model index.
                    _nibpcConfiguration.ProSimModelIndex = cboProSimModel.SelectedIndex;

                    // Index 0 makes keyboard steps on the heart-rate slider 10 BPM; any other
                    // model steps by 1.
                    if (_nibpcConfiguration.ProSimModelIndex == 0)
                    {
                        tkbHeartRate.SmallChange = 10;
                    }
                    else
                    {
                        tkbHeartRate.SmallChange = 1;
                    }

                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }

        void NIBPConfiguration_Resize(object sender, EventArgs e)
        {
            // Height available above the help strip, minus a 5-pixel gap, scaled by 15 before
            // HelpText.AutoSize is called. For example, Height 468 with a 40-pixel help strip
            // gives 423 × 15 = 6345.
            float flResult = (((this.Height - HelpText.Height) - 5) * 15);
            float flActualResult = 0;
            flActualResult = HelpText.AutoSize(flResult);

            // When the difference exceeds 450, both group boxes stop above the help strip; for
            // example, they get a height of 423. Otherwise they run the full height minus 5, which
            // is 463 for the same size.
            if (flResult - flActualResult > 450)
            {
                grpNIBP.SetBounds(0, 0, grpNIBP.Width, (this.Height - HelpText.Height) - 5);
                grpTGSettings.SetBounds(grpNIBP.Width + 5, 0, grpTGSettings.Width, (this.Height - HelpText.Height) - 5);
            }
            else
            {
                grpNIBP.SetBounds(0, 0, grpNIBP.Width, this.Height - 5);
                grpTGSettings.SetBounds(grpNIBP.Width + 5, 0, grpTGSettings.Width, this.Height - 5);
            }

            // Stretches the test guide control to fill its group box below its top offset, leaving
            // a 5-pixel margin.
            axtgSettings.Height = grpTGSettings.Height - axtgSettings.Top - 5;
        }

        /// <summary>
        /// Test guide changes carry no local state; they are only reported to the host, subject to
        /// the same booInit guard.
        /// </summary>
        void axtgSettings_Change(object sender, System.EventArgs e)
        {
            // Only booInit is checked, since nothing is written to the configuration; a test guide
            // edit is reported even before the panel is bound.
            if (booInit == false)
            {
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }
        }

        /// <summary>
        /// Rebuilds the visible preset list for the current unit and patient, then reselects
        /// PresetProperty. The same index is shared by adult and neonatal lists of different
        /// lengths. For example, adult Custom (index 7) has no slot in the 7-item neonatal list, so
        /// the selection and PresetProperty both fall back to 0. Setting SelectedIndex after Clear
        /// can raise the preset combo's SelectedIndexChanged, which re-applies the preset and
        /// reports a change when booInit is false.
        /// </summary>
        private void UpdateComboData()
        {
            // Reads PressureUnitProperty and PatientProperty from the configuration rather than
            // from the combos, so callers must store those first, as cboPatient and
            // cboPresMeasUnit handlers do.
            if (_nibpcConfiguration.PressureUnitProperty == 0) //mmHg
            {
                if (_nibpcConfiguration.PatientProperty == 1)
                {
                    cboSelectedPresetNeonatal.Items.Clear();
                    cboSelectedPresetNeonatal.Items.AddRange(_objPresetNeommhg);
                    // Items.Count bounds the index because the SelectedIndex setter throws for an
                    // index past the last item.
                    if (cboSelectedPresetNeonatal.Items.Count > _nibpcConfiguration.PresetProperty)
                    {
                        // For example, a PresetProperty of 3 selects "100/65 (75)" in the neonatal
                        // mmHg list.
                        cboSelectedPresetNeonatal.SelectedIndex = _nibpcConfiguration.PresetProperty;
                    }
                    else
                    {
                        cboSelectedPresetNeonatal.SelectedIndex = 0;
                        // Writing 0 back keeps the configuration in step with the visible
                        // selection; the first preset, not Custom, then applies.
                        _nibpcConfiguration.PresetProperty = 0;
                    }
                }
                else
                {
                    cboSelectedPresetAdult.Items.Clear();
                    cboSelectedPresetAdult.Items.AddRange(_objPresetAdultmmhg);
                    if (cboSelectedPresetAdult.Items.Count > _nibpcConfiguration.PresetProperty)
                    {
                        cboSelectedPresetAdult.SelectedIndex = _nibpcConfiguration.PresetProperty;
                    }
                    else
                    {
                        cboSelectedPresetAdult.SelectedIndex = 0;
                        _nibpcConfiguration.PresetProperty = 0;
                    }
                }
            }
            else //kPa
            {
                // Same logic as the mmHg branch with the kPa label arrays; for example, adult
                // index 3 shows "15.99/10.66 (11.99)".
                if (_nibpcConfiguration.PatientProperty == 1)
                {
                    cboSelectedPresetNeonatal.Items.Clear();
                    cboSelectedPresetNeonatal.Items.AddRange(_objPresetNeokpa);
                    if (cboSelectedPresetNeonatal.Items.Count > _nibpcConfiguration.PresetProperty)
                    {
                        cboSelectedPresetNeonatal.SelectedIndex = _nibpcConfiguration.PresetProperty;
                    }
                    else
                    {
                        cboSelectedPresetNeonatal.SelectedIndex = 0;
                        _nibpcConfiguration.PresetProperty = 0;
                    }
                }
                else
                {
                    cboSelectedPresetAdult.Items.Clear();
                    cboSelectedPresetAdult.Items.AddRange(_objPresetAdultkpa);
                    if (cboSelectedPresetAdult.Items.Count > _nibpcConfiguration.PresetProperty)
                    {
                        cboSelectedPresetAdult.SelectedIndex = _nibpcConfiguration.PresetProperty;
                    }
                    else
                    {
                        cboSelectedPresetAdult.SelectedIndex = 0;
                        _nibpcConfiguration.PresetProperty = 0;
                    }
                }
            }
        }

        private void ProSimView()
        {
            // Has no try block of its own; a failed cast of GlobalData.Translator reaches the
            // catch in Initialize, which is its only caller here.
            if (((_GTranslate)GlobalData.Translator).ProSimPlugInView == true)
            {
                // Setting SelectedIndex raises cboProSimModel_SelectedIndexChanged, which stores
                // the index and adjusts the heart-rate step when booInit is false. The assignment
                // after it sets the same index, and disabling the combo stops the user from
                // changing it back.
                cboProSimModel.SelectedIndex = 1;
                // During Initialize booInit blocks the handler, so this line is what stores model
                // index 1 in the configuration.
                _nibpcConfiguration.ProSimModelIndex = 1;
                // No other shown code sets Enabled on this combo, so the model stays at index 1
                // for this page once the translator reports ProSimPlugInView.
                cboProSimModel.Enabled = false;
            }
        }

        private void txtBPM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (booInit == false && _nibpcConfiguration != null)
                {
                    if (txtBPM.Text.Length > 0)
                    {

                        if (Convert.ToInt32(txtBPM.Text) > Convert.ToInt32(tkbHeartRate.Maximum))
                        {
                            txtBPM.Text = tkbHeartRate.Maximum.ToString();
                        }
                        else if (Convert.ToInt32(txtBPM.Text) < Convert.ToInt32(tkbHeartRate.Minimum))
                        {
                            txtBPM.Text = tkbHeartRate.Minimum.ToString();
                        }

                        tkbHeartRate.Value = Convert.ToInt32(txtBPM.Text);
                        _nibpcConfiguration.HeartRateProperty = tkbHeartRate.Value;
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (System.Exception eError)
            {
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { eError.Message, System.Environment.NewLine, eError.Source, System.Environment.NewLine, eError.StackTrace }));
            }
        }
    }
}
