/*
 * Shows test results in a details list and lets the user type values into the value cell. Each row
 * is a test or a measurement, with columns for measured value, an optional preset, and the high
 * and low limits. Rows are filled through the IProSimResults members or the internal
 * execution-time methods. Rows are found by item Name: "::" plus the test ID, with "|" and the
 * measurement key added for measurements of multi-measurement tests, or the bare measurement key
 * when filled by ShowResult. A text box floats over the selected row's value cell; what is typed
 * there is written into MeasurementData and reported through ColumnClicked. Banner and
 * StepContainer overlays are created on first use, and their events are re-raised as this
 * control's own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnsurTypeLib;
using System.Drawing;
using AnsurProSimVti;

namespace AnsurProSimPlugIn
{
    public partial class ResultView : UserControl, IProSimResults
    {
        #region Private Variables

        /// <summary>
        /// Result last given to ShowResult. It is read again when the Show All option changes and
        /// when limits are filled for rows that have a bare measurement key.
        /// </summary>
        IResultData _irdResult = null;
        /// <summary>
        /// Standards that decide which MeasurementData rows are shown. The Limits setter sets it,
        /// and ShowMeasurements replaces it with each multi-measurement test's own standards.
        /// </summary>
        IStandardColl _iscLimits = null;
        /// <summary>
        /// Standards given through TestStupStandards, one drop-down entry each. Each set appends
        /// entries; existing entries stay.
        /// </summary>
        IStandardColl _iscTestStandards = null;
        /// <summary>
        /// Value behind EnableResult. While false, _lveResult_MouseDown ignores every click, so the
        /// value editor never opens.
        /// </summary>
        bool _boolUpdate = false;
        bool _boolActivated = false;
        private ListViewEx _lveResult = null;
        /// <summary>
        /// Windows message identifiers for vertical scroll, horizontal scroll and mouse wheel.
        /// </summary>
        private const int WM_VSCROLL = 0x0115;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_MOUSEWHEEL = 0x020A;
        /// <summary>
        /// Row the editor box is working on. It is set by selection changes, by Enter in the editor
        /// and by DisplayTextBox, and read by the mouse-down, text-changed and key handlers.
        /// </summary>
        private ListViewItem _lviListItem = null;
        /// <summary>
        /// Complete and alpha names of the standard last passed to SelectStandard.
        /// </summary>
        private string _strCompName = string.Empty;
        private string _strAlphaName = string.Empty;
        /// <summary>
        /// Name prefix that ShowMeasurementRow puts before a measurement key. It is "::ID|" only
        /// while ShowMeasurements walks a multi-measurement test and is reset to empty afterwards,
        /// so rows from ShowResult are named by the bare key.
        /// </summary>
        private string _strKey = string.Empty;
        private Banner _bnrData = null;
        private StepContainer _scCompleteStep = null;
        /// <summary>
        /// Column keys. Every row's sub-items get the same names, so SubItems[key] and Columns[key]
        /// find the matching cell and header.
        /// </summary>
        private const string LVW_COLKEY_MEAS = "Mea";
        private const string LVW_COLKEY_PRESET = "pre";
        private const string LVW_COLKEY_VALUE = "val";
        private const string LVW_COLKEY_HILIMIT = "hi";
        private const string LVW_COLKEY_LOLIMIT = "lo";
        /// <summary>
        /// Insertion point for a measurement row that comes back when Show All is checked.
        /// ShowMeasurements sets it just after the test's row, and ShowMeasurementRow moves it past
        /// each row it handles, so rows keep their order.
        /// </summary>
        private int _intIndex;

        #endregion Private Variables

        #region Constructor

        public ResultView()
        {
            try
            {
                // The list is added after the designer has added txtEdit, so it sits lower in
                // z-order and the editor box draws on top of the value cell.
                InitializeComponent();
                _lveResult = new ListViewEx();
                _lveResult.Visible = true;
                this.Controls.Add(_lveResult);

                _lveResult.ContextMenuStrip = cmsMenu;
                _lveResult.View = View.Details;
                _lveResult.Columns.Add(LVW_COLKEY_MEAS, GlobalClasses.Translate("20814::Measurement"), 250);
                // The preset column starts at width 0, so it is hidden. It widens to 100 only when
                // a measurement with a PresetValue is shown.
                _lveResult.Columns.Add(LVW_COLKEY_PRESET, GlobalClasses.Translate("20804::Preset") + " " + GlobalClasses.Translate("20802::Value"), 0, HorizontalAlignment.Right, 0);
                _lveResult.Columns.Add(LVW_COLKEY_VALUE, GlobalClasses.Translate("20802::Value"), 70, HorizontalAlignment.Right, 0);
                _lveResult.Columns.Add(LVW_COLKEY_HILIMIT, GlobalClasses.Translate("20806::High Limit"), 80, HorizontalAlignment.Right, 0);
                _lveResult.Columns.Add(LVW_COLKEY_LOLIMIT, GlobalClasses.Translate("20807::Low Limit"), 80, HorizontalAlignment.Right, 0);
                _lveResult.FullRowSelect = true;
                // The editor stays hidden until a click or selection lands it on a value cell.
                txtEdit.Visible = false;
                _lveResult.HideSelection = false;
                this.Resize += new EventHandler(ResultView_Resize);
                // Single selection keeps SelectedIndices[0] and SelectedItems[0] the one row the
                // editor follows.
                _lveResult.MultiSelect = false;

                _lveResult.ColumnWidthChanging += new ColumnWidthChangingEventHandler(_lveResult_ColumnWidthChanging);
                _lveResult.MouseDown += new MouseEventHandler(_lveResult_MouseDown);
                txtEdit.TextChanged += new EventHandler(txtEdit_TextChanged);
                txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                _lveResult.LostFocus += new EventHandler(_lveResult_LostFocus);
                // OnScroll and HScrollPosition come from ListViewEx. The editor is placed in
                // pixels, so scrolling must hide it.
                _lveResult.OnScroll += new EventHandler(_lveResult_OnScroll);
                _lveResult.SelectedIndexChanged += new EventHandler(_lveResult_SelectedIndexChanged);
                tsmStandards.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsmStandards_DropDownItemClicked);
                txtEdit.LostFocus += new EventHandler(txtEdit_LostFocus);
                cmsSubShow.CheckedChanged += new EventHandler(cmsSubShow_CheckedChanged);
            }
            catch (Exception ex)
            {
                // Every handler here reports an exception in a message box with message, source
                // and stack trace, and does not rethrow.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine +  ex.StackTrace);
            }
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// While the editor is visible, focus is pulled back to it when it loses focus. It can only
        /// be left by hiding it through Enter past the last row, a click outside the value column,
        /// a resize, a scroll or DisplayTextBox(false).
        /// </summary>
        private void txtEdit_LostFocus(object sender, EventArgs e)
        {
            if (txtEdit.Visible)
            {
                txtEdit.Focus();
            }
        }

        private void _lveResult_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (txtEdit.Visible)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// The list, and any banner or step overlay, fill the whole control. The editor is hidden
        /// because its pixel position would no longer match the cell.
        /// </summary>
        private void ResultView_Resize(object sender, EventArgs e)
        {
            try
            {
                _lveResult.SetBounds(0, 0, this.Width, this.Height);
                if (_bnrData != null)
                {
                    _bnrData.SetBounds(0, 0, this.Width, this.Height);
                }
                if (_scCompleteStep != null)
                {
                    _scCompleteStep.SetBounds(0, 0, this.Width, this.Height);
                }
                if (txtEdit.Visible)
                {
                    txtEdit.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Writes one limit cell. Convert.ToString gives an empty string for null, so a missing
        /// limit leaves the cell blank. The row tooltip becomes the standard's complete name.
        /// </summary>
        private void ShowLimitVal(object objData, ListViewItem lviItem, string strColKey, string strCName)
        {
            try
            {
                string strByte = string.Empty;
                if (Convert.ToString(objData).Length > 0)
                {
                    strByte = Convert.ToString(objData);
                }
                lviItem.SubItems[strColKey].Text = strByte;
                lviItem.ToolTipText = strCName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Failed results get red bold text. Any other status gets a regular font and Color.Empty,
        /// which leaves the list's default colour. The style is set on the item and on each
        /// sub-item, so every cell of the row matches.
        /// </summary>
        private void ShowRowStatus(ListViewItem lviItem, EResultStatus ersStatus)
        {
            try
            {
                Color colText;
                colText = new Color();
                Font fntNew = null;
                if (ersStatus == EResultStatus.RS_FAILED)
                {
                    colText = Color.Red;
                    fntNew = new Font(lviItem.Font, FontStyle.Bold);
                }
                else
                {
                    fntNew = new Font(lviItem.Font, FontStyle.Regular);
                }
                lviItem.Font = fntNew;
                lviItem.ForeColor = colText;
                foreach (ListViewItem.ListViewSubItem lvsItem in lviItem.SubItems)
                {
                    lvsItem.Font = fntNew;
                    lvsItem.ForeColor = colText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Adds, updates or removes one measurement row, whose name is _strKey plus ime.Key. It
        /// reads _strKey and _intIndex as callers left them, and on exit leaves _intIndex one past
        /// this row when the row exists.
        /// </summary>
        private void ShowMeasurementRow(IMeasurement ime, string strSpace)
        {
            try
            {
                string strValue = string.Empty;
                ListViewItem lviItem = null;
                bool boolShow = true;
                lviItem = _lveResult.Items[_strKey + ime.Key];
                // A MeasurementData row is shown only if some limit in _iscLimits has the same
                // key. The search stops at the first match. With no limits set, every measurement
                // is shown.
                if (ime is MeasurementData)
                {
                    if (_iscLimits != null)
                    {
                        boolShow = false;
                        foreach (IStandard iStandard in _iscLimits)
                        {
                            foreach (ILimit ilmt in iStandard.Limits)
                            {
                                if (string.Compare(ilmt.Key, ime.Key) == 0)
                                {
                                    boolShow = true;
                                    break;
                                }
                            }
                            if (boolShow)
                            {
                                break;
                            }
                        }
                        // Show All forces the row to be shown. Otherwise the result of the search
                        // is stored on the measurement as MeasurementVisible.
                        if (cmsSubShow.Checked)
                        {
                            boolShow = true;
                        }
                        else
                        {
                            ((MeasurementData)ime).MeasurementVisible = boolShow;
                        }
                    }
                }
                if (boolShow)
                {
                    if (lviItem == null)
                    {
                        lviItem = new ListViewItem();
                        lviItem.Name = _strKey + ime.Key;
                        lviItem.Text = strSpace + ime.Description;
                        // Each sub-item is named after its column key, so later code can look
                        // cells up by key rather than by position.
                        lviItem.SubItems.Add(" ").Name = LVW_COLKEY_PRESET;
                        if (ime.PresetValue != null)
                        {
                            _lveResult.Columns[LVW_COLKEY_PRESET].Width = 100;
                            lviItem.SubItems[LVW_COLKEY_PRESET].Text = ime.PresetValue.ToString() + " " + ime.Unit;
                        }
                        lviItem.SubItems.Add(" ").Name = LVW_COLKEY_VALUE;
                        lviItem.SubItems.Add(" ").Name = LVW_COLKEY_HILIMIT;
                        lviItem.SubItems.Add(" ").Name = LVW_COLKEY_LOLIMIT;
                        // With Show All checked, a row that comes back goes to _intIndex, just
                        // after the previous row of its test. Otherwise it is appended at the end.
                        if (cmsSubShow.Checked)
                        {
                            _lveResult.Items.Insert(_intIndex, lviItem);
                        }
                        else
                        {
                            _lveResult.Items.Add(lviItem);
                        }
                    }
                    // With no result, the value cell is left empty rather than showing a default
                    // value.
                    if (ime.Status != EResultStatus.RS_NO_RESULT)
                    {
                        strValue += Convert.ToString(ime.value);
                    }
                    lviItem.SubItems[LVW_COLKEY_VALUE].Text = strValue;
                    lviItem.Tag = ime;
                    ShowRowStatus(lviItem, ime.Status);
                    // Selecting the row fires SelectedIndexChanged, which makes this row the
                    // editor's current row and may open the editor.
                    _lveResult.Items[lviItem.Index].Selected = true;
                }
                else
                {
                    // Hiding any measurement makes the separator and Show All visible in the
                    // context menu, so the user can bring hidden rows back.
                    tsSeparator.Visible = true;
                    cmsSubShow.Visible = true;
                    cmsSubShow.CheckOnClick = true;
                    if (lviItem != null)
                    {
                        lviItem.Remove();
                    }
                }
                // Runs for shown rows too, so a run of rows inserted in one pass lands in order.
                // For example, with the test row at 4, rows go to 5, 6 and 7.
                if (_lveResult.Items[_strKey + ime.Key] != null)
                {
                    _intIndex = _lveResult.Items[_strKey + ime.Key].Index + 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Rebuilds rows after Show All is toggled. If the first row holds a test element, each
        /// test row's measurements are shown again. Otherwise every measurement of the stored
        /// result is passed through ShowMeasurementRow again.
        /// </summary>
        private void cmsSubShow_CheckedChanged(object sender, EventArgs e)
        {   
            if (_lveResult.Items.Count > 0)
            {
                ITestElement ite;
                if (_lveResult.Items[0].Tag is ITestElement)
                {
                    foreach (ListViewItem lviItem in _lveResult.Items)
                    {
                        if (lviItem.Tag is ITestElement)
                        {
                            ite = (ITestElement)lviItem.Tag;
                            ShowMeasurements(ite);
                        }
                        else
                        {
                            IMeasurement ime = lviItem.Tag as IMeasurement;
                        }
                    }
                }
                else if (_irdResult != null)
                {
                    // Measurement indexes on IResultData run from 1 to MeasurementCount inclusive.
                    for (int i = 1; i <= _irdResult.MeasurementCount; i++)
                    {
                        if (_irdResult.get_Measurement(i) != null)
                        {
                            ShowMeasurementRow(_irdResult.get_Measurement(i), string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds up the widths of the columns before the value column, which is that column's left
        /// edge in pixels. With default widths it is 250 + 0 = 250, or 350 once the preset column
        /// has widened to 100. Callers add 1 to build a fake click just inside the value cell.
        /// </summary>
        private int ColumnWidth()
        {
            try
            {
                int intWidth = 0;
                for (int i = 0; i < _lveResult.Columns.Count; i++)
                {
                    if (string.Compare(_lveResult.Columns[i].Name, LVW_COLKEY_VALUE) == 0)
                    {
                        break;
                    }
                    else
                    {
                        intWidth = intWidth + _lveResult.Columns[i].Width;
                    }
                }
                return intWidth;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
            return 0;
        }

        #endregion Private Methods

        #region Public Methods

        #region IProSimResults Implementations

        /// <summary>
        /// Only the Standards collection of the limit data is kept.
        /// </summary>
        ILimitData IProSimResults.Limits
        {
            set
            {
                _iscLimits = value.Standards;
            }
        }

        IStandardColl IProSimResults.TestStupStandards
        {
            set
            {
                _iscTestStandards = value;
                foreach (IStandard iStandard in _iscTestStandards)
                {
                    tsmStandards.DropDownItems.Add(iStandard.CompleteName).Tag = iStandard.AlphaName;
                }
            }
        }

        /// <summary>
        /// The named columns stay because they are created only once, in the constructor.
        /// </summary>
        void IProSimResults.Clear()
        {
            try
            {
                // Only the items are removed. The named columns, created only in the constructor,
                // stay in place.
                _lveResult.Items.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Checks the menu entry whose text equals strCName and unchecks the others. It then fills
        /// high and low limits for every named row from the standard that _iscLimits.get_item
        /// returns. Nothing happens while _iscLimits is null.
        /// </summary>
        void IProSimResults.SelectStandard(string strAName, string strCName, bool boolCalc)
        {
            try
            {
                _strCompName = strCName;
                _strAlphaName = strAName;
                IStandard iStandard = null;
                int intFlags = 0;
                IMeasurement2  im2 = null;
                object objReturn = null;
                string strShow = string.Empty;
                if (_iscLimits != null)
                {
                    foreach (ToolStripMenuItem tsItem in tsmStandards.DropDownItems)
                    {
                        tsItem.Checked = false;
                        if (string.Compare(tsItem.Text, strCName) == 0)
                        {
                            tsItem.Checked = true;
                        }
                    }
                    iStandard = _iscLimits.get_item(0, ref strAName, ref strCName);
                    // The format flag is 6, or 7 when boolCalc is true. It is passed as
                    // EGetValueFormatFlag to both limit calls.
                    intFlags = 6;
                    if (boolCalc)
                    {
                        intFlags++;
                    }
                    foreach (ListViewItem lviItem in _lveResult.Items)
                    {
                        if (lviItem.Name.Length > 0 && _irdResult != null)
                        {
                            // A TestSingle row takes measurement 1 of the stored result. Any other
                            // row looks up its measurement by the row name, which only matches
                            // when the row was named by the bare key.
                            if (lviItem.Tag is TestSingle)
                            {
                                im2 = (IMeasurement2)_irdResult.get_Measurement(1);
                            }
                            else
                            {
                                im2 = (IMeasurement2)_irdResult.get_Measurement(lviItem.Name);
                            }
                            // With no measurement or no standard, both limit cells are blanked
                            // rather than left showing an older standard's values.
                            if (im2 != null && iStandard != null)
                            {
                                objReturn = im2.GetLimitValue(iStandard, ELimitValueType.LET_HIGHLIM, (EGetValueFormatFlag)intFlags);
                                ShowLimitVal(objReturn, lviItem, LVW_COLKEY_HILIMIT, strCName);
                                objReturn = im2.GetLimitValue(iStandard, ELimitValueType.LET_LOWLIM, (EGetValueFormatFlag)intFlags);
                                ShowLimitVal(objReturn, lviItem, LVW_COLKEY_LOLIMIT, strCName);
                            }
                            else
                            {
                                ShowLimitVal(null, lviItem, LVW_COLKEY_HILIMIT, strCName);
                                ShowLimitVal(null, lviItem, LVW_COLKEY_LOLIMIT, strCName);
                            }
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
        /// Stores the result and adds or updates a row for each non-null measurement. While _strKey
        /// is empty these rows are named by their bare keys, which the editor's handlers depend on.
        /// </summary>
        void IProSimResults.ShowResult(IResultData ird)
        {
            try
            {
                _irdResult = ird;
                if (_irdResult != null)
                {
                    for (int i = 1; i <= ird.MeasurementCount; i++)
                    {
                        if (ird.get_Measurement(i) != null)
                        {
                            ShowMeasurementRow(ird.get_Measurement(i), string.Empty);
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
        /// The getter returns the stored flag.
        /// </summary>
        bool IProSimResults.EnableResult
        {
            get
            {
                return _boolUpdate;
            }
            set
            {
                try
                {
                    // Reading _lveResult.Handle creates the list's window if it does not exist
                    // yet. A message with id 0 is then passed through this control's WndProc
                    // before the flag is stored. Any exception in the setter is swallowed.
                    Message msgW = Message.Create(_lveResult.Handle, 0, IntPtr.Zero, IntPtr.Zero);
                    this.WndProc(ref msgW);
                    _boolUpdate = value;
                }
                catch
                { }
            }
        }
        #endregion IProSimResults Implementations

        #endregion Public Methods

        /// <summary>
        /// When the first column or the value column is resized, the editor box is moved to the
        /// value column of the selected row. Its left edge is the sum of the earlier column widths
        /// plus 1, minus the horizontal scroll offset. With nothing selected, it is left where it
        /// is.
        /// </summary>
        void _lveResult_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                if (string.Compare(_lveResult.Columns[e.ColumnIndex].Name, LVW_COLKEY_VALUE) == 0 || e.ColumnIndex == 0)
                {
                    if (_lveResult.Items.Count > 0)
                    {
                        int intSt = 0;
                        for (int i = 0; i < _lveResult.Columns.Count; i++)
                        {
                            if (string.Compare(_lveResult.Columns[i].Name, LVW_COLKEY_VALUE) == 0)
                            {
                                if (_lveResult.SelectedItems.Count == 0)
                                {
                                    break;
                                }
                                txtEdit.SetBounds(intSt + 1 - _lveResult.HScrollPosition, _lveResult.SelectedItems[0].Position.Y, _lveResult.Columns[i].Width + 1, txtEdit.Height);
                                break;
                            }
                            intSt = intSt + _lveResult.Columns[i].Width;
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
        /// ColumnClicked is raised when the editor opens on a non-blank value and on every edit.
        /// StandardsChanged is raised when a standard is picked from the menu.
        /// </summary>
        public event EventHandler ColumnClicked;
        public event EventHandler<EventArguments> StandardsChanged;

        /// <summary>
        /// Opens the editor over the value cell of _lviListItem when a left click (real or
        /// synthesized) falls inside the value column. X must be greater than the column's left
        /// edge and less than that edge plus width plus 1. Clicks elsewhere hide the editor. The
        /// row named "MAP" is never opened for editing, because its value is calculated in
        /// txtEdit_TextChanged.
        /// </summary>
        void _lveResult_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && _boolUpdate)
                {
                    int intSt = 0;
                    for (int i = 0; i < _lveResult.Columns.Count; i++)
                    {
                        if (string.Compare(_lveResult.Columns[i].Name, LVW_COLKEY_VALUE) == 0)
                        {
                            break;
                        }
                        else
                        {
                            intSt = intSt + _lveResult.Columns[i].Width;
                        }
                    }
                    if (_lviListItem != null)
                    {
                        if (e.X > intSt && e.X < (intSt + _lveResult.Columns[LVW_COLKEY_VALUE].Width + 1) && string.Compare(_lviListItem.Name, "MAP") != 0)
                        {
                            txtEdit.Visible = true;
                            _lviListItem.EnsureVisible();
                            txtEdit.Text = _lviListItem.SubItems[LVW_COLKEY_VALUE].Text;
                            // Horizontal placement subtracts the scroll offset. Vertical placement
                            // uses the row's on-screen Position.Y, which is why EnsureVisible runs
                            // first.
                            txtEdit.SetBounds(intSt - _lveResult.HScrollPosition, _lviListItem.Position.Y, _lveResult.Columns[LVW_COLKEY_VALUE].Width + 1, txtEdit.Height);
                            // A cell holding only the placeholder space or nothing does not raise
                            // ColumnClicked on opening.
                            if (txtEdit.Text != " " && txtEdit.Text != string.Empty)
                            {
                                ColumnClicked(sender, e);
                            }
                            _boolActivated = true;
                            // Focus and SelectAll let typing replace the old value straight away.
                            txtEdit.Focus();
                            txtEdit.SelectAll();
                        }
                        else
                        {
                            txtEdit.Visible = false;
                        }
                    }
                    else
                    {
                        txtEdit.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }
        /// <summary>
        /// Copies each change of the editor into the current row's value cell. For MeasurementData
        /// it also sets Value and UpdateValue. Blank or single-space text clears the measurement
        /// instead.
        /// </summary>
        void txtEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_lveResult.Items.Count > 0)
                {
                    _lviListItem.SubItems[LVW_COLKEY_VALUE].Text = txtEdit.Text;

                    if (_lviListItem.Tag is MeasurementData)
                    {
                        if (txtEdit.Text.Trim() != System.String.Empty && txtEdit.Text != " ")
                        {
                            ((MeasurementData)_lviListItem.Tag).Value = txtEdit.Text.Trim();
                            ((MeasurementData)_lviListItem.Tag).UpdateValue = true;
                            // The "MAP" row is recalculated only when the "DIST" and "SYST" cells
                            // hold something other than empty, a lone "." or a lone ",". Those
                            // cases would make Convert.ToSingle throw.
                            if (_lveResult.Items["MAP"] != null && _lveResult.Items["DIST"].SubItems[LVW_COLKEY_VALUE].Text != System.String.Empty && _lveResult.Items["SYST"].SubItems[LVW_COLKEY_VALUE].Text != System.String.Empty
                                && _lveResult.Items["DIST"].SubItems[LVW_COLKEY_VALUE].Text != "." && _lveResult.Items["SYST"].SubItems[LVW_COLKEY_VALUE].Text != "." && _lveResult.Items["DIST"].SubItems[LVW_COLKEY_VALUE].Text != "," && _lveResult.Items["SYST"].SubItems[LVW_COLKEY_VALUE].Text != ",")
                            {
                                // The value is DIST plus one third of (SYST minus DIST). For
                                // example, SYST 120 and DIST 80 give (120 - 80) / 3 + 80, about
                                // 93.33. The result is written to the cell and to the "MAP"
                                // measurement.
                                _lveResult.Items["MAP"].SubItems[LVW_COLKEY_VALUE].Text = ((Convert.ToSingle(_lveResult.Items["SYST"].SubItems[LVW_COLKEY_VALUE].Text) - Convert.ToSingle(_lveResult.Items["DIST"].SubItems[LVW_COLKEY_VALUE].Text)) / 3 + Convert.ToSingle(_lveResult.Items["DIST"].SubItems[LVW_COLKEY_VALUE].Text)).ToString();
                                ((MeasurementData)_lveResult.Items["MAP"].Tag).Value = _lveResult.Items["MAP"].SubItems[LVW_COLKEY_VALUE].Text;
                                ((MeasurementData)_lveResult.Items["MAP"].Tag).UpdateValue = true;
                            }
                            ColumnClicked(sender, e);
                            // The row style is refreshed from the status the measurement now
                            // reports, as is the "MAP" row's style when that row exists.
                            ShowRowStatus(_lviListItem, ((MeasurementData)_lviListItem.Tag).Status);
                            if (_lveResult.Items["MAP"] != null)
                            {
                                ShowRowStatus(_lveResult.Items["MAP"], ((MeasurementData)_lveResult.Items["MAP"].Tag).Status);
                            }
                        }
                        else
                        {
                            if (_lviListItem.Tag is MeasurementData)
                            {
                                ((MeasurementData)_lviListItem.Tag).Value = null;
                                ((MeasurementData)_lviListItem.Tag).UpdateValue = false;
                                if (_lveResult.Items["MAP"] != null)
                                {
                                    // The calculated "MAP" value is cleared when either input is
                                    // empty. If both inputs still hold text, the old "MAP" value
                                    // stays.
                                    if (_lveResult.Items["DIST"].SubItems[LVW_COLKEY_VALUE].Text == System.String.Empty || _lveResult.Items["SYST"].SubItems[LVW_COLKEY_VALUE].Text == System.String.Empty)
                                    {
                                        ((MeasurementData)_lveResult.Items["MAP"].Tag).Value = string.Empty;
                                        _lveResult.Items["MAP"].SubItems[LVW_COLKEY_VALUE].Text = System.String.Empty;
                                        ((MeasurementData)_lveResult.Items["MAP"].Tag).UpdateValue = false;
                                    }
                                }
                                ColumnClicked(sender, e);
                            }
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
        /// Filters the keys the editor accepts and turns Enter into a move to the next editable
        /// row.
        /// </summary>
        void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The accepted keys are digits (codes 48 to 57), backspace (8), minus (45), '.'
                // and ','. Every other key is swallowed.
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8 || e.KeyChar == 45 || e.KeyChar == '.' || e.KeyChar == ',')
                {
                    e.Handled = false;
                    // If formatting 0.1 under the current culture gives a comma, '.' is blocked;
                    // otherwise ',' is blocked. Only the culture's decimal separator can be typed.
                    if (0.1f.ToString().Contains(","))
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyChar == ',')
                    {
                        e.Handled = true;
                    }
                    if (txtEdit.Text != string.Empty)
                    {
                        // Minus is allowed only as the first character typed into an empty box. A
                        // second decimal separator is refused.
                        if (e.KeyChar == '-')
                        {
                            e.Handled = true;
                        }

                        if (((txtEdit.Text.Contains(".")) || (txtEdit.Text.Contains(","))) && ((e.KeyChar == '.') || (e.KeyChar == ',')))
                        {
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
                // Enter is swallowed by the filter above, and then moves the editor to the next
                // row. A row named "MAP" is skipped by moving two rows. If no row follows, the
                // editor is hidden.
                if (e.KeyChar == '\r' && _lveResult.SelectedItems.Count > 0)
                {
                    if (_lveResult.Items.Count > (_lviListItem.Index + 1))
                    {
                        if (string.Compare(_lveResult.Items[(_lviListItem.Index + 1)].Name, "MAP") == 0)
                        {
                            if (_lveResult.Items.Count > (_lviListItem.Index + 2))
                            {
                                _lviListItem = _lveResult.Items[(_lviListItem.Index + 2)];
                            }
                            else
                            {
                                txtEdit.Visible = false;
                                return;
                            }
                        }
                        else
                        {
                            _lviListItem = _lveResult.Items[(_lviListItem.Index + 1)];
                        }
                        // ...call it on ourselves. 
                        MouseEventArgs mClick = new MouseEventArgs(MouseButtons.Left, 1, ColumnWidth() + 1, 0, 0);
                        // The fake click lands one pixel inside the value column, so
                        // _lveResult_MouseDown opens the editor on the row just picked.
                        _lveResult_MouseDown(this, mClick);
                    }
                    else
                    {
                        txtEdit.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine +  ex.StackTrace); 
            }
        }

        #region Supporting properties of Results
        #endregion

        #region Functions used at Execution time

        /// <summary>
        /// Set from the step container just before StopStep is raised, so handlers of that event
        /// can read whether stop-step was clicked.
        /// </summary>
        internal bool IsStopStepCliked
        {
            get { return _IsStopStepClicked; }
            set { _IsStopStepClicked = value; }
        }

        /// <summary>
        /// True makes the first row current and opens the editor on it through a fake click at the
        /// value column. False only hides the editor.
        /// </summary>
        internal void DisplayTextBox(bool boolVisible)
        {
            try
            {
                if (boolVisible)
                {
                    // ...call it on ourselves. 
                    MouseEventArgs mClick = new MouseEventArgs(MouseButtons.Left, 1, ColumnWidth() + 1, 0, 0);
                    _lviListItem = _lveResult.Items[0];
                    _lveResult_MouseDown(this, mClick);
                }
                else
                {
                    txtEdit.Visible = boolVisible;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Every selection change makes the selected row current and sends a fake click at its
        /// value cell. Selecting a row therefore opens the editor when EnableResult is true.
        /// </summary>
        void _lveResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lveResult.SelectedIndices.Count > 0)
            {
                _lviListItem = _lveResult.Items[_lveResult.SelectedIndices[0]];
                MouseEventArgs mClick = new MouseEventArgs(MouseButtons.Left, 1, ColumnWidth() + 1, 0, 0);
                _lveResult_MouseDown(this, mClick);
            }
        }

        /// <summary>
        /// Adding test names in list view control 
        /// </summary>
        /// <param name="itc"></param>
        internal void AddTestElements(ITestContainer itc)
        {
            try
            {
                // The container's own row is added first. Then each child with PlugInID "ProSim"
                // is added, and groups are walked recursively, so rows appear in tree order.
                AddTestName((ITestElement)itc);
                tsmStandards.Visible = false;
                foreach (ITestElement ite in itc)
                {
                    // The Standards menu item is hidden first and is shown again if a child's
                    // limits report a dialog.
                    if (ite.Limits.HasDialog)
                    {
                        tsmStandards.Visible = true;
                    }
                    if (ite.PlugInID == "ProSim")
                    {
                        AddTestName(ite);
                        if (ite is TestGroup)
                        {
                            AddTestElements((ITestContainer)ite);
                        }
                    }
                }
                // Selecting the first row fires SelectedIndexChanged, which may open the editor on
                // it.
                if (_lveResult.Items.Count > 0)
                {
                    _lveResult.Focus();
                    _lveResult.Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// adding test name with different colors to identify test 
        /// </summary>
        /// <param name="ite"></param>

        private void AddTestName( ITestElement ite)
        {
            try
            {
                ListViewItem lviItem = null;
                string strName = string.Empty;
                string strType = string.Empty;
                string strParam = string.Empty;

                // Test rows are named "::" plus the test ID. A test whose row already exists is
                // skipped, so adding the same tree again adds no duplicates.
                string strKey = "::" + ite.ID;

                lviItem = _lveResult.Items[strKey];
                if (lviItem == null)
                {
                    strType = ite.Info.TestType;
                    strParam = ite.Info.TestParam;
                    // Containers are labelled by name. A single test whose parent has the same
                    // TestType gets its name indented by three spaces.
                    if (ite is ITestContainer)
                    {
                        strName = ite.Info.Name;
                    }
                    else
                    {
                        if (ite.Parent != null)
                        {
                            if (ite.Parent.Info.TestType == strType)
                            {
                                strName = new string(' ', 3) + ite.Info.Name;
                            }
                        }
                    }
                    // If no label was chosen above, it is built from the type. For example, type
                    // "T" with param "p" gives "T - p" when the name is empty, or "T - N" when the
                    // name is "N". With no param, the label is the name alone.
                    if (strName.Length == 0)
                    {
                        strName = strType;
                        if (strParam.Length > 0)
                        {
                            if (ite.Info.Name.Length > 0)
                            {
                                strName = strName + " - " + ite.Info.Name;
                            }
                            else
                            {
                                strName = strName + " - " + strParam;
                            }
                        }
                        else
                        {
                            strName = ite.Info.Name;
                        }
                    }

                    lviItem = new ListViewItem();
                    lviItem.Name = strKey;
                    lviItem.Text = strName;
                    lviItem.ToolTipText = strType;
                    lviItem.Tag = ite;
                    // Only containers are drawn in bold. Other rows keep the list's default font.
                    Font fntBold = new Font(lviItem.Font, FontStyle.Bold);
                    if (ite is ITestContainer)
                    {
                        lviItem.Font = fntBold;
                    }
                    lviItem.SubItems.Add(" ").Name = LVW_COLKEY_PRESET;
                    lviItem.SubItems.Add(" ").Name = LVW_COLKEY_VALUE;
                    lviItem.SubItems.Add(" ").Name = LVW_COLKEY_HILIMIT;
                    lviItem.SubItems.Add(" ").Name = LVW_COLKEY_LOLIMIT;
                    _lveResult.Items.Add(lviItem);

                    // A result object is created when the test has none, so ShowMeasurements
                    // always has measurements to read.
                    if (ite.Result == null)
                    {
                        if (ite is TestGroup)
                        {
                            ((TestGroup)ite).CreateResultObject(false);
                        }
                        else
                        {
                            ((TestSingle)ite).CreateResultObject(false);
                        }
                    }
                    ShowMeasurements(ite);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// High lighting a particuler test when executing 
        /// </summary>
        /// <param name="ite">test element whose name will be high lighted</param>

        internal void HighLightTestName(ITestElement ite)
        {
            try
            {
                _lveResult.Focus();
                // Selecting the test row fires SelectedIndexChanged as well, so the editor may
                // follow it.
                if (_lveResult.Items["::" + ite.ID] != null)
                {
                    _lveResult.Items["::" + ite.ID].Selected = true;
                    _lveResult.Items["::" + ite.ID].EnsureVisible();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Adding measurement values for the specific test 
        /// </summary>
        /// <param name="ite"></param>
        internal void ShowMeasurements(ITestElement ite)
        {
            try
            {
                // Tests with more than one measurement get one child row per measurement, placed
                // right after the test row. Tests with one measurement or none show the value on
                // the test's own row.
                if (ite.Result != null)
                {
                    if (ite.Result.MeasurementCount > 1)
                    {
                        // This test's standards replace _iscLimits, so ShowMeasurementRow filters
                        // against them. The "::ID|" prefix gives the child rows names unique to
                        // this test.
                        _iscLimits = ite.Limits.Standards;
                        _strKey = "::" + ite.ID + "|";
                        if (_lveResult.Items["::" + ite.ID] != null)
                        {
                            _intIndex = _lveResult.Items["::" + ite.ID].Index + 1;
                        }
                        for (int i = 1; i <= ite.Result.MeasurementCount; i++)
                        {
                            if (ite.Result.get_Measurement(i) != null)
                            {
                                // The indent is chosen so measurement labels line up under the
                                // test's name. For the label "Pres - Name" (11 characters, type
                                // "Pres", name "Name"), it is 11 - 4 - 4 + 3 = 6 spaces. A
                                // negative result skips that measurement.
                                int intLength = _lveResult.Items["::" + ite.ID].Text.Length - (_lveResult.Items["::" + ite.ID].Text.StartsWith(ite.Info.TestType) ? ite.Info.TestType.Length : 0) - ite.Info.Name.Length + 3;
                                if (intLength >= 0)
                                {
                                    ShowMeasurementRow(ite.Result.get_Measurement(i), new string(' ', intLength));
                                }
                            }
                        }
                        // The prefix is reset so later ShowResult rows are named by their bare
                        // keys again.
                        _strKey = string.Empty;
                    }
                    else
                    {
                        string strKey = "::" + ite.ID;
                        string strValue = string.Empty;
                        int intMesr = 1;
                        ListViewItem lviItem = null;
                        {
                            lviItem = _lveResult.Items[strKey];
                            if (lviItem != null)
                            {
                                // Only measurement 1 is read. Its value is shown unless the status
                                // is RS_NO_RESULT, and a preset widens the preset column to 100.
                                if (ite.Result.get_Measurement(intMesr) != null)
                                {
                                    if (ite.Result.get_Measurement(intMesr).Status != EResultStatus.RS_NO_RESULT)
                                    {
                                        strValue += Convert.ToString(ite.Result.get_Measurement(intMesr).value);
                                    }
                                    if (ite.Result.get_Measurement(intMesr).PresetValue != null)
                                    {
                                        _lveResult.Columns[LVW_COLKEY_PRESET].Width = 100;
                                        lviItem.SubItems[LVW_COLKEY_PRESET].Text = ite.Result.get_Measurement(intMesr).PresetValue.ToString() + " " + ite.Result.get_Measurement(intMesr).Unit;
                                    }
                                }
                                lviItem.SubItems[LVW_COLKEY_VALUE].Text = strValue;
                                lviItem.Tag = ite;
                                if (ite.Result.get_Measurement(intMesr) != null)
                                {
                                    ShowRowStatus(lviItem, ite.Result.get_Measurement(intMesr).Status);
                                    _lveResult.Items[lviItem.Index].Selected = true;
                                }
                            }
                        }
                        if (_lveResult.Items[strKey] != null)
                        {
                            // Unlike the multi-measurement branch, _intIndex is left at the test
                            // row's own index, not one past it.
                            _intIndex = _lveResult.Items[strKey].Index;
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
        /// clearing the measurement values 
        /// </summary>
        internal void ClearData()
        {
            // Only the value cells are emptied. Rows, presets and limits stay.
            try
            {
                if (_lveResult.Items.Count > 0)
                {
                    foreach (ListViewItem lvi in _lveResult.Items)
                    {
                        lvi.SubItems[LVW_COLKEY_VALUE].Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace); 
            }
        }
        /// <summary>
        /// updating/recalculating limit values for selected standards
        /// </summary>
        /// <param name="strAName"></param>
        /// <param name="strCName"></param>
        /// <param name="boolCalc"></param>
        internal void ShowLimits(ITestContainer itc, string strAName, string strCName, bool boolCalc)
        {
            try
            {
                // Only the matching item is checked here; other items keep their state. The
                // drop-down click handler unchecks them all before calling this.
                foreach (ToolStripMenuItem tsItem in tsmStandards.DropDownItems)
                {
                    if (string.Compare(tsItem.Text, strCName) == 0)
                    {
                        tsItem.Checked = true;
                    }
                }
                if (_lveResult.Items.Count > 0)
                {
                    IStandard iStandard = null;
                    int intFlags = 0;
                    IMeasurement2  im2 = null;
                    object objReturn = null;
                    string strKey = string.Empty;
                    IResultData ird = null;
                    // Rows are walked in order. A TestSingle row records its name in strKey and
                    // its standard, and the measurement rows after it reuse them.
                    foreach (ListViewItem lviItem in _lveResult.Items)
                    {
                        if (lviItem.Name.Length > 0)
                        {
                            ird = null;
                            if (lviItem.Tag is TestSingle)
                            {
                                ird = ((ITestElement)lviItem.Tag).Result;
                                strKey = lviItem.Name;
                                if (((ITestElement)lviItem.Tag).Limits != null && ((ITestElement)lviItem.Tag).Limits.Standards != null)
                                {
                                    iStandard = ((ITestElement)lviItem.Tag).Limits.Standards.get_item(0, ref strAName, ref strCName);
                                }
                            }
                            else if (lviItem.Tag is IMeasurement)
                            {
                                // A measurement row takes its result and standard from the last
                                // TestSingle row seen. If none has been seen, it uses the stored
                                // ShowResult data and _iscLimits.
                                if (strKey != string.Empty)
                                {
                                    ird = ((ITestElement)_lveResult.Items[strKey].Tag).Result;
                                    if (((ITestElement)_lveResult.Items[strKey].Tag).Limits != null && ((ITestElement)_lveResult.Items[strKey].Tag).Limits.Standards != null)
                                    {
                                        iStandard = ((ITestElement)_lveResult.Items[strKey].Tag).Limits.Standards.get_item(0, ref strAName, ref strCName);
                                    }
                                }
                                else
                                {
                                    if (_irdResult != null)
                                    {
                                        ird = _irdResult;
                                        if (_iscLimits != null)
                                        {
                                            iStandard = _iscLimits.get_item(0, ref strAName, ref strCName);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ird = null;
                            }
                            if (ird != null)
                            {
                                // The format flag is 6, or 7 when boolCalc is true, as in
                                // SelectStandard.
                                intFlags = 6;
                                if (boolCalc)
                                {
                                    intFlags++;
                                }
                                if (ird.MeasurementCount == 1)
                                {
                                    im2 = (IMeasurement2)ird.get_Measurement(1);
                                }
                                else
                                {
                                    // The measurement key is the part of the row name after '|'. A
                                    // bare-key row has no '|', so IndexOf gives -1, Substring(0)
                                    // returns the whole name.
                                    im2 = (IMeasurement2)ird.get_Measurement(lviItem.Name.Substring(lviItem.Name.IndexOf('|') + 1));
                                }

                                if (im2 != null && iStandard != null)
                                {
                                    objReturn = im2.GetLimitValue(iStandard, ELimitValueType.LET_HIGHLIM, (EGetValueFormatFlag)intFlags);
                                    ShowLimitVal(objReturn, lviItem, LVW_COLKEY_HILIMIT, strCName);
                                    objReturn = im2.GetLimitValue(iStandard, ELimitValueType.LET_LOWLIM, (EGetValueFormatFlag)intFlags);
                                    ShowLimitVal(objReturn, lviItem, LVW_COLKEY_LOLIMIT, strCName);
                                }
                                else
                                {
                                    ShowLimitVal(null, lviItem, LVW_COLKEY_HILIMIT, strCName);
                                    ShowLimitVal(null, lviItem, LVW_COLKEY_LOLIMIT, strCName);
                                }
                            }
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
        /// Unchecks every entry, checks the clicked one, and recalculates limits for it with
        /// boolCalc true. It then raises StandardsChanged with the entry's alpha name, kept in Tag,
        /// and its complete name.
        /// </summary>
        void tsmStandards_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripMenuItem tsItem in tsmStandards.DropDownItems)
            {
                tsItem.Checked = false;
                if (string.Compare(tsItem.Text, e.ClickedItem.Text) == 0)
                {
                    tsItem.Checked = true;
                    ShowLimits(null, tsItem.Tag.ToString(), tsItem.Text, true);
                    StandardsChanged(sender, new EventArguments(tsItem.Tag.ToString(), tsItem.Text));
                }
            }

        }

        /// <summary>
        /// A non-empty description shows the banner over the list, creating it and wiring its
        /// events only on first use. An empty description only hides an existing banner.
        /// </summary>
        internal void BannerText(string strStepDescription, bool boolRepeat, string strStep)
        {
            if (strStepDescription != string.Empty)
            {
                if (_bnrData == null)
                {
                    _bnrData = new Banner();
                    this.Controls.Add(_bnrData);
                    _bnrData.MoveNext += new EventHandler(_bnrData_MoveNext);
                    _bnrData.MovePrevious += new EventHandler(_bnrData_MovePrevious);
                    _bnrData.UpdateData += new EventHandler<EventArguments>(_bnrData_UpdateData);
                    _bnrData.Repeat += new EventHandler(_bnrData_Repeat);
                }                
                // The banner takes the list's bounds so it covers the list completely, and
                // BringToFront puts it above the list and the editor.
                _bnrData.SetBounds(_lveResult.Left, _lveResult.Top, _lveResult.Width, _lveResult.Height);
                _bnrData.AddText(strStepDescription, boolRepeat, strStep);
                _bnrData.Visible = true;
                _bnrData.BringToFront();
            }
            else
            {
                if (_bnrData != null)
                {
                    _bnrData.Visible = false;
                }
            }
        }

        internal void DataValues(int intSeconds, string strStepName)
        {
            if (_bnrData != null)
            {
                _bnrData.DataValues(intSeconds, strStepName);
            }
        }

        /// <summary>
        /// Banner and step-container events are re-raised as this control's events with the
        /// original sender.
        /// </summary>
        void _bnrData_Repeat(object sender, EventArgs e)
        {
            Repeat(sender, e);
        }


        void _bnrData_UpdateData(object sender, EventArguments e)
        {
            UpdateData(sender, e);
        }

        void _bnrData_MovePrevious(object sender, EventArgs e)
        {
            MovePrevious(sender, e);
        }

        void _bnrData_MoveNext(object sender, EventArgs e)
        {
            MoveNext(sender, e);
        }

        void _lveResult_OnScroll(object sender, EventArgs e)
        {
            if (txtEdit.Visible)
            {
                txtEdit.Visible = false;
            }
        }

        /// <summary>
        /// Creates the step container on first call with stop-step disabled and its events wired
        /// once. Each call shows it, adds the step data and lays it over the list.
        /// </summary>
        internal void DisplayStepContainer(string strValue, string strStep, string strStepDescription, string strAutoSeqDescription)
        {
            if (_scCompleteStep == null)
            {
                _scCompleteStep = new StepContainer();
                _scCompleteStep.EnableStopStep(false);
                this.Controls.Add(_scCompleteStep);
                _scCompleteStep.MoveNext += new EventHandler(_scCompleteStep_MoveNext);
                _scCompleteStep.MovePrevious += new EventHandler(_scCompleteStep_MovePrevious);
                _scCompleteStep.Repeat += new EventHandler(_scCompleteStep_Repeat);
                _scCompleteStep.UpdateData += new EventHandler<EventArguments>(_scCompleteStep_UpdateData);
                _scCompleteStep.StopStep += new EventHandler(_scCompleteStep_StopStep);
                _scCompleteStep.StopStepStatus += new EventHandler(_scCompleteStep_StopStepStatus);
            }
            _scCompleteStep.Visible = true;
            _scCompleteStep.AddStepData(strValue, strStep, strStepDescription, strAutoSeqDescription);
            _scCompleteStep.SetBounds(_lveResult.Left, _lveResult.Top, _lveResult.Width, _lveResult.Height);
            _scCompleteStep.BringToFront();
        }

        /// <summary>
        /// Must follow a DisplayStepContainer call, because _scCompleteStep is created only there
        /// and is used here without a check.
        /// </summary>
        internal void EnableDisableStopStep(bool IsEnable)
        {
            _scCompleteStep.EnableStopStep(IsEnable);
        }

        void _scCompleteStep_Repeat(object sender, EventArgs e)
        {
            Repeat(sender, e);
        }

        void _scCompleteStep_UpdateData(object sender, EventArguments e)
        {
            UpdateData(sender, e);
        }

        void _scCompleteStep_MovePrevious(object sender, EventArgs e)
        {
            MovePrevious(sender, e);
        }

        void _scCompleteStep_MoveNext(object sender, EventArgs e)
        {
            MoveNext(sender, e);
        }

        void _scCompleteStep_StopStep(object sender, EventArgs e)
        {
            // The stop-step state is read before StopStep is raised, so handlers see the current
            // value through IsStopStepCliked.
            IsStopStepCliked = _scCompleteStep.IsStopStepClick();
            StopStep(sender, e);
        }

        void _scCompleteStep_StopStepStatus(object sender, EventArgs e)
        {

            StopStepStatus(sender, e);
        }

        /// <summary>
        /// RepeatStep, HideControl, StartTimer, StopTimer and EnterFinalData do nothing for an
        /// overlay that has not been created yet.
        /// </summary>
        internal void RepeatStep()
        {
            if (_scCompleteStep != null)
            {
                _scCompleteStep.RepeatStep();
            }
        }

        internal void HideControl()
        {
            if (_scCompleteStep != null)
            {
                _scCompleteStep.Visible = false;
            }
            if (_bnrData != null)
            {
                _bnrData.Visible = false;
            }
        }

        internal void StartTimer(int intSeconds)
        {
            if (_scCompleteStep != null)
            {
                _scCompleteStep.StartTimer(intSeconds);
            }
        }

        internal void StopTimer()
        {
            if (_scCompleteStep != null)
            {
                _scCompleteStep.StopTimer();
            }
        }

        internal event EventHandler MoveNext;
        internal event EventHandler MovePrevious;
        internal event EventHandler<EventArguments> UpdateData;
        internal event EventHandler Repeat;
        private bool _IsStopStepClicked;
        internal event EventHandler StopStep;
        internal event EventHandler StopStepStatus;

        internal void EnterFinalData(bool boolFlag)
        {
            if (_scCompleteStep != null)
            {
                _scCompleteStep.EnterFinalData(boolFlag);
            }
            if (_bnrData != null)
            {
                _bnrData.EnterFinalData(boolFlag);
            }
        }

        #endregion

        internal void DisplayAllMeasurements(string strValues)
        {
            if (_bnrData != null)
            {
                _bnrData.DisplayAllMeasurements(strValues);
            }
        }

        /// <summary>
        /// Lets the caller show or hide the Standards entry of the context menu directly.
        /// </summary>
        internal bool DisplayStandardsMenu
        {
            set
            {
                tsmStandards.Visible = value;
            }
        }
    }
}
