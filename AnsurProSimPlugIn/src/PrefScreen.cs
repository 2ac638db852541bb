/*
 * Builds a three-row preferences panel for a PlugInSetup and writes each edit straight back into
 * that setup. The constructor lays out the rows and wires the change handlers. The host then calls
 * Initialize through ICustomControl, which fills the translated lists and shows the stored values
 * with booInit raised, so that loading is not stored back as an edit. After that, a list or text
 * change with a setup bound copies the control's value into the matching setup field and sends
 * "Change" through the callback the host assigned. Locked enables or disables the whole panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The plug-in preferences panel: the ProSim model, the pressure unit and the template file
    /// of the PlugInSetup it is given. Every change is stored in the setup at once and reported to
    /// the host as "Change". The item order of the lists is the stored index, as in the test
    /// panels (0 ProSim 6, 1 ProSim 8; 0 mmHg, 1 kPa).
    /// </summary>
    public class PrefScreen : UserControl, ICustomControl
    {
        private ComboBox cboProSimModel;
        private ComboBox cboPresMeasUnit;
        private TextBox txtConfigFile;
        /// <summary>
        /// Set by the host through ICustomControl.CallBack and null until then; it is passed as it
        /// stands to SendCallBackChange.
        /// </summary>
        ICallBack _icbEvent = null;
        /// <summary>
        /// The value last given to Locked; Enabled is kept as its inverse.
        /// </summary>
        bool boolLocked;
        /// <summary>
        /// While true, change handlers neither store nor report.
        /// </summary>
        bool booInit = false;
        /// <summary>
        /// The setup being edited; it is null until Initialize, and while it is null the change
        /// handlers do nothing.
        /// </summary>
        PlugInSetup _psSetup = null;

        public PrefScreen()
        {
            try
            {
                cboProSimModel = new ComboBox();
                cboPresMeasUnit = new ComboBox();
                txtConfigFile = new TextBox();
                // Each label text is later passed through GlobalClasses.TranslateCtrls in InitGUI,
                // not here.
                AddRow("20377::ProSim Model", cboProSimModel, 0);
                AddRow("20388::Pressure Measure Unit", cboPresMeasUnit, 1);
                AddRow("Template File", txtConfigFile, 2);
                // Widened after AddRow, so the path field runs past the 160 pixels the two lists
                // keep.
                txtConfigFile.Width = 380;
                // DropDownList restricts the choice to the listed items, so SelectedIndex is the
                // whole value a handler reads, with -1 for no selection.
                cboProSimModel.DropDownStyle = ComboBoxStyle.DropDownList;
                cboPresMeasUnit.DropDownStyle = ComboBoxStyle.DropDownList;
                // The handlers are attached before Initialize fills the lists; booInit keeps the
                // events raised during filling from being stored.
                cboProSimModel.SelectedIndexChanged += new EventHandler(cboProSimModel_SelectedIndexChanged);
                cboPresMeasUnit.SelectedIndexChanged += new EventHandler(cboPresMeasUnit_SelectedIndexChanged);
                txtConfigFile.TextChanged += new EventHandler(txtConfigFile_TextChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Places a label and its control on row intRow at 30 pixels per row, with the label 4
        /// pixels lower so its text lines up with the control. Row 2 gives the label y = 72 and the
        /// control y = 68.
        /// </summary>
        private void AddRow(string strLabel, Control ctl, int intRow)
        {
            Label lbl = new Label();
            lbl.Text = strLabel;
            lbl.SetBounds(8, 12 + intRow * 30, 140, 20);
            ctl.SetBounds(150, 8 + intRow * 30, 160, 22);
            this.Controls.Add(lbl);
            this.Controls.Add(ctl);
        }

        void InitGUI()
        {
            try
            {
                GlobalClasses.TranslateCtrls(this.Controls);
                // The lists are cleared first so that a repeated Initialize does not double the
                // items; clearing also drops the selection, which Initialize sets afterwards.
                cboProSimModel.Items.Clear();
                cboProSimModel.Items.Add(GlobalClasses.Translate("20001::ProSim 6"));
                cboProSimModel.Items.Add(GlobalClasses.Translate("20002::ProSim 8"));
                cboPresMeasUnit.Items.Clear();
                cboPresMeasUnit.Items.Add(GlobalClasses.Translate("20303::mmHg"));
                cboPresMeasUnit.Items.Add(GlobalClasses.Translate("20304::kPa"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void cboProSimModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _psSetup != null)
                {
                    // Stores -1 when the selection is cleared.
                    _psSetup.ModelIndex = cboProSimModel.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void cboPresMeasUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _psSetup != null)
                {
                    _psSetup.PressureIndex = cboPresMeasUnit.SelectedIndex;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtConfigFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _psSetup != null)
                {
                    // Every keystroke stores the whole text and sends its own "Change".
                    _psSetup.ConfigFile = txtConfigFile.Text;
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        #region ICustomControl Members
        ICallBack ICustomControl.CallBack
        {
            get { return _icbEvent; }
            set { _icbEvent = value; }
        }

        int ICustomControl.hWnd
        {
            // Reading Handle creates the window handle if it does not exist yet.
            get { return this.Handle.ToInt32(); }
        }

        bool ICustomControl.Locked
        {
            get { return boolLocked; }
            set
            {
                boolLocked = value;
                // Disabling the UserControl also disables every child control, so a locked panel
                // takes no edits.
                this.Enabled = !value;
            }
        }

        bool ICustomControl.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void ICustomControl.Refresh()
        {
            this.Refresh();
        }

        void ICustomControl.SetFocus()
        {
            // Focus goes to the model list, the first row.
            cboProSimModel.Focus();
        }

        /// <summary>
        /// Takes the PlugInSetup the panel edits and shows its settings; an index outside the
        /// lists leaves the list without a selection.
        /// </summary>
        void ICustomControl.Initialize(object vInData)
        {
            try
            {
                // Raised before anything is filled, so the events from Clear, SelectedIndex and
                // Text are not stored back; the finally block lowers it even when a step throws.
                booInit = true;
                // Input that is not a PlugInSetup throws here and is shown by the catch, leaving
                // the previous setup bound.
                _psSetup = (PlugInSetup)vInData;
                InitGUI();
                // With two items, ModelIndex 1 selects ProSim 8 and ModelIndex 2 gives -1 (no
                // selection). A stored value below -1 passes the check, and the exception it
                // raises is shown by the catch.
                cboProSimModel.SelectedIndex = _psSetup.ModelIndex < cboProSimModel.Items.Count ? _psSetup.ModelIndex : -1;
                cboPresMeasUnit.SelectedIndex = _psSetup.PressureIndex < cboPresMeasUnit.Items.Count ? _psSetup.PressureIndex : -1;
                txtConfigFile.Text = _psSetup.ConfigFile;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                booInit = false;
            }
        }
        #endregion
    }
}
