// Stand-in for the ActiveX wrapper AxrenmeLia.AxXTgContentPane (the host's test guide content pane),
// written as a plain WinForms control because Mono cannot show an AxHost. It has the members the
// plug-in's test guide calls: a row of tabs (procedure, comment, DUT info, help) above an upper
// area for the procedure and a lower area for the results, split by a bar the user can drag. The
// form lays its own controls over the two areas from ResizeRTFPane and ResizeResultView, given in
// twips (15 per pixel). Without DotNetRtf the pane shows the element's description itself.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AnsurTypeLib;
using renmeLia;

namespace AxrenmeLia
{
    public class AxXTgContentPane : Control, ISupportInitialize
    {
        private const int TWIPS_PER_PIXEL = 15;
        private const int TAB_HEIGHT = 22;
        private const int SPLIT_HEIGHT = 5;

        /// <summary>The split kept by StoreWindowSettings for the next ApplyWindowSettings.</summary>
        private static double _dblStoredSplit = 0.5;

        private static readonly string[] _astrTabs = { "Procedure", "Comment", "DUT Info", "Help" };

        private double _dblSplit = 0.5;
        /// <summary>The procedure text's width in pixels, as the form's ResizeRTFPane handler left it.</summary>
        private int _intProcWidth;
        private bool _boolDragging;
        private ETgContentPaneTab _eTab = ETgContentPaneTab.etgProcedureTab;
        private ITestElement _iteElement;

        public event __XTgContentPane_ResizeRTFPaneEventHandler ResizeRTFPane;
        public event __XTgContentPane_ResizeResultViewEventHandler ResizeResultView;
        public event __XTgContentPane_TabClickEventHandler TabClick;

        public AxXTgContentPane()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>The saved state of the ActiveX control; nothing is read from it.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>True when the form shows the procedure in its own rich text box.</summary>
        public bool DotNetRtf { get; set; }

        public object TestDetailsView { get; set; }

        public object ResultView { get; set; }

        /// <summary>Takes the element whose procedure the pane shows and the test run.</summary>
        public void Initialize(ITestElement iteOwner, ITestSetup itsSetup)
        {
            _iteElement = iteOwner;
            _eTab = ETgContentPaneTab.etgProcedureTab;
            Invalidate();
        }

        public void StoreWindowSettings(int hWnd)
        {
            _dblStoredSplit = _dblSplit;
        }

        public void ApplyWindowSettings(int hWnd)
        {
            _dblSplit = _dblStoredSplit;
            RaiseResize();
            Invalidate();
        }

        public void Terminate()
        {
            _iteElement = null;
            TestDetailsView = null;
            ResultView = null;
        }

        private int SplitY
        {
            get { return TAB_HEIGHT + (int)((Height - TAB_HEIGHT - SPLIT_HEIGHT) * _dblSplit); }
        }

        private Rectangle ProcedureArea
        {
            get { return new Rectangle(0, TAB_HEIGHT, Width, Math.Max(0, SplitY - TAB_HEIGHT)); }
        }

        private Rectangle ResultArea
        {
            get { return new Rectangle(0, SplitY + SPLIT_HEIGHT, Width, Math.Max(0, Height - SplitY - SPLIT_HEIGHT)); }
        }

        private Rectangle TabRect(int intTab)
        {
            int intWidth = Math.Min(100, Width / _astrTabs.Length);
            return new Rectangle(intTab * intWidth, 0, intWidth, TAB_HEIGHT);
        }

        /// <summary>Tells the form both areas, in twips, relative to the form like the pane itself.</summary>
        private void RaiseResize()
        {
            Rectangle rcProc = ProcedureArea;
            _intProcWidth = rcProc.Width;
            if (ResizeRTFPane != null)
            {
                __XTgContentPane_ResizeRTFPaneEvent e = new __XTgContentPane_ResizeRTFPaneEvent((Left + rcProc.X) * TWIPS_PER_PIXEL,
                    (Top + rcProc.Y) * TWIPS_PER_PIXEL, rcProc.Width * TWIPS_PER_PIXEL, rcProc.Height * TWIPS_PER_PIXEL);
                ResizeRTFPane(this, e);
                _intProcWidth = (int)(e.dx / TWIPS_PER_PIXEL);
            }
            Rectangle rcRes = ResultArea;
            if (ResizeResultView != null)
            {
                ResizeResultView(this, new __XTgContentPane_ResizeResultViewEvent((Left + rcRes.X) * TWIPS_PER_PIXEL,
                    (Top + rcRes.Y) * TWIPS_PER_PIXEL, rcRes.Width * TWIPS_PER_PIXEL, rcRes.Height * TWIPS_PER_PIXEL));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RaiseResize();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            RaiseResize();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < _astrTabs.Length; i++)
            {
                if (TabRect(i).Contains(e.Location))
                {
                    _eTab = (ETgContentPaneTab)i;
                    Invalidate();
                    if (TabClick != null)
                    {
                        TabClick(this, new __XTgContentPane_TabClickEvent(_eTab));
                    }
                    return;
                }
            }
            _boolDragging = e.Y >= SplitY && e.Y < SplitY + SPLIT_HEIGHT;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = _boolDragging || (e.Y >= SplitY && e.Y < SplitY + SPLIT_HEIGHT) ? Cursors.HSplit : Cursors.Default;
            if (_boolDragging && Height > TAB_HEIGHT + SPLIT_HEIGHT)
            {
                _dblSplit = Math.Max(0.1, Math.Min(0.9, (double)(e.Y - TAB_HEIGHT) / (Height - TAB_HEIGHT - SPLIT_HEIGHT)));
                RaiseResize();
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _boolDragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            for (int i = 0; i < _astrTabs.Length; i++)
            {
                Rectangle rc = TabRect(i);
                g.FillRectangle(i == (int)_eTab ? SystemBrushes.Window : SystemBrushes.Control, rc);
                g.DrawRectangle(SystemPens.ControlDark, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                TextRenderer.DrawText(g, _astrTabs[i], Font, rc, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            g.FillRectangle(SystemBrushes.Control, 0, SplitY, Width, SPLIT_HEIGHT);
            if (!DotNetRtf && _eTab == ETgContentPaneTab.etgProcedureTab && _iteElement != null && _iteElement.Info != null)
            {
                Rectangle rc = ProcedureArea;
                rc.Width = Math.Min(rc.Width, _intProcWidth);
                rc.Inflate(-4, -4);
                TextRenderer.DrawText(g, _iteElement.Info.Name + Environment.NewLine + _iteElement.Info.Description, Font, rc,
                    ForeColor, TextFormatFlags.WordBreak);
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
