// Stand-in for the ActiveX wrapper AxansurView.AxXTestWizard (the host's test guide step list),
// written as a plain WinForms control because Mono cannot show an AxHost. It has the members the
// plug-in calls: Initialize takes the step texts, HighLightItem marks the steps whose numbers
// (from 1) it is given as the current ones, HighLightAll marks every step or none.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxansurView
{
    public class AxXTestWizard : Control, ISupportInitialize
    {
        private readonly List<string> _lstSteps = new List<string>();
        private readonly HashSet<int> _setHighLighted = new HashSet<int>();

        public AxXTestWizard()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>The saved state of the ActiveX control; nothing is read from it.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>Replaces the steps with the texts given; none is marked.</summary>
        public void Initialize(ref object[] vSteps)
        {
            _lstSteps.Clear();
            _setHighLighted.Clear();
            if (vSteps != null)
            {
                foreach (object o in vSteps)
                {
                    _lstSteps.Add(Convert.ToString(o));
                }
            }
            Invalidate();
        }

        /// <summary>Marks the steps with the numbers given (from 1) and no other.</summary>
        public void HighLightItem(ref object[] vItems)
        {
            _setHighLighted.Clear();
            if (vItems != null)
            {
                foreach (object o in vItems)
                {
                    _setHighLighted.Add(Convert.ToInt32(o));
                }
            }
            Invalidate();
        }

        public void HighLightAll(bool fHighLight)
        {
            _setHighLighted.Clear();
            for (int i = 1; fHighLight && i <= _lstSteps.Count; i++)
            {
                _setHighLighted.Add(i);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int intTop = 2;
            for (int i = 0; i < _lstSteps.Count; i++)
            {
                bool boolMarked = _setHighLighted.Contains(i + 1);
                using (Font fnt = new Font(Font, boolMarked ? FontStyle.Bold : FontStyle.Regular))
                {
                    Size sz = TextRenderer.MeasureText(e.Graphics, _lstSteps[i], fnt, new Size(Math.Max(1, Width - 4), 0), TextFormatFlags.WordBreak);
                    Rectangle rc = new Rectangle(2, intTop, Width - 4, sz.Height);
                    if (boolMarked)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Info, rc);
                    }
                    TextRenderer.DrawText(e.Graphics, _lstSteps[i], fnt, rc, boolMarked ? SystemColors.InfoText : SystemColors.GrayText, TextFormatFlags.WordBreak);
                    intTop += sz.Height + 4;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
