// Stand-in for the ActiveX grid wrapper AxdorneVan.AxvbalGrid (the dorneVan grid control), written as
// a plain WinForms control because Mono cannot show an AxHost. It has the members the step grid of the
// driver library and the plug-in's pass/fail view call: it keeps its cells (text, alignment, icon,
// colours, font, indent, item data), draws them with icons from its ImageList under the column headers
// given (no header row when none has one), lets the user select a
// cell and drag a column border, and raises MouseUpEvent, ColumnWidthChanged, RequestEdit and
// CancelEdit. Rows and columns count from 1; positions from CellBoundary are in twips, as ActiveX
// controls give them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dorneVan;

namespace AxdorneVan
{
    /// <summary>
    /// Keeps each cell in a dictionary keyed by (row &lt;&lt; 16) + column, created on first access
    /// through CellAt once the row and column are in range; cells never touched are drawn as
    /// background and border only. Repaint invalidates only while Redraw is true, and OnPaint then
    /// only clears the background. A left press within 3 pixels of a column's right border starts a
    /// resize: OnMouseDown records the column and its old width, OnMouseMove sets the width (at
    /// least 8 pixels), and OnMouseUp raises ColumnWidthChanged and restores the old width if a
    /// handler cancels. Any other press selects the cell under it, or clears the selection outside
    /// the cells, and the release raises MouseUpEvent with twip coordinates. A double-click or key
    /// press raises RequestEdit only while a cell is selected, while Escape raises CancelEdit
    /// instead.
    /// </summary>
    public delegate void __dalvinexGrid_MouseUpEventHandler(object sender, __dalvinexGrid_MouseUpEvent e);

    public delegate void __dalvinexGrid_ColumnWidthChangedEventHandler(object sender, __dalvinexGrid_ColumnWidthChangedEvent e);

    public delegate void __dalvinexGrid_RequestEditEventHandler(object sender, __dalvinexGrid_RequestEditEvent e);

    public class __dalvinexGrid_MouseUpEvent
    {
        /// <summary>1 left, 2 right, 4 middle.</summary>
        public short button;
        /// <summary>1 Shift, 2 Ctrl, 4 Alt.</summary>
        public short shift;
        public float x;
        public float y;

        public __dalvinexGrid_MouseUpEvent(short button, short shift, float x, float y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class __dalvinexGrid_ColumnWidthChangedEvent
    {
        public int lCol;
        public int lWidth;
        /// <summary>Set by a handler to keep the old width.</summary>
        public bool bCancel;

        public __dalvinexGrid_ColumnWidthChangedEvent(int lCol, int lWidth, bool bCancel)
        {
            this.lCol = lCol;
            this.lWidth = lWidth;
            this.bCancel = bCancel;
        }
    }

    public class __dalvinexGrid_RequestEditEvent
    {
        public int lRow;
        public int lCol;
        /// <summary>The key that asked for the edit, 0 for a double-click.</summary>
        public short iKeyAscii;
        public bool bCancel;

        public __dalvinexGrid_RequestEditEvent(int lRow, int lCol, short iKeyAscii, bool bCancel)
        {
            this.lRow = lRow;
            this.lCol = lCol;
            this.iKeyAscii = iKeyAscii;
            this.bCancel = bCancel;
        }
    }

    public class AxvbalGrid : Control, ISupportInitialize
    {
        private const int TWIPS_PER_PIXEL = 15;
        private const int BORDER_GRIP = 3;

        private class Column
        {
            public string Key;
            public string Header;
            public int Width;
            public string Tag = string.Empty;
        }

        private class Cell
        {
            public object Text;
            public ECGTextAlignFlags Align = ECGTextAlignFlags.DT_SINGLELINE | ECGTextAlignFlags.DT_WORD_ELLIPSIS;
            public int Icon = -1;
            public uint? BackColor;
            public uint? ForeColor;
            public Font Font;
            public int Indent;
            public int ItemData;
        }

        private readonly List<Column> _lstColumns = new List<Column>();
        private readonly Dictionary<long, Cell> _dicCells = new Dictionary<long, Cell>();
        private int _intRows;
        private int _intSelRow, _intSelCol;
        private bool _boolRedraw = true;
        private int _intSizingCol, _intSizingOldWidth;

        public event __dalvinexGrid_MouseUpEventHandler MouseUpEvent;
        public event __dalvinexGrid_ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event __dalvinexGrid_RequestEditEventHandler RequestEdit;
        public event EventHandler CancelEdit;

        public AxvbalGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
            TabStop = true;
        }

        #region Properties

        /// <summary>The saved state of the ActiveX control; nothing is read from it.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>The ImageList whose images the cells' icon indexes name.</summary>
        public object ImageList { get; set; }

        public int Rows
        {
            get { return _intRows; }
            set
            {
                _intRows = Math.Max(0, value);
                Repaint();
            }
        }

        public int SelectedRow
        {
            get { return _intSelRow; }
        }

        public int SelectedCol
        {
            get { return _intSelCol; }
        }

        /// <summary>While false, changes are not drawn.</summary>
        public bool Redraw
        {
            get { return _boolRedraw; }
            set
            {
                _boolRedraw = value;
                Repaint();
            }
        }

        private int RowHeight
        {
            get { return Math.Max(20, Font.Height + 6); }
        }

        /// <summary>The header row above the cells, shown when a column has a header text.</summary>
        private int HeaderHeight
        {
            get { return _lstColumns.Exists(c => c.Header.Length > 0) ? RowHeight : 0; }
        }

        #endregion

        #region Columns

        /// <summary>Adds a column at the right; returns its number. A width of -1 takes 96 pixels.</summary>
        public int AddColumn(string vKey, string sHeader = "", ECGHdrTextAlignFlags eAlign = ECGHdrTextAlignFlags.ecgHdrTextALignLeft,
                             int iIconIndex = -1, int lColumnWidth = -1)
        {
            Column col = new Column();
            col.Key = vKey;
            col.Header = sHeader ?? string.Empty;
            col.Width = lColumnWidth < 0 ? 96 : lColumnWidth;
            _lstColumns.Add(col);
            Repaint();
            return _lstColumns.Count;
        }

        public int get_ColumnWidth(object vKey)
        {
            return ColumnOf(vKey).Width;
        }

        public string get_ColumnTag(object vColumn)
        {
            return ColumnOf(vColumn).Tag;
        }

        public void set_ColumnTag(object vColumn, string p1)
        {
            ColumnOf(vColumn).Tag = p1;
        }

        /// <summary>A column by its number (from 1) or its key.</summary>
        private Column ColumnOf(object vKey)
        {
            if (vKey is string)
            {
                Column col = _lstColumns.Find(c => c.Key == (string)vKey);
                if (col == null)
                {
                    throw new ArgumentException("No column with key " + vKey);
                }
                return col;
            }
            int intCol = Convert.ToInt32(vKey);
            if (intCol < 1 || intCol > _lstColumns.Count)
            {
                throw new ArgumentOutOfRangeException("vKey");
            }
            return _lstColumns[intCol - 1];
        }

        #endregion

        #region Cells

        public void CellDetails(int lRow, int lCol, object sText, ECGTextAlignFlags eTextAlign, int lIconIndex, uint oBackColor,
                                uint oForeColor, Font oFont, int lIndent, int lExtraIconIndex, int lItemData)
        {
            Cell cell = CellAt(lRow, lCol);
            cell.Text = sText;
            cell.Align = eTextAlign;
            cell.Icon = lIconIndex;
            cell.BackColor = oBackColor;
            cell.ForeColor = oForeColor;
            cell.Font = oFont;
            cell.Indent = lIndent;
            cell.ItemData = lItemData;
            Repaint();
        }

        public object get_CellText(int lRow, int lCol)
        {
            return CellAt(lRow, lCol).Text;
        }

        public void set_CellText(int lRow, int lCol, object p2)
        {
            CellAt(lRow, lCol).Text = p2;
            Repaint();
        }

        public int get_CellItemData(int lRow, int lCol)
        {
            return CellAt(lRow, lCol).ItemData;
        }

        public void set_CellItemData(int lRow, int lCol, int p2)
        {
            CellAt(lRow, lCol).ItemData = p2;
        }

        public int get_CellIcon(int lRow, int lCol)
        {
            return CellAt(lRow, lCol).Icon;
        }

        public void set_CellTextAlign(int lRow, int lCol, ECGTextAlignFlags p2)
        {
            CellAt(lRow, lCol).Align = p2;
            Repaint();
        }

        public void set_CellForeColor(int lRow, int lCol, uint p2)
        {
            CellAt(lRow, lCol).ForeColor = p2;
            Repaint();
        }

        /// <summary>Empties every cell; rows and columns stay.</summary>
        public void Clear()
        {
            _dicCells.Clear();
            ClearSelection();
        }

        public void ClearSelection()
        {
            _intSelRow = 0;
            _intSelCol = 0;
            Repaint();
        }

        /// <summary>The cell's left, top, width and height in twips.</summary>
        public void CellBoundary(int lRow, int lCol, ref int lLeft, ref int lTop, ref int lWidth, ref int lHeight)
        {
            Rectangle rect = CellRectangle(lRow, lCol);
            lLeft = rect.Left * TWIPS_PER_PIXEL;
            lTop = rect.Top * TWIPS_PER_PIXEL;
            lWidth = rect.Width * TWIPS_PER_PIXEL;
            lHeight = rect.Height * TWIPS_PER_PIXEL;
        }

        private Cell CellAt(int lRow, int lCol)
        {
            if (lRow < 1 || lRow > _intRows || lCol < 1 || lCol > _lstColumns.Count)
            {
                throw new ArgumentOutOfRangeException("lRow", "No cell " + lRow + "," + lCol);
            }
            Cell cell;
            long lngKey = ((long)lRow << 16) + lCol;
            if (!_dicCells.TryGetValue(lngKey, out cell))
            {
                cell = new Cell();
                _dicCells[lngKey] = cell;
            }
            return cell;
        }

        private Rectangle CellRectangle(int lRow, int lCol)
        {
            ColumnOf(lCol);
            int intLeft = 0;
            for (int i = 0; i < lCol - 1; i++)
            {
                intLeft += _lstColumns[i].Width;
            }
            return new Rectangle(intLeft, HeaderHeight + (lRow - 1) * RowHeight, _lstColumns[lCol - 1].Width, RowHeight);
        }

        #endregion

        #region Drawing

        private void Repaint()
        {
            if (_boolRedraw)
            {
                Invalidate();
            }
        }

        private static Color FromOleColor(uint? oColor, Color clrDefault)
        {
            if (!oColor.HasValue)
            {
                return clrDefault;
            }
            uint uiColor = oColor.Value;
            return Color.FromArgb((int)(uiColor & 0xFF), (int)((uiColor >> 8) & 0xFF), (int)((uiColor >> 16) & 0xFF));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (!_boolRedraw)
            {
                return;
            }
            ImageList ilImages = ImageList as ImageList;
            using (Pen penLine = new Pen(Color.Silver))
            {
                for (int intCol = 1, intLeft = 0; HeaderHeight > 0 && intCol <= _lstColumns.Count; intLeft += _lstColumns[intCol - 1].Width, intCol++)
                {
                    Rectangle rect = new Rectangle(intLeft, 0, _lstColumns[intCol - 1].Width, HeaderHeight);
                    e.Graphics.FillRectangle(SystemBrushes.Control, rect);
                    e.Graphics.DrawRectangle(penLine, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    TextRenderer.DrawText(e.Graphics, _lstColumns[intCol - 1].Header, Font, rect, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                for (int intRow = 1; intRow <= _intRows; intRow++)
                {
                    for (int intCol = 1; intCol <= _lstColumns.Count; intCol++)
                    {
                        Rectangle rect = CellRectangle(intRow, intCol);
                        Cell cell;
                        _dicCells.TryGetValue(((long)intRow << 16) + intCol, out cell);
                        bool boolSelected = intRow == _intSelRow && intCol == _intSelCol;
                        Color clrBack = boolSelected ? SystemColors.Highlight : FromOleColor(cell != null ? cell.BackColor : null, BackColor);
                        using (Brush brBack = new SolidBrush(clrBack))
                        {
                            e.Graphics.FillRectangle(brBack, rect);
                        }
                        e.Graphics.DrawRectangle(penLine, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                        if (cell != null)
                        {
                            DrawCell(e.Graphics, rect, cell, ilImages, boolSelected);
                        }
                    }
                }
            }
        }

        private void DrawCell(Graphics g, Rectangle rect, Cell cell, ImageList ilImages, bool boolSelected)
        {
            Rectangle rectText = new Rectangle(rect.X + 2 + Math.Max(0, cell.Indent), rect.Y, rect.Width - 4 - Math.Max(0, cell.Indent), rect.Height);
            if (ilImages != null && cell.Icon >= 0 && cell.Icon < ilImages.Images.Count)
            {
                Image img = ilImages.Images[cell.Icon];
                g.DrawImage(img, rectText.X, rect.Y + (rect.Height - img.Height) / 2, img.Width, img.Height);
                rectText = new Rectangle(rectText.X + img.Width + 2, rect.Y, Math.Max(0, rectText.Width - img.Width - 2), rect.Height);
            }
            string strText = Convert.ToString(cell.Text);
            if (strText.Length == 0)
            {
                return;
            }
            TextFormatFlags tffFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if ((cell.Align & ECGTextAlignFlags.DT_CENTER) != 0)
            {
                tffFlags |= TextFormatFlags.HorizontalCenter;
            }
            else if ((cell.Align & ECGTextAlignFlags.DT_RIGHT) != 0)
            {
                tffFlags |= TextFormatFlags.Right;
            }
            tffFlags |= (cell.Align & ECGTextAlignFlags.DT_VCENTER) != 0 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
            Color clrFore = boolSelected ? SystemColors.HighlightText : FromOleColor(cell.ForeColor, ForeColor);
            TextRenderer.DrawText(g, strText, cell.Font ?? Font, rectText, clrFore, tffFlags);
        }

        #endregion

        #region Mouse and keys

        /// <summary>The column whose right border lies under x, or 0.</summary>
        private int BorderAt(int x)
        {
            int intRight = 0;
            for (int i = 0; i < _lstColumns.Count; i++)
            {
                intRight += _lstColumns[i].Width;
                if (Math.Abs(x - intRight) <= BORDER_GRIP)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _intSizingCol = e.Button == MouseButtons.Left ? BorderAt(e.X) : 0;
            if (_intSizingCol > 0)
            {
                _intSizingOldWidth = _lstColumns[_intSizingCol - 1].Width;
                return;
            }
            int intRow = e.Y < HeaderHeight ? 0 : (e.Y - HeaderHeight) / RowHeight + 1;
            int intCol = 0;
            for (int intLeft = 0; intCol < _lstColumns.Count && e.X >= intLeft + _lstColumns[intCol].Width; intCol++)
            {
                intLeft += _lstColumns[intCol].Width;
            }
            bool boolInGrid = intRow >= 1 && intRow <= _intRows && intCol < _lstColumns.Count;
            _intSelRow = boolInGrid ? intRow : 0;
            _intSelCol = boolInGrid ? intCol + 1 : 0;
            Repaint();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_intSizingCol > 0)
            {
                int intLeft = 0;
                for (int i = 0; i < _intSizingCol - 1; i++)
                {
                    intLeft += _lstColumns[i].Width;
                }
                _lstColumns[_intSizingCol - 1].Width = Math.Max(8, e.X - intLeft);
                Repaint();
            }
            else
            {
                Cursor = BorderAt(e.X) > 0 ? Cursors.VSplit : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_intSizingCol > 0)
            {
                int intCol = _intSizingCol;
                _intSizingCol = 0;
                __dalvinexGrid_ColumnWidthChangedEvent evt = new __dalvinexGrid_ColumnWidthChangedEvent(intCol, _lstColumns[intCol - 1].Width, false);
                if (ColumnWidthChanged != null)
                {
                    ColumnWidthChanged(this, evt);
                }
                if (evt.bCancel)
                {
                    _lstColumns[intCol - 1].Width = _intSizingOldWidth;
                    Repaint();
                }
                return;
            }
            short shtButton = (short)(e.Button == MouseButtons.Right ? 2 : e.Button == MouseButtons.Middle ? 4 : 1);
            short shtShift = (short)(((ModifierKeys & Keys.Shift) != 0 ? 1 : 0) | ((ModifierKeys & Keys.Control) != 0 ? 2 : 0) |
                                     ((ModifierKeys & Keys.Alt) != 0 ? 4 : 0));
            if (MouseUpEvent != null)
            {
                MouseUpEvent(this, new __dalvinexGrid_MouseUpEvent(shtButton, shtShift, e.X * TWIPS_PER_PIXEL, e.Y * TWIPS_PER_PIXEL));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            OnRequestEdit(0);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == (char)Keys.Escape)
            {
                if (CancelEdit != null)
                {
                    CancelEdit(this, EventArgs.Empty);
                }
            }
            else
            {
                OnRequestEdit((short)e.KeyChar);
            }
        }

        private void OnRequestEdit(short shtKey)
        {
            if (_intSelRow > 0 && RequestEdit != null)
            {
                RequestEdit(this, new __dalvinexGrid_RequestEditEvent(_intSelRow, _intSelCol, shtKey, false));
            }
        }

        #endregion

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
