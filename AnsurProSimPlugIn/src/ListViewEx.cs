/*
 * A ListView that reports scrolling to its owner. WndProc raises OnScroll for vertical scroll,
 * horizontal scroll and mouse-wheel messages. On horizontal scroll messages it also asks Win32
 * GetScrollInfo for the horizontal position and stores it for HScrollPosition. The constructor
 * prepares one SCROLLINFO buffer that every such call reuses.
 */
using System;
using System.Windows.Forms;

namespace AnsurProSimPlugIn
{
    internal class ListViewEx : ListView
    {
        private const Int32 WM_VSCROLL = 0x0115;
        private const Int32 WM_HSCROLL = 0x0114;
        private const Int32 WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// SB_HORZ selects the horizontal bar for GetScrollInfo, and SIF_POS limits the query to
        /// nPos.
        /// </summary>
        private const Int32 SB_VERT = 0x1;
        private const Int32 SB_HORZ = 0x0;
        private const Int32 SIF_POS = 0x4;

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern int GetScrollInfo(IntPtr hWnd, int intValue, ref SCROLLINFO scrollinfo);

        /// <summary>
        /// Last horizontal position read, clamped to zero or more; vertical and wheel messages
        /// leave it unchanged.
        /// </summary>
        private int _intHScrollPos;
        /// <summary>
        /// Fields follow the Win32 SCROLLINFO order so the struct can be passed by ref to
        /// GetScrollInfo.
        /// </summary>
        private struct SCROLLINFO
        {
            public int cbSize;
            public int fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        private SCROLLINFO scrInfo;

        public ListViewEx()
        {
            // GetScrollInfo reads cbSize and fMask from the buffer it is given, so both are set
            // once here.
            this.scrInfo.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(this.scrInfo);
            this.scrInfo.fMask = SIF_POS;
        }

        internal event EventHandler OnScroll;
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case WM_VSCROLL:
                    case WM_HSCROLL:
                    case WM_MOUSEWHEEL:
                        // Raised before the base handler runs, so subscribers see the scroll
                        // position as it was before this message is applied. Skipped if nothing is
                        // subscribed.
                        if (OnScroll != null) OnScroll(this, EventArgs.Empty);  //raise scroll event
                        if (m.Msg == WM_HSCROLL)
                        {
                            // Read before base.WndProc handles this message, so the stored
                            // position is the one from before this scroll step.
                            GetScrollInfo(base.Handle, SB_HORZ, ref this.scrInfo);
                            this._intHScrollPos = this.scrInfo.nPos;
                            if (this._intHScrollPos < 0)
                            {
                                this._intHScrollPos = 0;
                            }
                        }
                        break;
                }
                base.WndProc(ref m);
            }
            catch { }
        }

        internal Int32 HScrollPosition { get { return this._intHScrollPos; } }
    }
}
