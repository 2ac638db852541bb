// Stand-in for the ActiveX wrapper AxansurView.AxXLimitView (the host's limit editor of a test),
// written as a plain WinForms control because Mono cannot show an AxHost. It has the members the
// plug-in calls: DefineLimit names a limit the test has (key, description, unit, operand), ClearKeys
// forgets them, ShowLimitData lists, for each standard of the limit data, the lower and upper value
// of each defined limit, and GetICustom gives the host's setup-control interface over it. A value
// the user types into the list is stored in the standard's limit and reported as "Change".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using AnsurTypeLib;

namespace AxansurView
{
    public class AxXLimitView : UserControl, ISupportInitialize
    {
        private class LimitKey
        {
            public string Key;
            public string Description;
            public string Unit;
            public string OperandXml;
        }

        private readonly List<LimitKey> _lstKeys = new List<LimitKey>();
        private readonly DataGridView _dgvLimits = new DataGridView();
        private ICallBack _icbEvent;
        private bool _boolFilling;

        public AxXLimitView()
        {
            _dgvLimits.Dock = DockStyle.Fill;
            _dgvLimits.AllowUserToAddRows = false;
            _dgvLimits.AllowUserToDeleteRows = false;
            _dgvLimits.RowHeadersVisible = false;
            _dgvLimits.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dgvLimits.Columns.Add("Standard", "Standard");
            _dgvLimits.Columns.Add("Limit", "Limit");
            _dgvLimits.Columns.Add("Unit", "Unit");
            _dgvLimits.Columns.Add("Lower", "Lower");
            _dgvLimits.Columns.Add("Upper", "Upper");
            for (int i = 0; i < 3; i++)
            {
                _dgvLimits.Columns[i].ReadOnly = true;
            }
            _dgvLimits.CellValueChanged += OnCellValueChanged;
            Controls.Add(_dgvLimits);
        }

        /// <summary>The saved state of the ActiveX control; nothing is read from it.</summary>
        public AxHost.State OcxState { get; set; }

        public void DefineLimit(ref string strKey, ref string strDescription, ref string strUnit, ref string strOperandXml)
        {
            string strOld = strKey;
            _lstKeys.RemoveAll(k => k.Key == strOld);
            _lstKeys.Add(new LimitKey { Key = strKey, Description = strDescription, Unit = strUnit, OperandXml = strOperandXml });
        }

        public void ClearKeys()
        {
            _lstKeys.Clear();
            _dgvLimits.Rows.Clear();
        }

        /// <summary>One row per standard and defined limit; a bound not defined stays empty.</summary>
        public void ShowLimitData(ILimitData ildData)
        {
            _boolFilling = true;
            try
            {
                _dgvLimits.Rows.Clear();
                if (ildData == null || ildData.Standards == null)
                {
                    return;
                }
                foreach (IStandard ist in ildData.Standards)
                {
                    foreach (LimitKey lk in _lstKeys)
                    {
                        ILimit ilm = FindLimit(ist, lk.Key);
                        int intRow = _dgvLimits.Rows.Add(ist.CompleteName, lk.Description, lk.Unit,
                            BoundText(ilm, ELimitValueType.ELV_Lower), BoundText(ilm, ELimitValueType.ELV_Upper));
                        _dgvLimits.Rows[intRow].Tag = ilm;
                        _dgvLimits.Rows[intRow].ReadOnly = ilm == null;
                    }
                }
            }
            finally
            {
                _boolFilling = false;
            }
        }

        public ICustomControl GetICustom()
        {
            return new CustomControl(this);
        }

        private static ILimit FindLimit(IStandard ist, string strKey)
        {
            if (ist.Limits != null)
            {
                foreach (ILimit ilm in ist.Limits)
                {
                    if (ilm.Key == strKey)
                    {
                        return ilm;
                    }
                }
            }
            return null;
        }

        private static string BoundText(ILimit ilm, ELimitValueType elvHiLo)
        {
            return ilm != null && ilm.get_Defined(elvHiLo) ? ilm.get_value(elvHiLo).ToString(CultureInfo.CurrentCulture) : string.Empty;
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ILimit ilm = e.RowIndex >= 0 ? _dgvLimits.Rows[e.RowIndex].Tag as ILimit : null;
            if (_boolFilling || ilm == null || e.ColumnIndex < 3)
            {
                return;
            }
            ELimitValueType elvHiLo = e.ColumnIndex == 3 ? ELimitValueType.ELV_Lower : ELimitValueType.ELV_Upper;
            float fltValue;
            if (float.TryParse(Convert.ToString(_dgvLimits.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out fltValue))
            {
                ilm.set_value(elvHiLo, fltValue);
                if (_icbEvent != null)
                {
                    object[] oArgs = null;
                    _icbEvent.SendEvent("Change", ref oArgs);
                }
            }
            _boolFilling = true;
            _dgvLimits.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = BoundText(ilm, elvHiLo);
            _boolFilling = false;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>The host's setup-control interface over the view; Initialize shows the limit data given.</summary>
        private class CustomControl : ICustomControl
        {
            private readonly AxXLimitView _xlv;

            public CustomControl(AxXLimitView xlv)
            {
                _xlv = xlv;
            }

            public ICallBack CallBack
            {
                get { return _xlv._icbEvent; }
                set { _xlv._icbEvent = value; }
            }

            public int hWnd
            {
                get { return _xlv.Handle.ToInt32(); }
            }

            public bool Locked
            {
                get { return _xlv._dgvLimits.ReadOnly; }
                set { _xlv._dgvLimits.ReadOnly = value; }
            }

            public bool Visible
            {
                get { return _xlv.Visible; }
                set { _xlv.Visible = value; }
            }

            public void Refresh()
            {
                _xlv.Refresh();
            }

            public void SetFocus()
            {
                _xlv.Focus();
            }

            public void Initialize(object vInData)
            {
                _xlv.ShowLimitData(vInData as ILimitData);
            }
        }
    }
}
