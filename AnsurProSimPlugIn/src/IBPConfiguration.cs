/*
 * A WinForms panel that edits one IBP test's IBPConfig. ICustomControl.Initialize binds it to a
 * configuration and a test ID, and the ID (510, 520, 530 or 540) decides which group of controls
 * DisplayGroupBox shows. Each user edit goes through a change handler that, unless booInit is set,
 * writes the value into _ibpcConfiguration and passes "Change" with the host's ICallBack to
 * GlobalClasses.SendCallBackChange; unit and channel edits also raise UnitCallBack. Sliders hold
 * pressures in whole mmHg. UpdatePressure clamps the stored values into each slider's range and
 * shows them as mmHg or as kPa, while UpdateChamber, UpdateCardiacTest and UpdateChamberInfo apply
 * chamber presets and fixed reference pressures. Many handlers trigger one another through control
 * events, so the order of calls in Initialize matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AnsurTypeLib;
using AnsurProSimVti;
using System.Diagnostics;

namespace AnsurProSimPlugIn
{
    public partial class IBPConfiguration : UserControl, ICustomControl
    {
        /// <summary>
        /// Raised by the pressure-unit, IBP-channel and Swan-Ganz-channel handlers after the new
        /// index is stored in the configuration, and only outside initialization; nothing is raised
        /// when no subscriber is attached.
        /// </summary>
        public event EventHandler UnitCallBack;
        /// <summary>
        /// Host callback set through ICustomControl.CallBack and passed to every SendCallBackChange
        /// call; it stays null until the host assigns it.
        /// </summary>
        ICallBack _icbEvent = null;
        /// <summary>
        /// Backing value for ICustomControl.Locked; the panel's Enabled is kept as its inverse.
        /// </summary>
        bool boolLocked;
        /// <summary>
        /// True only while ICustomControl.Initialize runs, and reset in its finally block. Guarded
        /// handlers test it so that values set by code while loading are neither written back into
        /// the configuration nor reported as changes.
        /// </summary>
        bool booInit = false;
        /// <summary>
        /// The test's configuration, and the single store every handler reads and writes. It is
        /// null until Initialize runs, and the guarded handlers do nothing while it is null.
        /// </summary>
        IBPConfig _ibpcConfiguration = null;
        /// <summary>
        /// Selects the layout in DisplayGroupBox and the test-specific branches in Initialize, the
        /// channel handler and UpdatePressureUnitData; only 510, 520, 530 and 540 have branches of
        /// their own.
        /// </summary>
        int intTestID = 0;

        #region Initialization
        /// <summary>
        /// Builds the designer controls, then moves three groups under the controls they follow and
        /// wires the extra events; the stored values are loaded later by ICustomControl.Initialize.
        /// </summary>
        public IBPConfiguration()
        {
            try
            {
                
                InitializeComponent();
                // Places grpChannel1 15 px below the channel list; with the designer values that
                // is 107 + 21 + 15 = 143.
                grpChannel1.SetBounds(cboIBPChannels.Left, cboIBPChannels.Top + cboIBPChannels.Height + 15, grpChannel1.Width, grpChannel1.Height);
                // Places the valve group 10 px below the ProSim model box, at 27 + 20 + 10 = 57
                // from the designer values.
                grpCCTest.SetBounds(txtProSimModel.Left, txtProSimModel.Top + txtProSimModel.Height + 10, grpCCTest.Width, grpCCTest.Height);
                // Places the Swan-Ganz panel 10 px below the unit list, at 27 + 21 + 10 = 58, so
                // it takes the space the channel row uses in the other tests.
                pnlSwanGanz.SetBounds(cboPresMeasUnit.Left, cboPresMeasUnit.Top + cboPresMeasUnit.Height + 10, pnlSwanGanz.Width, pnlSwanGanz.Height);
                // Keeps the two side-by-side groups sized to the panel height; Initialize also
                // calls this handler once, after the help text is set.
                this.Resize += new EventHandler(IBPConfiguration_Resize);
                cboArtifact.SelectedIndexChanged += new EventHandler(cboArtifact_SelectedIndexChanged);
                // Edits inside the test-guide control are reported as changes to the host, except
                // during initialization.
                axtgSettings.Change += new EventHandler(axtgSettings_Change);
                // The duration can then only be changed with the slider, as its tooltip says, so
                // txtDuration_TextChanged fires only from code. The white background stops the
                // read-only box from looking disabled.
                txtDuration.ReadOnly = true;
                txtDuration.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                // Each catch in this class shows the message, source and stack trace in a message
                // box and then returns normally; no exception leaves a handler or helper.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Translates the designer captions and fills every list. The order of the items matters,
        /// because the configuration stores plain indexes into these lists and the handlers and
        /// helpers switch on those indexes.
        /// </summary>
        void InitGUI()
        {
            try
            {
                // The designer captions use the same "key::text" form that is passed to
                // GlobalClasses.Translate everywhere else in this class.
                GlobalClasses.TranslateCtrls(this.Controls);
                // Index 0 is mmHg and index 1 is kPa; every PressureUnitProperty == 0 test in this
                // class means mmHg.
                cboPresMeasUnit.Items.Add(GlobalClasses.Translate("20303::mmHg"));
                cboPresMeasUnit.Items.Add(GlobalClasses.Translate("20304::kPa"));
                // Index 0 is both channels, 1 is channel 1 and 2 is channel 2. The channel handler
                // reuses Items[1] and Items[2] as the captions of the two channel groups.
                cboIBPChannels.Items.Add(GlobalClasses.Translate("20363::Both"));
                cboIBPChannels.Items.Add(GlobalClasses.Translate("20362::Channel") + " 1");
                cboIBPChannels.Items.Add(GlobalClasses.Translate("20362::Channel") + " 2");
                // The Swan-Ganz channel list has no "both" entry, so index 0 here means channel 1
                // even though the same configuration property is used.
                cboSGChannel.Items.Add(GlobalClasses.Translate("20362::Channel") + " 1");
                cboSGChannel.Items.Add(GlobalClasses.Translate("20362::Channel") + " 2"); 
                // The case numbers in UpdateChamber and the ">= 2" test in ArtifactChange depend
                // on this order, which is the same in both chamber lists.
                cboChamber.Items.Add(GlobalClasses.Translate("20293::Arterial"));
                cboChamber.Items.Add(GlobalClasses.Translate("20294::Radial Artery")); ;
                cboChamber.Items.Add(GlobalClasses.Translate("20295::Left Ventricle"));
                cboChamber.Items.Add(GlobalClasses.Translate("20296::Left Atrium"));
                cboChamber.Items.Add(GlobalClasses.Translate("20297::Right Ventricle"));
                cboChamber.Items.Add(GlobalClasses.Translate("20298::Pulmonary Artery"));
                cboChamber.Items.Add(GlobalClasses.Translate("20299::PA Wedge"));
                cboChamber.Items.Add(GlobalClasses.Translate("20300::Right Atrium (CVP)"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20293::Arterial"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20294::Radial Artery")); ;
                cboChamber2.Items.Add(GlobalClasses.Translate("20295::Left Ventricle"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20296::Left Atrium"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20297::Right Ventricle"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20298::Pulmonary Artery"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20299::PA Wedge"));
                cboChamber2.Items.Add(GlobalClasses.Translate("20300::Right Atrium (CVP)"));
                // The artifact levels are added here as integers; once the chamber index is 2 or
                // more, ArtifactChange replaces them with strings in the current unit.
                cboArtifact.Items.Add(GlobalClasses.Translate("20209::Off"));
                cboArtifact.Items.Add(5);
                cboArtifact.Items.Add(10);
                cboArtifact2.Items.Add(GlobalClasses.Translate("20209::Off"));
                cboArtifact2.Items.Add(5);
                cboArtifact2.Items.Add(10);
                // The ProSim model box is hidden for every test except 530, which DisplayGroupBox
                // shows again.
                txtProSimModel.Text = GlobalClasses.Translate("20002::ProSim 8");
                txtProSimModel.Visible = false;
                lblProSimModel.Visible = false;
                // Valve indexes 0, 1 and 2 select the three branches in UpdateCardiacTest and are
                // stored as ValveIndex.
                cboValve.Items.Add(GlobalClasses.Translate("20374::Aortic"));
                cboValve.Items.Add(GlobalClasses.Translate("20375::Pulmonary"));
                cboValve.Items.Add(GlobalClasses.Translate("20376::Mitral"));
                // Step indexes 0 to 4 select the cases in UpdateChamberInfo and are stored as
                // StepProperty.
                cboSwanGanz.Items.Add(GlobalClasses.Translate("20938::Atmosphere"));
                cboSwanGanz.Items.Add(GlobalClasses.Translate("20939::Inserted"));
                cboSwanGanz.Items.Add(GlobalClasses.Translate("20940::Inflated"));
                cboSwanGanz.Items.Add(GlobalClasses.Translate("20941::Defalted"));
                cboSwanGanz.Items.Add(GlobalClasses.Translate("20942::Pulled back"));
                // A starting list for the channel 2 pressure combo. UpdateCardiacTest replaces it
                // whenever Insert is selected, and it stays hidden for Pullback.
                cboPressureCH2.Items.Add("120/0");
                cboPressureCH2.Items.Add("126/0");
                cboPressureCH2.Items.Add("132/0");
                cboPressureCH2.Items.Add("138/0");
                cboPressureCH2.Items.Add("144/0");
                cboPressureCH2.Items.Add("180/0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Binds the panel to the configuration it is given (a ConfigurationData): the IBPConfig
        /// of its test and the test ID. The layout of the test is set, then the controls are
        /// filled and set from the stored values with booInit set, so no handler stores or
        /// reports them; the units and the help text follow.
        /// </summary>
        void ICustomControl.Initialize(object vInData)
        {
            try
            {
                // Any other input type makes this cast throw; the catch reports it, and the
                // finally block still clears booInit.
                ConfigurationData cdConfig = (ConfigurationData)vInData;
                booInit = true;
                intTestID = cdConfig.TestID;
                // The object returned by ConfigClassData must be an IBPConfig; every later step
                // reads and writes through this reference.
                _ibpcConfiguration = (IBPConfig)cdConfig.ConfigClassData();
                InitGUI();
                // The layout of the test comes first: the channel and Swan-Ganz handlers arrange
                // their groups from it as their lists are set below.
                DisplayGroupBox();
                // Each stored index must lie within its list, or the setter throws
                // ArgumentOutOfRangeException and the rest of the loading is skipped. Because
                // booInit is set, the handlers fired by these setters store and report nothing.
                cboPresMeasUnit.SelectedIndex = _ibpcConfiguration.PressureUnitProperty;
                cboChamber.SelectedIndex = _ibpcConfiguration.ChamberProperty;
                cboChamber2.SelectedIndex = _ibpcConfiguration.ChamberProperty2;
                cboArtifact.SelectedIndex = _ibpcConfiguration.ArtifactProperty;
                cboArtifact2.SelectedIndex = _ibpcConfiguration.ArtifactProperty2;
                if (intTestID == 510)
                {
                    // The slider range and artifact unit of each chamber, as its handler sets them
                    // (UpdateChamber), keeping the stored pressures instead of the chamber presets.
                    int[] aintPressures = { _ibpcConfiguration.SystolicPressureProperty, _ibpcConfiguration.DiastolicPressurePresProperty,
                        _ibpcConfiguration.SystolicPressureProperty2, _ibpcConfiguration.DiastolicPressurePresProperty2 };
                    UpdateChamber(1);
                    UpdateChamber(2);
                    // The stored pressures are put back only after UpdateChamber has run its own
                    // UpdatePressure with the presets, so the sliders show the presets until the
                    // UpdatePressure call near the end of this method.
                    _ibpcConfiguration.SystolicPressureProperty = aintPressures[0];
                    _ibpcConfiguration.DiastolicPressurePresProperty = aintPressures[1];
                    _ibpcConfiguration.SystolicPressureProperty2 = aintPressures[2];
                    _ibpcConfiguration.DiastolicPressurePresProperty2 = aintPressures[3];
                }
                if (intTestID == 540)
                {
                    // Test 540 keeps its channel in IBPChannelsProperty as 0 for channel 1 and 1
                    // for channel 2, and the group caption is built here because the handler that
                    // normally sets it is skipped during loading.
                    cboSGChannel.SelectedIndex = _ibpcConfiguration.IBPChannelsProperty;
                    grpSG.Text = GlobalClasses.Translate("20944::Swan-Ganz - ") + cboSGChannel.Text;
                    cboSwanGanz.SelectedIndex = _ibpcConfiguration.StepProperty;
                    // Fills the chamber list for the step. Selecting its first entry fires
                    // cboSGChamber_SelectedIndexChanged, whose pressure text update runs even
                    // during loading.
                    UpdateChamberInfo();
                    // The stored chamber is applied only for steps that show the list and only
                    // when in range; step 4 has two entries, so a stored 2 leaves the first entry
                    // selected.
                    if (cboSGChamber.Visible && cboSGChamber.Items.Count > _ibpcConfiguration.ChamberProperty)
                        cboSGChamber.SelectedIndex = _ibpcConfiguration.ChamberProperty;
                }
                else
                {
                    // The layout part of this handler runs outside its booInit guard, so setting
                    // the index here still arranges the channel groups for tests 510 and 520.
                    cboIBPChannels.SelectedIndex = _ibpcConfiguration.IBPChannelsProperty;
                }
                // The valve and direction are restored while the handlers are silenced, so the
                // fixed channel pressures are filled by the explicit UpdateCardiacTest call below.
                cboValve.SelectedIndex = _ibpcConfiguration.ValveIndex;
                rdoInsert.Checked = _ibpcConfiguration.IsValveInsert;
                rdoPullBack.Checked = !_ibpcConfiguration.IsValveInsert;
                UpdateCardiacTest();
                // The saved choice is applied only when the freshly filled list has that many
                // entries; otherwise the first entry selected by UpdateCardiacTest stays.
                if (cboPressureCH2.Items.Count > _ibpcConfiguration.PressureIndex)
                    cboPressureCH2.SelectedIndex = _ibpcConfiguration.PressureIndex;
                // Clamps the stored duration into the slider's 1–300 range; a stored 0 shows as 1
                // and a stored 500 as 300. The clamped value is not written back here.
                tkbDuration.Value = Math.Max(tkbDuration.Minimum, Math.Min(tkbDuration.Maximum, _ibpcConfiguration.DurationProperty));
                // This runs while booInit is set, so txtDuration_TextChanged does not store or
                // report it.
                txtDuration.Text = Convert.ToString(tkbDuration.Value);
                // The configuration keeps the indefinite flag as an integer, 1 meaning checked.
                chkIndefinite.Checked = _ibpcConfiguration.IndefiniteProperty == 1;
                UpdateDuration();
                // Runs after all the lists are restored, because it reads the unit and the chamber
                // indexes to label, clamp and format every pressure.
                UpdatePressure();
                axtgSettings.ShowSettings(cdConfig.TestGuideConfiguration);
                HelpText.Caption = LanguageConstants.GetHelpText(intTestID);
                // Runs after the help caption is set, because the sizing depends on
                // HelpText.AutoSize.
                IBPConfiguration_Resize(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                // Always clears the loading flag, even after an exception, so that later user
                // edits are stored again.
                booInit = false;
            }
        }

        #region ICustomControl Members
        ICallBack ICustomControl.CallBack
        {
            get
            {
                return _icbEvent;
            }
            set
            {
                _icbEvent = value;
            }
        }

        /// <summary>
        /// Reading Handle makes WinForms create the window handle if it does not exist yet.
        /// </summary>
        int ICustomControl.hWnd
        {
            get
            {
                return Handle.ToInt32();
            }
        }

        bool ICustomControl.Locked
        {
            get
            {
                return boolLocked;
            }
            set
            {
                boolLocked = value;
                // Disabling the UserControl also disables every child control, so a locked panel
                // accepts no edits.
                Enabled = !value;
            }
        }

        bool ICustomControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
        #endregion

        /// <summary>
        /// Brings the unit labels and all six pressure sliders and text boxes in line with the
        /// configuration. Each stored value is first clamped into its slider's current range and
        /// written back, then shown as whole mmHg or as kPa with two decimals.
        /// </summary>
        private void UpdatePressure()
        {
            try
            {
                // Nine unit labels across all the test groups switch together, whichever group is
                // visible.
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    lblS2.Text = GlobalClasses.Translate("20303::mmHg");
                    lblS3.Text = GlobalClasses.Translate("20303::mmHg");
                    lblS4.Text = GlobalClasses.Translate("20303::mmHg");
                    lblUnitPressure2.Text = GlobalClasses.Translate("20303::mmHg");
                    lblSysUnit2.Text = GlobalClasses.Translate("20303::mmHg");
                    lblDiaUnit2.Text = GlobalClasses.Translate("20303::mmHg");
                    lblmmHg.Text = GlobalClasses.Translate("20303::mmHg");
                    lblCh1PressUnit.Text = GlobalClasses.Translate("20303::mmHg");
                    lblSZPressureUnit.Text = GlobalClasses.Translate("20303::mmHg");
                }
                else
                {
                    lblS2.Text = GlobalClasses.Translate("20304::kPa");
                    lblS3.Text = GlobalClasses.Translate("20304::kPa");
                    lblS4.Text = GlobalClasses.Translate("20304::kPa");
                    lblUnitPressure2.Text = GlobalClasses.Translate("20304::kPa");
                    lblSysUnit2.Text = GlobalClasses.Translate("20304::kPa");
                    lblDiaUnit2.Text = GlobalClasses.Translate("20304::kPa");
                    lblmmHg.Text = GlobalClasses.Translate("20304::kPa");
                    lblCh1PressUnit.Text = GlobalClasses.Translate("20304::kPa");
                    lblSZPressureUnit.Text = GlobalClasses.Translate("20304::kPa");
                }

                // tkbSystole starts at the default minimum of 0, and UpdateChamber sets its
                // maximum to 300 or 30; for example, a stored 350 becomes 300 in the
                // configuration.
                if (_ibpcConfiguration.SystolicPressureProperty < Convert.ToInt32(tkbSystole.Minimum))
                {
                    _ibpcConfiguration.SystolicPressureProperty = Convert.ToInt32(tkbSystole.Minimum);
                }
                else if (_ibpcConfiguration.SystolicPressureProperty > Convert.ToInt32(tkbSystole.Maximum))
                {
                    _ibpcConfiguration.SystolicPressureProperty = Convert.ToInt32(tkbSystole.Maximum);
                }
                // When the value differs, this raises tkbSystole_ValueChanged. Outside
                // initialization that handler stores the same number again and reports a change.
                tkbSystole.Value = _ibpcConfiguration.SystolicPressureProperty;
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtSystole.Text = Convert.ToString(tkbSystole.Value);
                }
                else
                {
                    double mmhg = Convert.ToDouble(tkbSystole.Value);

                    // Divides by the mmHg-per-kPa factor; for example, 120 mmHg shows as 120 /
                    // 7.5006 = 15.9987, formatted "16.00". The configuration always keeps mmHg.
                    txtSystole.Text = (mmhg / 7.50061561305).ToString("0.00");
                }

                // Channel 2's systolic value is clamped and shown the same way, against tkbSys2's
                // range.
                if (_ibpcConfiguration.SystolicPressureProperty2 < Convert.ToInt32(tkbSys2.Minimum))
                {
                    _ibpcConfiguration.SystolicPressureProperty2 = Convert.ToInt32(tkbSys2.Minimum);
                }
                else if (_ibpcConfiguration.SystolicPressureProperty2 > Convert.ToInt32(tkbSys2.Maximum))
                {
                    _ibpcConfiguration.SystolicPressureProperty2 = Convert.ToInt32(tkbSys2.Maximum);
                }
                tkbSys2.Value = _ibpcConfiguration.SystolicPressureProperty2;
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtSyst2.Text = Convert.ToString(tkbSys2.Value);
                }
                else
                {
                    double mmhg = Convert.ToDouble(tkbSys2.Value);

                    txtSyst2.Text = (mmhg / 7.50061561305).ToString("0.00");
                }

                

                // Each value is clamped on its own here; systolic ≥ diastolic is checked only by
                // the Scroll handlers.
                if (_ibpcConfiguration.DiastolicPressurePresProperty < Convert.ToInt32(tkbDiastole.Minimum))
                {
                    _ibpcConfiguration.DiastolicPressurePresProperty = Convert.ToInt32(tkbDiastole.Minimum);
                }
                else if (_ibpcConfiguration.DiastolicPressurePresProperty > Convert.ToInt32(tkbDiastole.Maximum))
                {
                    _ibpcConfiguration.DiastolicPressurePresProperty = Convert.ToInt32(tkbDiastole.Maximum);
                }
                tkbDiastole.Value = _ibpcConfiguration.DiastolicPressurePresProperty;
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtDiastole.Text = Convert.ToString(tkbDiastole.Value);
                }
                else
                {
                    double mmhg = Convert.ToDouble(tkbDiastole.Value);

                    txtDiastole.Text = (mmhg / 7.50061561305).ToString("0.00");
                }

                if (_ibpcConfiguration.DiastolicPressurePresProperty2 < Convert.ToInt32(tkbDia2.Minimum))
                {
                    _ibpcConfiguration.DiastolicPressurePresProperty2 = Convert.ToInt32(tkbDia2.Minimum);
                }
                else if (_ibpcConfiguration.DiastolicPressurePresProperty2 > Convert.ToInt32(tkbDia2.Maximum))
                {
                    _ibpcConfiguration.DiastolicPressurePresProperty2 = Convert.ToInt32(tkbDia2.Maximum);
                }
                tkbDia2.Value = _ibpcConfiguration.DiastolicPressurePresProperty2;
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtDia2.Text = Convert.ToString(tkbDia2.Value);
                }
                else
                {
                    double mmhg = Convert.ToDouble(tkbDia2.Value);

                    txtDia2.Text = (mmhg / 7.50061561305).ToString("0.00");
                }


                // The single-pressure sliders run from -10 to 300, so a stored -15 becomes -10,
                // which shows as "-1.33" in kPa.
                if (_ibpcConfiguration.PressureProperty < Convert.ToInt32(tkbPressure.Minimum))
                {
                    _ibpcConfiguration.PressureProperty = Convert.ToInt32(tkbPressure.Minimum);
                }
                else if (_ibpcConfiguration.PressureProperty > Convert.ToInt32(tkbPressure.Maximum))
                {
                    _ibpcConfiguration.PressureProperty = Convert.ToInt32(tkbPressure.Maximum);
                }
                tkbPressure.Value = _ibpcConfiguration.PressureProperty;
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtPressure.Text = Convert.ToString(tkbPressure.Value);
                }
                else
                {
                    double mmhg = Convert.ToDouble(tkbPressure.Value);

                    txtPressure.Text = (mmhg / 7.50061561305).ToString("0.00");
                }

                if (_ibpcConfiguration.PressureProperty2 < Convert.ToInt32(tkbPressure2.Minimum))
                {
                    _ibpcConfiguration.PressureProperty2 = Convert.ToInt32(tkbPressure2.Minimum);
                }
                else if (_ibpcConfiguration.PressureProperty2 > Convert.ToInt32(tkbPressure2.Maximum))
                {
                    _ibpcConfiguration.PressureProperty2 = Convert.ToInt32(tkbPressure2.Maximum);
                }
                tkbPressure2.Value = _ibpcConfiguration.PressureProperty2;
                if (_ibpcConfiguration.PressureUnitProperty == 0)
                {
                    txtPressure2.Text = Convert.ToString(tkbPressure2.Value);
                }
                else
                {
                    double mmhg = Convert.ToDouble(tkbPressure2.Value);

                    txtPressure2.Text = (mmhg / 7.50061561305).ToString("0.00");
                }
                // Rebuilds the artifact lists so that their entries match the unit just applied.
                ArtifactChange();
                ArtifactChange2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        void ICustomControl.Refresh()
        {
            // Calls Control.Refresh, which repaints the panel and its children.
            Refresh();
        }

        void ICustomControl.SetFocus()
        {
        }

        /// <summary>
        /// Shows only the group for the current test and rearranges the first row of controls
        /// around it. Initialize calls it before the lists are selected, so the channel and
        /// Swan-Ganz handlers can arrange their groups on top of this layout.
        /// </summary>
        private void DisplayGroupBox()
        {
            try
            {
                // Every test group is hidden first, so a test ID outside the four cases leaves
                // them all hidden.
                grpPresChannel2.Visible = false;
                grpPressChannel1.Visible = false;
                grpChannel1.Visible = false;
                grpChannel2.Visible = false;
                grpCCTest.Visible = false;
                pnlSwanGanz.Visible = false;

                switch (intTestID)
                {

                    case 510:
                        grpChannel1.Visible = true;
                        grpChannel1.BringToFront();

                        // The channel list takes the unit list's slot and the unit list moves
                        // right; from the designer values, the channel controls sit at 18, the
                        // unit at 18 + 143 + 20 = 181, the duration label at 181 + 143 + 20 = 344
                        // and the slider at 334.
                        cboIBPChannels.Left = lblPresMeasUnit.Left;
                        lblChannels.Left = cboIBPChannels.Left;
                        lblChannels.Top = lblPresMeasUnit.Top;
                        cboIBPChannels.Top = cboPresMeasUnit.Top;
                        lblPresMeasUnit.Left = lblChannels.Left + cboIBPChannels.Width + 20;
                        cboPresMeasUnit.Left = lblPresMeasUnit.Left;
                        lblDuration.Left = cboPresMeasUnit.Left + cboPresMeasUnit.Width + 20;
                        // The duration controls are chained left to right with gaps of 25, 5 and 1
                        // px, using their sizes after translation.
                        chkIndefinite.Left = lblDuration.Left + lblDuration.Width + 25;
                        txtDuration.Left = chkIndefinite.Left + chkIndefinite.Width + 5;
                        lblS1.Left = txtDuration.Left + txtDuration.Width + 1;
                        tkbDuration.Left = lblDuration.Left - 10;
                        // The group ends 5 px past the duration slider; for the example above, 334
                        // + 243 + 5 = 582.
                        grpIBP.Width = tkbDuration.Left + tkbDuration.Width + 5;
                        // The channel handler later places grpChannel2 to the right of
                        // grpChannel1, or in its place.
                        grpChannel1.Top = cboIBPChannels.Top + cboIBPChannels.Height + 10;

                        break;

                    // Same first row as test 510, followed by the two single-pressure groups side
                    // by side 20 px under the channel list.
                    case 520:
                        grpPressChannel1.Visible = true;
                        grpPressChannel1.BringToFront();

                        cboIBPChannels.Left = lblPresMeasUnit.Left;
                        lblChannels.Left = cboIBPChannels.Left;
                        lblChannels.Top = lblPresMeasUnit.Top;
                        cboIBPChannels.Top = cboPresMeasUnit.Top;
                        lblPresMeasUnit.Left = lblChannels.Left + cboIBPChannels.Width + 20;
                        cboPresMeasUnit.Left = lblPresMeasUnit.Left;
                        lblDuration.Left = cboPresMeasUnit.Left + cboPresMeasUnit.Width + 20;
                        chkIndefinite.Left = lblDuration.Left + lblDuration.Width + 25;
                        txtDuration.Left = chkIndefinite.Left + chkIndefinite.Width + 5;
                        lblS1.Left = txtDuration.Left + txtDuration.Width + 1;
                        tkbDuration.Left = lblDuration.Left - 10;
                        grpIBP.Width = tkbDuration.Left + tkbDuration.Width + 5;
                        grpPressChannel1.Top = cboIBPChannels.Top + cboIBPChannels.Height + 20;
                        grpPressChannel1.Left = cboIBPChannels.Left;
                        grpPresChannel2.Top = grpPressChannel1.Top;
                        // Channel 2 sits 10 px right of channel 1; the channel handler hides it or
                        // moves it when only one channel is chosen.
                        grpPresChannel2.Left = grpPressChannel1.Left + grpPressChannel1.Width + 10;
                       
                        break;

                    // The ProSim model box takes the first slot and there is no channel list; the
                    // unit label moves to 18 + 143 + 10 = 171 and the duration label to 171 + 143
                    // + 10 = 324.
                    case 530:
                        txtProSimModel.Visible = true;
                        lblProSimModel.Visible = true;
                        lblPresMeasUnit.Left = txtProSimModel.Left + txtProSimModel.Width + 10;
                        cboPresMeasUnit.Left = lblPresMeasUnit.Left;
                        lblDuration.Left = cboPresMeasUnit.Left + cboPresMeasUnit.Width + 10;
                        chkIndefinite.Left = lblDuration.Left + lblDuration.Width + 5;
                        txtDuration.Left = chkIndefinite.Left + chkIndefinite.Width + 5;
                        lblS1.Left = txtDuration.Left + txtDuration.Width + 1;
                        tkbDuration.Left = lblDuration.Left;
                        
                        cboIBPChannels.Visible = false;
                        lblChannels.Visible = false;
                        // A fixed width, with the test-guide group moved next to it;
                        // IBPConfiguration_Resize later sets that group's bounds from grpIBP.Width
                        // again.
                        grpIBP.Width = 570;
                        grpTGSettings.Left = grpIBP.Left + grpIBP.Width + 5;
                        grpCCTest.Visible = true;
                        grpCCTest.BringToFront();
                        break;

                    // Only the Swan-Ganz panel is shown, and the first row keeps its designer
                    // layout.
                    case 540:
                        pnlSwanGanz.Visible = true;
                        pnlSwanGanz.BringToFront();
                        break;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        #region Change Event Handlers
        /// <summary>
        /// Since the box is read-only, this runs when the slider handlers set the text. Empty text
        /// is ignored. Text that is not a whole number makes Convert.ToInt32 throw, and the catch
        /// shows the message.
        /// </summary>
        private void txtDuration_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null && txtDuration.Text.Length > 0)
                {
                    // Out-of-range text is replaced by the limit, which re-enters this handler.
                    // For "450", the inner call sets the slider to 300, stores and reports, and
                    // then the outer call stores and reports 300 again.
                    if (Convert.ToInt32(txtDuration.Text) > Convert.ToInt32(tkbDuration.Maximum))
                    {
                        txtDuration.Text = tkbDuration.Maximum.ToString();
                    }
                    else if (Convert.ToInt32(txtDuration.Text) < Convert.ToInt32(tkbDuration.Minimum))
                    {
                        txtDuration.Text = tkbDuration.Minimum.ToString();
                    }
                    // Setting the same value as the slider already holds raises no ValueChanged,
                    // so a slider move does not loop back here indefinitely.
                    tkbDuration.Value = Convert.ToInt32(txtDuration.Text);
                    _ibpcConfiguration.DurationProperty = tkbDuration.Value;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on a user drag; tkbDuration_ValueChanged runs for the same move with the same
        /// effect.
        /// </summary>
        private void tkbDuration_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.DurationProperty = tkbDuration.Value;
                    // Setting the text also runs txtDuration_TextChanged, which stores the same
                    // duration once more.
                    txtDuration.Text = Convert.ToString(tkbDuration.Value);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Also runs when code sets the slider, such as from txtDuration_TextChanged, but never
        /// during initialization.
        /// </summary>
        private void tkbDuration_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.DurationProperty = tkbDuration.Value;
                    txtDuration.Text = Convert.ToString(tkbDuration.Value);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtSystole_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDiastole_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enforces systolic ≥ diastolic on a user drag of channel 1's systolic slider. With
        /// diastolic at 80, a drag to 70 shows an error and snaps systolic back to 80, which is
        /// then stored and shown.
        /// </summary>
        private void tkbSystole_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    if (tkbSystole.Value < tkbDiastole.Value)
                    {
                        MessageBox.Show(GlobalClasses.Translate("20758::Systolic Pressure cannot be lesser than Diastolic pressure"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This assignment also runs tkbSystole_ValueChanged, which stores and
                        // reports the corrected value before this handler does the same.
                        tkbSystole.Value = tkbDiastole.Value;
                    }
                    _ibpcConfiguration.SystolicPressureProperty = tkbSystole.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtSystole.Text = Convert.ToString(tkbSystole.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbSystole.Value);

                        txtSystole.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The same systolic ≥ diastolic rule for channel 2, using tkbSys2 and tkbDia2.
        /// </summary>
        private void tkbSys2_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    if (tkbSys2.Value < tkbDia2.Value)
                    {
                        MessageBox.Show(GlobalClasses.Translate("20758::Systolic Pressure cannot be lesser than Diastolic pressure"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tkbSys2.Value = tkbDia2.Value;
                    }
                    _ibpcConfiguration.SystolicPressureProperty2 = tkbSys2.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtSyst2.Text = Convert.ToString(tkbSys2.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbSys2.Value);

                        txtSyst2.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores and shows any change of channel 1's systolic slider, including changes made by
        /// UpdatePressure; unlike the Scroll handler, it does not compare with diastolic.
        /// </summary>
        private void tkbSystole_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.SystolicPressureProperty = tkbSystole.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtSystole.Text = Convert.ToString(tkbSystole.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbSystole.Value);

                        txtSystole.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Channel 2's counterpart of tkbSystole_ValueChanged, writing SystolicPressureProperty2.
        /// </summary>
        private void tkbSys2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.SystolicPressureProperty2 = tkbSys2.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtSyst2.Text = Convert.ToString(tkbSys2.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbSys2.Value);

                        txtSyst2.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores and shows every change of channel 1's diastolic slider, whether from a drag or
        /// from code, in the current unit.
        /// </summary>
        private void tkbDiastole_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.DiastolicPressurePresProperty = tkbDiastole.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtDiastole.Text = Convert.ToString(tkbDiastole.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbDiastole.Value);

                        txtDiastole.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Channel 2's counterpart, writing DiastolicPressurePresProperty2.
        /// </summary>
        private void tkbDia2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.DiastolicPressurePresProperty2 = tkbDia2.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtDia2.Text = Convert.ToString(tkbDia2.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbDia2.Value);

                        txtDia2.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The same comparison from the diastolic side, but with the diastolic slider pulled down;
        /// with systolic at 14, a drag to 20 shows an error and sets diastolic to 14.
        /// </summary>
        private void tkbDiastole_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    if (tkbSystole.Value < tkbDiastole.Value)
                    {
                        MessageBox.Show(GlobalClasses.Translate("20757::Diastolic Pressure cannot be greater than Systolic pressure"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tkbDiastole.Value = tkbSystole.Value;
                    }
                    _ibpcConfiguration.DiastolicPressurePresProperty = tkbDiastole.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtDiastole.Text = Convert.ToString(tkbDiastole.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbDiastole.Value);

                        txtDiastole.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Channel 2's diastolic check against tkbSys2, pulling tkbDia2 down to it.
        /// </summary>
        private void tkbDia2_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    if (tkbSys2.Value < tkbDia2.Value)
                    {
                        MessageBox.Show(GlobalClasses.Translate("20757::Diastolic Pressure cannot be greater than Systolic pressure"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tkbDia2.Value = tkbSys2.Value;
                    }
                    _ibpcConfiguration.DiastolicPressurePresProperty2 = tkbDia2.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtDia2.Text = Convert.ToString(tkbDia2.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbDia2.Value);

                        txtDia2.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The single-pressure sliders of test 520 have no ordering rule; any value from -10 to 300
        /// is stored and shown.
        /// </summary>
        private void tkbPressure_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.PressureProperty = tkbPressure.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtPressure.Text = Convert.ToString(tkbPressure.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbPressure.Value);

                        txtPressure.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void tkbPressure2_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.PressureProperty2 = tkbPressure2.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtPressure2.Text = Convert.ToString(tkbPressure2.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbPressure2.Value);

                        txtPressure2.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Also runs for changes made in code, such as UpdatePressure moving the slider to the
        /// clamped stored value.
        /// </summary>
        private void tkbPressure_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.PressureProperty = tkbPressure.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtPressure.Text = Convert.ToString(tkbPressure.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbPressure.Value);

                        txtPressure.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void tkbPressure2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.PressureProperty2 = tkbPressure2.Value;
                    if (_ibpcConfiguration.PressureUnitProperty == 0)
                    {
                        txtPressure2.Text = Convert.ToString(tkbPressure2.Value);
                    }
                    else
                    {
                        double mmhg = Convert.ToDouble(tkbPressure2.Value);

                        txtPressure2.Text = (mmhg / 7.50061561305).ToString("0.00");
                    }
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtPressure_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets through only the digits '0'–'9' (character codes 48–57) and backspace (8); every
        /// other key is marked handled so it never reaches the box.
        /// </summary>
        private void txtDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Each of the KeyPress handlers from here on applies the same digit-and-backspace filter
        /// as txtDuration_KeyPress.
        /// </summary>
        private void txtPressure_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtPressure2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtSystole_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtSyst2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtDiastole_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtDia2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The Indefinite box turns off both duration controls; the stored duration is kept and
        /// returns when the box is cleared.
        /// </summary>
        private void UpdateDuration()
        {
            try
            {
                if (chkIndefinite.Checked)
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void chkIndefinite_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    // Stored as 1 or 0 to match how Initialize reads it back.
                    _ibpcConfiguration.IndefiniteProperty = chkIndefinite.Checked == true ? 1 : 0;
                    UpdateDuration();
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The unit is stored first, because UpdatePressure and UpdatePressureUnitData both read
        /// PressureUnitProperty. UnitCallBack is raised after the on-screen values are converted,
        /// and the change is reported last.
        /// </summary>
        private void cboPresMeasUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.PressureUnitProperty = cboPresMeasUnit.SelectedIndex;
                    UpdatePressure();
                    UpdatePressureUnitData();
                    if (UnitCallBack != null)
                        UnitCallBack(this, e);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Resets one channel's sliders for its chamber and overwrites that channel's systolic and
        /// diastolic values with the chamber's presets, then refreshes the artifact lists and all
        /// pressures. intChamber 1 selects channel 1; any other value selects channel 2.
        /// </summary>
        private void UpdateChamber(int intChamber)
        {
            try
            {
                if (intChamber == 1)
                {
                    // The wide 0–300 range with ticks every 10 is set first, so chambers 0–2 get
                    // it back even after a narrow-range chamber was chosen.
                    ChangeTrackValues(tkbSystole, tkbDiastole, 300, 10, false);
                    switch (cboChamber.SelectedIndex)
                    {
                        // Indexes 0 and 1 share the 120/80 preset, and the artifact unit label
                        // stays "%".
                        case 0:
                        case 1:
                            _ibpcConfiguration.SystolicPressureProperty = 120;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 80;
                            lblUnitPercentage.Text = "%";
                            break;
                        // Index 2 keeps the wide range with a 120/0 preset; ArtifactChange still
                        // rebuilds its artifact list because the index is 2 or more.
                        case 2:
                            _ibpcConfiguration.SystolicPressureProperty = 120;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 0;
                            lblUnitPercentage.Text = "%";
                            break;
                        // Indexes 3 to 7 narrow both sliders to 0–30 with a tick every 1, and the
                        // artifact label shows the pressure unit instead of "%". For index 3 the
                        // preset is 14/4.
                        case 3:
                            ChangeTrackValues(tkbSystole, tkbDiastole, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty = 14;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 4;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 4:

                            ChangeTrackValues(tkbSystole, tkbDiastole, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty = 25;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 0;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 5:

                            ChangeTrackValues(tkbSystole, tkbDiastole, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty = 25;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 10;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 6:

                            ChangeTrackValues(tkbSystole, tkbDiastole, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty = 10;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 2;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 7:

                            ChangeTrackValues(tkbSystole, tkbDiastole, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty = 15;
                            _ibpcConfiguration.DiastolicPressurePresProperty = 10;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;

                    }
                }
                else
                {
                    // Channel 2 follows the same table, writing the "2" properties and
                    // lblUnitPercentage2.
                    ChangeTrackValues(tkbSys2, tkbDia2, 300, 10, false);
                    switch (cboChamber2.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            _ibpcConfiguration.SystolicPressureProperty2 = 120;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 80;
                            lblUnitPercentage2.Text = "%";
                            break;
                        case 2:
                            _ibpcConfiguration.SystolicPressureProperty2 = 120;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 0;
                            lblUnitPercentage2.Text = "%";
                            break;
                        case 3:
                            ChangeTrackValues(tkbSys2, tkbDia2, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty2 = 14;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 4;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 4:

                            ChangeTrackValues(tkbSys2, tkbDia2, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty2 = 25;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 0;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 5:

                            ChangeTrackValues(tkbSys2, tkbDia2, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty2 = 25;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 10;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 6:

                            ChangeTrackValues(tkbSys2, tkbDia2, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty2 = 10;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 2;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;
                        case 7:

                            ChangeTrackValues(tkbSys2, tkbDia2, 30, 1, true);
                            _ibpcConfiguration.SystolicPressureProperty2 = 15;
                            _ibpcConfiguration.DiastolicPressurePresProperty2 = 10;
                            if (cboPresMeasUnit.SelectedIndex == 0)
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20303::mmHg");
                            }
                            else
                            {
                                lblUnitPercentage2.Text = GlobalClasses.Translate("20304::kPa");
                            }
                            break;

                    }
                }
                // UpdatePressure then clamps the presets into the new range and moves the sliders.
                // For index 4, the range is 0–30 and 25/0 shows as 25 and 0, or as "3.33" and
                // "0.00" in kPa.
                ArtifactChange();
                ArtifactChange2();
                UpdatePressure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the maximum and the tick spacing of a systolic/diastolic pair; the minimum stays at
        /// the designer default of 0. Failures go to the console rather than to a message box.
        /// </summary>
        private void ChangeTrackValues(TrackBar Systole, TrackBar Diastole, int max, int tick, bool displayText)
        {
            try
            {
                Systole.Maximum = max;
                Systole.TickFrequency = tick;
                Diastole.Maximum = max;
                Diastole.TickFrequency = tick;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        private void cboChamber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    // Choosing a chamber replaces that channel's pressures with the chamber
                    // presets; pressures set earlier with the sliders are not kept.
                    _ibpcConfiguration.ChamberProperty = cboChamber.SelectedIndex;
                    UpdateChamber(1);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void cboChamber2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.ChamberProperty2 = cboChamber2.SelectedIndex;
                    UpdateChamber(2);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores the chosen channel set and rearranges the channel groups of tests 510 and 520.
        /// The storing part is guarded by booInit; the layout part is not.
        /// </summary>
        private void cboIBPChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.IBPChannelsProperty = cboIBPChannels.SelectedIndex;
                    // The global flag is true only while UnitCallBack subscribers run, and it is
                    // cleared straight after them.
                    GlobalData.__strLimitsChanged = true;
                    if (UnitCallBack != null)
                        UnitCallBack(this, e);
                    GlobalData.__strLimitsChanged = false;

                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
                // This layout part runs even during Initialize. It reads the stored
                // IBPChannelsProperty, which Initialize has not changed, so the restored choice is
                // arranged correctly.
                if (_ibpcConfiguration.IBPChannelsProperty == 0)
                {
                    if (intTestID == 510)
                    {
                        grpChannel2.Visible = true;
                        grpChannel1.Visible = true;
                        // Both channels are shown side by side with a 10 px gap; with grpChannel1
                        // at left 18 and 267 wide, grpChannel2 starts at 295.
                        grpChannel2.SetBounds(grpChannel1.Left + grpChannel1.Width + 10, grpChannel1.Top, grpChannel2.Width, grpChannel2.Height);

                        // Captions come from the translated "Channel 1" and "Channel 2" entries of
                        // the channel list.
                        grpChannel1.Text = cboIBPChannels.Items[1].ToString();
                        grpChannel2.Text = cboIBPChannels.Items[2].ToString();

                    }
                    else if (intTestID == 520)
                    {
                        grpPresChannel2.Visible = true;
                        grpPressChannel1.Visible = true;
                        grpPresChannel2.SetBounds(grpPressChannel1.Left + grpPressChannel1.Width + 10, grpPressChannel1.Top, grpPresChannel2.Width, grpPresChannel2.Height);

                        grpPressChannel1.Text = cboIBPChannels.Items[1].ToString();
                        grpPresChannel2.Text = cboIBPChannels.Items[2].ToString();
                    }
                }
                else
                {
                    if (intTestID == 510)
                    {
                        // For channel 2 alone, grpChannel2 takes grpChannel1's bounds and
                        // grpChannel1 is hidden, so the single channel always appears in the same
                        // place.
                        if (_ibpcConfiguration.IBPChannelsProperty == 2)
                        {
                            grpChannel1.Visible = false;
                            grpChannel2.Visible = true;
                            grpChannel2.SetBounds(grpChannel1.Left, grpChannel1.Top, grpChannel1.Width, grpChannel1.Height);
                            grpChannel2.BringToFront();
                        }
                        else
                        {
                            grpChannel2.Visible = false;
                            grpChannel1.Visible = true;
                            grpChannel1.BringToFront();
                        }
                    }
                    else if (intTestID == 520)
                    {
                        // Test 520 uses the same arrangement for its two single-pressure groups.
                        if (_ibpcConfiguration.IBPChannelsProperty == 2)
                        {
                            grpPressChannel1.Visible = false;
                            grpPresChannel2.Visible = true;
                            grpPresChannel2.SetBounds(grpPressChannel1.Left, grpPressChannel1.Top, grpPressChannel1.Width, grpPressChannel1.Height);
                            grpPresChannel2.BringToFront();
                        }
                        else
                        {
                            grpPresChannel2.Visible = false;
                            grpPressChannel1.Visible = true;
                            grpPressChannel1.BringToFront();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the fixed chamber names and pressure strings of the valve test for the selected
        /// valve, direction and unit. With Insert, channel 2's pressure becomes a choice from a
        /// six-entry list; with Pullback, it is fixed text.
        /// </summary>
        private void UpdateCardiacTest()
        {
            try
            {
                if (rdoInsert.Checked == true)
                {
                    txtPressureCH2.Visible = false;
                    cboPressureCH2.Visible = true;
                    // Clearing the list also clears its selection, so the list ends with the first
                    // entry selected only in the three valve branches below.
                    cboPressureCH2.Items.Clear();

                    if (cboValve.SelectedIndex == 0)
                    {
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            cboPressureCH2.Items.Clear();
                            // Six systolic/diastolic strings in mmHg; the kPa branch holds the kPa
                            // counterparts in the same order, so a stored PressureIndex keeps its
                            // meaning when the unit changes.
                            object[] obj = { "120/0", "126/0", "132/0", "138/0", "144/0", "180/0" };

                            cboPressureCH2.Items.AddRange(obj);
                            txtPressureCH1.Text = "120/80";
                        }
                        else
                        {
                            cboPressureCH2.Items.Clear();
                            object[] obj = { "15.99/0", "16.79/0", "17.59/0", "18.39/0", "19.19/0", "23.99/0" };

                            cboPressureCH2.Items.AddRange(obj);
                            txtPressureCH1.Text = "15.99/10.66";
                        }

                        txtChamberCH1.Text = GlobalClasses.Translate("20293::Arterial");
                        txtChamberCH2.Text = GlobalClasses.Translate("20295::Left Ventricle");
                        // Selecting the first entry runs cboPressureCH2_SelectedIndexChanged,
                        // which stores PressureIndex 0 outside initialization.
                        // UpdatePressureUnitData saves and restores the index around this for that
                        // reason.
                        cboPressureCH2.SelectedIndex = 0;
                    }
                    else if (cboValve.SelectedIndex == 1)
                    {
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            cboPressureCH2.Items.Clear();
                            object[] obj = { "25/0", "26/0", "28/0", "29/0", "30/0", "38/0" };

                            cboPressureCH2.Items.AddRange(obj);
                            txtPressureCH1.Text = "25/10";
                        }
                        else
                        {
                            cboPressureCH2.Items.Clear();
                            object[] obj = { "3.33/0", "3.46/0", "3.73/0", "3.86/0", "3.99/0", "5.06/0" };

                            cboPressureCH2.Items.AddRange(obj);
                            txtPressureCH1.Text = "3.33/1.33";
                        }
                        txtChamberCH1.Text = GlobalClasses.Translate("20298::Pulmonary Artery");
                        txtChamberCH2.Text = GlobalClasses.Translate("20297::Right Ventricle");
                        cboPressureCH2.SelectedIndex = 0;
                    }
                    else if (cboValve.SelectedIndex == 2)
                    {

                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            cboPressureCH2.Items.Clear();
                            object[] obj = { "10/2", "26/18", "29/19", "31/21", "34/22", "36/24" };

                            cboPressureCH2.Items.AddRange(obj);
                            txtPressureCH1.Text = "120/0";
                        }
                        else
                        {
                            cboPressureCH2.Items.Clear();
                            object[] obj = { "1.33/0.26", "3.46/2.39", "3.86/2.53", "4.13/2.79", "4.53/2.93", "4.79/3.19" };

                            cboPressureCH2.Items.AddRange(obj);
                            txtPressureCH1.Text = "15.99/0";
                        }
                        txtChamberCH1.Text = GlobalClasses.Translate("20295::Left Ventricle");
                        txtChamberCH2.Text = GlobalClasses.Translate("20299::PA Wedge");
                        cboPressureCH2.SelectedIndex = 0;
                    }

                }
                else
                {
                    // With Pullback, the list is hidden and channel 2 shows fixed text. For the
                    // valve indexes 0 and 1, channel 2 repeats channel 1's chamber and pressure.
                    txtPressureCH2.Visible = true;
                    cboPressureCH2.Visible = false;
                    if (cboValve.SelectedIndex == 0)
                    {
                        txtChamberCH1.Text = GlobalClasses.Translate("20293::Arterial");
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtPressureCH1.Text = "120/80";
                        }
                        else
                        {
                            txtPressureCH1.Text = "15.99/10.66";
                        }
                        
                        txtChamberCH2.Text = GlobalClasses.Translate("20293::Arterial");
                        txtPressureCH2.Text = txtPressureCH1.Text;
                    }
                    else if (cboValve.SelectedIndex == 1)
                    {
                        txtChamberCH1.Text = GlobalClasses.Translate("20298::Pulmonary Artery");
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtPressureCH1.Text = "25/10";
                        }
                        else
                        {
                            txtPressureCH1.Text = "3.33/1.33";
                        }
                        
                        txtChamberCH2.Text = GlobalClasses.Translate("20298::Pulmonary Artery");
                        txtPressureCH2.Text = txtPressureCH1.Text;
                    }
                    else if (cboValve.SelectedIndex == 2)
                    {
                        // For valve index 2, channel 1 is Left Ventricle and channel 2 is
                        // Pulmonary Artery, with separate fixed pressures.
                        txtChamberCH1.Text = GlobalClasses.Translate("20295::Left Ventricle");
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtPressureCH1.Text = "120/0";
                        }
                        else
                        {
                            txtPressureCH1.Text = "15.99/0";
                        }
                        
                        txtChamberCH2.Text = GlobalClasses.Translate("20298::Pulmonary Artery");
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtPressureCH2.Text = "25/10";
                        }
                        else
                        {
                            txtPressureCH2.Text = "3.33/1.33";
                        }
                        
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// UpdateCardiacTest reads the valve from the list itself, so storing ValveIndex after it
        /// does not change what it shows. It also resets PressureIndex to the first entry.
        /// </summary>
        private void cboValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    UpdateCardiacTest();
                    _ibpcConfiguration.ValveIndex = cboValve.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the direction switches. Only the one being
        /// checked acts, so each switch updates and reports once.
        /// </summary>
        private void rdoInsert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    if (rdoInsert.Checked)
                    {
                        UpdateCardiacTest();
                        _ibpcConfiguration.IsValveInsert = true;
                        GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores the artifact level as an index, so the same index keeps its level when
        /// ArtifactChange relists the entries in another unit.
        /// </summary>
        private void cboArtifact_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.ArtifactProperty = cboArtifact.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void rdoPullBack_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    if (rdoPullBack.Checked)
                    {
                        UpdateCardiacTest();
                        _ibpcConfiguration.IsValveInsert = false;
                        GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only the index of the chosen pressure string is stored; its text depends on the valve
        /// and unit through UpdateCardiacTest.
        /// </summary>
        private void cboPressureCH2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.PressureIndex = cboPressureCH2.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Stores the Swan-Ganz step and refills the chamber and pressure fields for it.
        /// </summary>
        private void cboSwanGanz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!booInit && _ibpcConfiguration != null)
            {
                _ibpcConfiguration.StepProperty = cboSwanGanz.SelectedIndex;
                // For steps 1 and 4, UpdateChamberInfo selects the first chamber, and through
                // cboSGChamber_SelectedIndexChanged that stores ChamberProperty 0; a step change
                // therefore resets the chosen chamber.
                UpdateChamberInfo();
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }
        }

        /// <summary>
        /// Test 540 writes the channel into the same IBPChannelsProperty that cboIBPChannels uses,
        /// but index 0 here means channel 1 rather than both.
        /// </summary>
        private void cboSGChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!booInit && _ibpcConfiguration != null)
            {
                grpSG.Text = GlobalClasses.Translate("20944::Swan-Ganz - ") + cboSGChannel.Text;
                _ibpcConfiguration.IBPChannelsProperty = cboSGChannel.SelectedIndex;
                if (UnitCallBack != null)
                    UnitCallBack(this, e);
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }
        }

        /// <summary>
        /// Shows either a fixed chamber name or a chamber list for the current Swan-Ganz step, with
        /// the matching pressure text in the current unit. It reads the step from the list and the
        /// unit from the configuration.
        /// </summary>
        private void UpdateChamberInfo()
        {
           // Both chamber controls are hidden first; each step case shows exactly one, and an
           // out-of-range step leaves both hidden.
           txtSZChamber.Visible = false;
           cboSGChamber.Visible = false;
           switch (cboSwanGanz.SelectedIndex)
           {
               case 0:
                   txtSZChamber.Text = GlobalClasses.Translate("20943::Static");
                   txtSZPressure.Text = "0";
                   txtSZChamber.Visible = true;
                  
                   break;
               case 1:
                   cboSGChamber.Items.Clear();
                   cboSGChamber.Items.Add(GlobalClasses.Translate("20300::Right Atrium (CVP)"));
                   cboSGChamber.Items.Add(GlobalClasses.Translate("20297::Right Ventricle"));
                   cboSGChamber.Items.Add(GlobalClasses.Translate("20298::Pulmonary Artery"));
                   // Selecting the first entry also runs cboSGChamber_SelectedIndexChanged, which
                   // sets the same "15/10" text for Right Atrium that this case sets next.
                   cboSGChamber.SelectedIndex = 0;
                   if (_ibpcConfiguration.PressureUnitProperty == 0)
                   {
                       txtSZPressure.Text = "15/10";
                   }
                   else
                   {
                       txtSZPressure.Text = "1.99/1.33";
                   }
                   cboSGChamber.Visible = true;
                   break;
               case 2:
                   txtSZChamber.Text = GlobalClasses.Translate("20299::PA Wedge");
                   txtSZChamber.Visible = true;
                   if (_ibpcConfiguration.PressureUnitProperty == 0)
                   {
                       txtSZPressure.Text = "10/2";
                   }
                   else
                   {
                       txtSZPressure.Text = "1.33/0.26";
                   }
                   break;
               case 3:
                   txtSZChamber.Text = GlobalClasses.Translate("20298::Pulmonary Artery");
                   if (_ibpcConfiguration.PressureUnitProperty == 0)
                   {
                       txtSZPressure.Text = "25/10";
                   }
                   else
                   {
                       txtSZPressure.Text = "3.33/1.33";
                   }
                   txtSZChamber.Visible = true;
                   break;
               // Step 4 sets no pressure text itself. The selection below runs
               // cboSGChamber_SelectedIndexChanged, which shows the first entry, Right Ventricle,
               // as "25/0" or "3.33/0".
               case 4:
                   cboSGChamber.Items.Clear();
                   cboSGChamber.Items.Add(GlobalClasses.Translate("20297::Right Ventricle"));
                   cboSGChamber.Items.Add(GlobalClasses.Translate("20300::Right Atrium (CVP)"));
                   cboSGChamber.SelectedIndex = 0;
                   cboSGChamber.Visible = true;
                   break;
           } 
        }

        /// <summary>
        /// Stores the chamber outside initialization, then always updates the pressure text. This
        /// is how UpdateChamberInfo and Initialize get the right text even while booInit is set.
        /// </summary>
        private void cboSGChamber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!booInit && _ibpcConfiguration != null)
            {
                _ibpcConfiguration.ChamberProperty = cboSGChamber.SelectedIndex;
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }

            // Step 1 lists Right Atrium, Right Ventricle and Pulmonary Artery. Every other step
            // that reaches here uses step 4's list of Right Ventricle and Right Atrium, so the
            // same index gives a different pressure.
            if (cboSwanGanz.SelectedIndex == 1)
            {
                switch (cboSGChamber.SelectedIndex)
                {
                    case 0:
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtSZPressure.Text = "15/10";
                        }
                        else
                        {
                            txtSZPressure.Text = "1.99/1.33";
                        }
                        break;
                    case 1:
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtSZPressure.Text = "25/0";
                        }
                        else
                        {
                            txtSZPressure.Text = "3.33/0";
                        }
                        break;
                    case 2:
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtSZPressure.Text = "25/10";
                        }
                        else
                        {
                            txtSZPressure.Text = "3.33/1.33";
                        }
                        break;
                }    
            }
            else
            {
                switch (cboSGChamber.SelectedIndex)
                {
                    case 0:
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtSZPressure.Text = "25/0";
                        }
                        else
                        {
                            txtSZPressure.Text = "3.33/0";
                        }
                        break;
                    case 1:
                        if (_ibpcConfiguration.PressureUnitProperty == 0)
                        {
                            txtSZPressure.Text = "15/10";
                        }
                        else
                        {
                            txtSZPressure.Text = "1.99/1.33";
                        }
                        break;
                }  
            }
        }

        /// <summary>
        /// Sizes the two side-by-side groups to the panel height, leaving room for the help text
        /// when there is enough. For a height of 800 and a help bar 36 high, f = (800 − 36 − 5) ×
        /// 15 = 11385. When f exceeds the result of HelpText.AutoSize(f) by more than 450, both
        /// groups get a height of 759; otherwise they get 795.
        /// </summary>
        private void IBPConfiguration_Resize(object sender, EventArgs e)
        {
            float f = (Height - HelpText.Height - 5) * 15;
            float intPixel = 0;
            intPixel = HelpText.AutoSize(f);
            if ((f - intPixel) > 450)
            {
                grpIBP.SetBounds(0, 0, grpIBP.Width, this.Height - HelpText.Height - 5);
                // The test-guide group always starts 5 px right of grpIBP, whatever left
                // DisplayGroupBox gave it.
                grpTGSettings.SetBounds(grpIBP.Width + 5, 0, grpTGSettings.Width, this.Height - HelpText.Height - 5);
            }
            else
            {
                grpIBP.SetBounds(0, 0, grpIBP.Width, this.Height - 5);
                grpTGSettings.SetBounds(grpIBP.Width + 5, 0, grpTGSettings.Width, this.Height - 5);
            }

            // The test-guide control fills its group down to 5 px from the bottom; for a group 759
            // high with the control at top 30, that is 724.
            axtgSettings.Height = grpTGSettings.Height - axtgSettings.Top - 5;
        }

        /// <summary>
        /// Channel 2's counterpart of cboArtifact_SelectedIndexChanged, storing ArtifactProperty2.
        /// </summary>
        private void cboArtifact2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _ibpcConfiguration != null)
                {
                    _ibpcConfiguration.ArtifactProperty2 = cboArtifact2.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The test-guide settings are not copied into _ibpcConfiguration here; only the change is
        /// reported, and never during initialization.
        /// </summary>
        private void axtgSettings_Change(object sender, EventArgs e)
        {
            if (!booInit)
            {
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }


        }

        /// <summary>
        /// After a unit change, refills the fixed reference pressures that tests 530 and 540 show
        /// as text, so they appear in the new unit. It reuses the change handlers, so these calls
        /// also store and report values.
        /// </summary>
        private void UpdatePressureUnitData()
        {
            if (intTestID == 530)
            {
                // The valve handler's refill selects the first pressure entry and stores
                // PressureIndex 0, so the saved index is put back afterwards. Because the kPa list
                // has the same order, the same entry stays chosen.
                int intIndex = _ibpcConfiguration.PressureIndex;
                cboValve_SelectedIndexChanged(this, EventArgs.Empty);
                cboPressureCH2.SelectedIndex = intIndex;
            }
            else if (intTestID == 540)
            {
                // Steps 1 and 4 rerun only the chamber handler, which keeps the chosen chamber;
                // rerunning the step handler would reset the chamber to the first entry.
                if (cboSwanGanz.SelectedIndex == 1 || cboSwanGanz.SelectedIndex == 4)
                {
                    cboSGChamber_SelectedIndexChanged(this, EventArgs.Empty);
                }
                else
                {
                    cboSwanGanz_SelectedIndexChanged(this, EventArgs.Empty);
                }
            }


        }

        /// <summary>
        /// For channel 1 chambers with index 2 or more, relists the artifact levels as strings in
        /// the current unit (Off, 5, 10 in mmHg, or Off, 0.66, 1.33 in kPa) and reselects the
        /// stored index. For indexes 0 and 1 the list is left unchanged.
        /// </summary>
        private void ArtifactChange()
        {
            if (cboChamber.SelectedIndex >= 2)
            {
                if (cboPresMeasUnit.SelectedIndex == 0)
                {
                    cboArtifact.Items.Clear();
                    object[] objMMHg = { GlobalClasses.Translate("20209::Off"), "5", "10" };
                    cboArtifact.Items.AddRange(objMMHg);
                    // Reselecting runs cboArtifact_SelectedIndexChanged, which outside
                    // initialization stores the same index and reports a change. A stored index
                    // above 2 throws and is not caught in this method.
                    cboArtifact.SelectedIndex = _ibpcConfiguration.ArtifactProperty;
                }
                else
                {
                    cboArtifact.Items.Clear();
                    object[] objKPa = { GlobalClasses.Translate("20209::Off"), "0.66", "1.33" };
                    cboArtifact.Items.AddRange(objKPa);
                    cboArtifact.SelectedIndex = _ibpcConfiguration.ArtifactProperty;
                }
            }
        }

        /// <summary>
        /// The same relisting for channel 2, driven by cboChamber2 and ArtifactProperty2.
        /// </summary>
        private void ArtifactChange2()
        {
            if (cboChamber2.SelectedIndex >= 2)
            {
                if (cboPresMeasUnit.SelectedIndex == 0)
                {
                    cboArtifact2.Items.Clear();
                    object[] objMMHg = { GlobalClasses.Translate("20209::Off"), "5", "10" };
                    cboArtifact2.Items.AddRange(objMMHg);
                    cboArtifact2.SelectedIndex = _ibpcConfiguration.ArtifactProperty2;
                }
                else
                {
                    cboArtifact2.Items.Clear();
                    object[] objKPa = { GlobalClasses.Translate("20209::Off"), "0.66", "1.33" };
                    cboArtifact2.Items.AddRange(objKPa);
                    cboArtifact2.SelectedIndex = _ibpcConfiguration.ArtifactProperty2;
                }
            }
        }
    }

  
}
