/*
 * Builds setting rows stacked top to bottom in a scrolling, non-wrapping flow panel, each row a
 * label and a control, and wires every control made by AddCombo, AddNumeric or AddCheck to the
 * abstract Setting_Changed that the derived panels implement. AddRow records which row panel holds
 * each control, so ShowRows can reveal a row from its control alone. Fill, Select and SetNumeric
 * load values without letting an out-of-range index or number throw. The handlers are attached
 * before any value is loaded, so values set through these helpers raise Setting_Changed too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The rows of the setup panels ECGConfiguration and ResTemSpo2CardiacConfiguration: each
    /// setting is a label and its control in a row of flpSettings, every control reports its
    /// changes to Setting_Changed, and a row is shown or hidden through its control.
    /// </summary>
    public abstract class SettingRowsPanel : UserControl
    {
        protected readonly FlowLayoutPanel flpSettings = new FlowLayoutPanel();
        /// <summary>
        /// Maps each control to its row panel; a control passed to AddRow twice points at its
        /// latest row.
        /// </summary>
        protected readonly Dictionary<Control, Panel> _dicRows = new Dictionary<Control, Panel>();

        protected SettingRowsPanel()
        {
            flpSettings.FlowDirection = FlowDirection.TopDown;
            flpSettings.WrapContents = false;
            flpSettings.AutoScroll = true;
            flpSettings.Dock = DockStyle.Fill;
        }

        protected abstract void Setting_Changed(object sender, EventArgs e);

        /// <summary>
        /// The label spans x 0 to 170 and the control starts at x 175 with width 200, inside a 390
        /// by 26 row. Rows appear in the order of the calls.
        /// </summary>
        protected Panel AddRow(string strLabel, Control ctl)
        {
            Panel pnlRow = new Panel();
            Label lblRow = new Label();
            pnlRow.Size = new Size(390, 26);
            lblRow.Text = strLabel;
            lblRow.SetBounds(0, 4, 170, 20);
            ctl.SetBounds(175, 0, 200, 22);
            pnlRow.Controls.Add(lblRow);
            pnlRow.Controls.Add(ctl);
            flpSettings.Controls.Add(pnlRow);
            _dicRows[ctl] = pnlRow;
            return pnlRow;
        }

        protected ComboBox AddCombo(string strLabel)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.SelectedIndexChanged += new EventHandler(Setting_Changed);
            AddRow(strLabel, cbo);
            return cbo;
        }

        protected NumericUpDown AddNumeric(string strLabel, decimal decMin, decimal decMax, int intDecimals)
        {
            NumericUpDown nud = new NumericUpDown();
            nud.DecimalPlaces = intDecimals;
            // A whole-number field steps by 1; any field with decimals steps by 0.01, so with
            // intDecimals 1 a single step moves the value by 0.01 while only one decimal is shown.
            nud.Increment = intDecimals == 0 ? 1m : 0.01m;
            nud.Minimum = decMin;
            nud.Maximum = decMax;
            nud.ValueChanged += new EventHandler(Setting_Changed);
            AddRow(strLabel, nud);
            return nud;
        }

        protected CheckBox AddCheck(string strText)
        {
            CheckBox chk = new CheckBox();
            chk.Text = strText;
            chk.CheckedChanged += new EventHandler(Setting_Changed);
            // The empty label keeps the check box at x 175 in line with the other controls, and
            // its own text serves as the caption.
            AddRow(string.Empty, chk);
            return chk;
        }

        /// <summary>
        /// Items are stored translated, so callers must match by index in strItems order, not by
        /// text.
        /// </summary>
        protected static void Fill(ComboBox cbo, params string[] strItems)
        {
            cbo.Items.Clear();
            foreach (string strItem in strItems)
                cbo.Items.Add(GlobalClasses.Translate(strItem));
        }

        /// <summary>
        /// Selects an index if the list has it; otherwise the list is left without a selection.
        /// </summary>
        protected static void Select(ComboBox cbo, int intIndex)
        {
            // With 3 items, index 3 or -1 both clear the selection instead of throwing.
            cbo.SelectedIndex = intIndex >= 0 && intIndex < cbo.Items.Count ? intIndex : -1;
        }

        protected static void SetNumeric(NumericUpDown nud, decimal decValue)
        {
            // Clamps into the control's range because assigning Value outside Minimum to Maximum
            // throws; with range 0 to 100, 150 becomes 100.
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, decValue));
        }

        protected void ShowRows(params Control[] ctls)
        {
            // Rows are only made visible here. A control never passed to AddRow is not in the
            // dictionary and makes the lookup throw.
            foreach (Control ctl in ctls)
                _dicRows[ctl].Visible = true;
        }
    }
}
