// Stand-in for the ActiveX wrapper AxansurView.AxXHelpText (the host's help text box under a setup
// panel), written as a plain WinForms control because Mono cannot show an AxHost. It shows its
// Caption; AutoSize fits its height to the caption within the height it is offered.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxansurView
{
    public class AxXHelpText : Control, ISupportInitialize
    {
        private const int TWIPS_PER_PIXEL = 15;
        private const int MARGIN = 4;

        public AxXHelpText()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint, true);
            BackColor = SystemColors.Info;
            ForeColor = SystemColors.InfoText;
        }

        /// <summary>The saved state of the ActiveX control; nothing is read from it.</summary>
        public AxHost.State OcxState { get; set; }

        public string Caption
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        /// <summary>
        /// Sets the height to what the caption needs at the present width, at most fltMaxHeight
        /// (twips), and returns the height taken, in twips.
        /// </summary>
        public float AutoSize(float fltMaxHeight)
        {
            int intNeeded = string.IsNullOrEmpty(Text) ? 0 :
                TextRenderer.MeasureText(Text, Font, new Size(Math.Max(1, Width - 2 * MARGIN), 0), TextFormatFlags.WordBreak).Height + 2 * MARGIN;
            Height = Math.Max(0, Math.Min(intNeeded, (int)(fltMaxHeight / TWIPS_PER_PIXEL)));
            return Height * TWIPS_PER_PIXEL;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = ClientRectangle;
            rc.Inflate(-MARGIN, -MARGIN);
            TextRenderer.DrawText(e.Graphics, Text, Font, rc, ForeColor, TextFormatFlags.WordBreak);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
