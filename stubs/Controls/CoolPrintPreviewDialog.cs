// Stand-in for the print preview dialog CoolPrintPreview.CoolPrintPreviewDialog with the members
// BraviVan calls: Document and ViewChanged. It draws every page of the document and shows the pages
// one under another. WinForms' PrintPreviewControl needs an installed printer under Mono (it refuses
// with "No printers are installed"), so the pages are drawn here into Letter-sized images at 100 dpi
// (one pixel is one printer unit, 1/100 inch) with one-inch margins, through the document's own
// BeginPrint, PrintPage and EndPrint events. Left out: the dialog's printing, zoom and its
// combined/split view switch, so ViewChanged is never raised.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    public class CoolPrintPreviewDialog : Form
    {
        private const int PAGE_WIDTH = 850;
        private const int PAGE_HEIGHT = 1100;
        private const int PAGE_MARGIN = 100;

        private readonly FlowLayoutPanel _pnlPages;

        public CoolPrintPreviewDialog()
        {
            Text = "Print Preview";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(960, 800);
            _pnlPages = new FlowLayoutPanel();
            _pnlPages.Dock = DockStyle.Fill;
            _pnlPages.AutoScroll = true;
            _pnlPages.FlowDirection = FlowDirection.TopDown;
            _pnlPages.WrapContents = false;
            _pnlPages.BackColor = SystemColors.AppWorkspace;
            Controls.Add(_pnlPages);
        }

        public PrintDocument Document { get; set; }

        public event EventHandler ViewChanged;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowPages();
        }

        private void ShowPages()
        {
            while (_pnlPages.Controls.Count > 0)
            {
                _pnlPages.Controls[0].Dispose();
            }
            if (Document == null)
            {
                return;
            }
            PrintEventArgs peaStart = new PrintEventArgs();
            RaiseDocumentEvent("OnBeginPrint", peaStart);
            if (peaStart.Cancel)
            {
                return;
            }
            PrintPageEventArgs ppeaPage;
            do
            {
                Bitmap bmpPage = new Bitmap(PAGE_WIDTH, PAGE_HEIGHT);
                bmpPage.SetResolution(100, 100);
                using (Graphics grPage = Graphics.FromImage(bmpPage))
                {
                    grPage.Clear(Color.White);
                    ppeaPage = new PrintPageEventArgs(grPage,
                        new Rectangle(PAGE_MARGIN, PAGE_MARGIN, PAGE_WIDTH - 2 * PAGE_MARGIN, PAGE_HEIGHT - 2 * PAGE_MARGIN),
                        new Rectangle(0, 0, PAGE_WIDTH, PAGE_HEIGHT), (PageSettings)Document.DefaultPageSettings.Clone());
                    RaiseDocumentEvent("OnPrintPage", ppeaPage);
                }
                PictureBox picPage = new PictureBox();
                picPage.Image = bmpPage;
                picPage.SizeMode = PictureBoxSizeMode.AutoSize;
                picPage.BorderStyle = BorderStyle.FixedSingle;
                picPage.Margin = new Padding(12);
                _pnlPages.Controls.Add(picPage);
            } while (ppeaPage.HasMorePages && !ppeaPage.Cancel);
            RaiseDocumentEvent("OnEndPrint", new PrintEventArgs());
        }

        /// <summary>Calls the document's protected OnBeginPrint, OnPrintPage or OnEndPrint.</summary>
        private void RaiseDocumentEvent(string strMethod, EventArgs e)
        {
            MethodInfo miRaise = typeof(PrintDocument).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic);
            miRaise.Invoke(Document, new object[] { e });
        }
    }
}
