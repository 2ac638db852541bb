using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    public partial class StepContainer : Form
    {
        /// <summary>
        /// Fields
        /// </summary>
        private int _intRow = 0;
        private int _intCol = 0;
        private string _strData = string.Empty;

        private const string GRD_KEY_DESCRIPTION = "DESP";
        private const string GRD_KEY_PASS = "PASS";
        private const string GRD_KEY_FAIL = "FAIL";
        private const string GRD_KEY_EMPTY = "EMPT";
        /// <summary>
        /// Rows of the grid: AddStepData fills the ten rows shown (20 pixels each) from row 1, and
        /// OK and Skip read rows 1 to Rows - 1.
        /// </summary>
        private const int GRD_ROWS = 11;

        /// <summary>
        /// Default constructor
        /// </summary>
        public StepContainer()
        {
            InitializeComponent();
            this.InitGridDetails();
            GBFunctions.TranslateCtrls(this.Controls);
        }

        /// <summary>
        /// Sets up the grid before AddStepData fills it: the check images (0 "Check", 1 "Uncheck"),
        /// the description, Pass and Fail columns with an empty filler to the right edge, and the
        /// rows the grid shows. The edit box stays hidden until a measurement cell is clicked.
        /// </summary>
        private void InitGridDetails()
        {
            try
            {
                axvgBalGrid.Redraw = false;
                axvgBalGrid.ImageList = ilImageList;
                axvgBalGrid.AddColumn(GRD_KEY_DESCRIPTION, string.Empty, dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignLeft, -1, 293);
                axvgBalGrid.AddColumn(GRD_KEY_PASS, string.Empty, dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignCentre, -1, 120);
                axvgBalGrid.AddColumn(GRD_KEY_FAIL, string.Empty, dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignCentre, -1, 120);
                axvgBalGrid.AddColumn(GRD_KEY_EMPTY, string.Empty, dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignLeft, -1, axvgBalGrid.Width - 533);
                axvgBalGrid.Rows = GRD_ROWS;
                txtEdit.Visible = false;
                axvgBalGrid.Redraw = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Not Implemented
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axvgBalGrid_RequestEdit(object sender, AxdorneVan.__dalvinexGrid_RequestEditEvent e)
        {

        }

        /// <summary>
        /// Mouse Up event of the Grid
        /// When selected row and col contain only one data 
        /// and the data type is undefined , then perform 
        /// any one of the following three operations
        /// Pass Data
        /// Fail Data 
        /// Measurement Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axvgBalGrid_MouseUpEvent(object sender, AxdorneVan.__dalvinexGrid_MouseUpEvent e)
        {
            try
            {
                // The selection is kept before ClearSelection below resets it. TextChanged later
                // writes the typed text into this cell.
                _intRow = axvgBalGrid.SelectedRow;
                _intCol = axvgBalGrid.SelectedCol;
                if (e.button == 1)
                {
                    if ((axvgBalGrid.SelectedCol == 2) || (axvgBalGrid.SelectedCol == 3))
                    {
                        // Item data 3 marks a Pass/Fail pair. Clicking either cell gives it image
                        // 0 ("Check") and gives its partner image 1 ("Uncheck"), so only one of
                        // the pair can be checked.
                        if (Convert.ToInt32(axvgBalGrid.get_CellItemData(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol)) == 3)
                        {
                            axvgBalGrid.Redraw = false;
                            if (axvgBalGrid.SelectedCol == 2)
                            {
                                //Call cell details
                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol, "Pass",
                                                        dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                        0,
                                                        GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                        GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                        this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                        this.axvgBalGrid.Font,
                                                        (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol) / 2) - 10, -1, 3);

                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol + 1, "Fail",
                                                        dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                        1,
                                                        GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                        GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                        this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                        this.axvgBalGrid.Font,
                                                        (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol + 1) / 2) - 10, -1, 3);
                            }
                            else if (axvgBalGrid.SelectedCol == 3)
                            {
                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol - 1, "Pass",
                                                            dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                            1,
                                                            GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                            GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                            this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                            this.axvgBalGrid.Font,
                                                            (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol - 1) / 2) - 10, -1, 3);
                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol, "Fail",
                                                        dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                        0,
                                                        GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                        GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                        this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                        this.axvgBalGrid.Font,
                                                        (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol) / 2) - 10, -1, 3);
                            }
                            else
                            {
                                axvgBalGrid.CellDetails(1, 2, "Pass",
                                                            dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                            1,
                                                            GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                            GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                            this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                            this.axvgBalGrid.Font,
                                                            (axvgBalGrid.get_ColumnWidth(2) / 2) - 10, -1, 0);
                                axvgBalGrid.CellDetails(1, 3, "Fail",
                                                        dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                        1,
                                                        GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                        GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                        this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                        this.axvgBalGrid.Font,
                                                        (axvgBalGrid.get_ColumnWidth(3) / 2) - 10, -1, 0);
                            }
                            axvgBalGrid.ClearSelection();
                            axvgBalGrid.Redraw = true;
                        }
                    } 
                }
                //Mouse up Event for Measurement
                //Check for measurement data
                if (e.button == 1 && axvgBalGrid.SelectedCol == 2 &&
                    Convert.ToInt32(axvgBalGrid.get_CellItemData(
                        axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol)) == 10)
                {
                    int iVirtX1, iVirtY1, iVirtX2, iVirtY2;
                    iVirtX1 = 0; iVirtY1 = 0;
                    iVirtX2 = 0; iVirtY2 = 0;
                    //Get the exact cell boumndary
                    axvgBalGrid.CellBoundary(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol
                        , ref iVirtX1, ref iVirtY1, ref iVirtX2, ref iVirtY2);
                    //Position the text box
                    this.txtEdit.SetBounds(iVirtX1 / 15 + axvgBalGrid.Left, iVirtY1 / 15 +
                        axvgBalGrid.Top, iVirtX2 / 15, iVirtY2 / 15);
                    //Set the text of the text box
                    txtEdit.Text = Convert.ToString(axvgBalGrid.get_CellText(_intRow, _intCol));
                    // Make the text box visible
                    //Bring text box to front so that cursor symbol will appear
                    txtEdit.Visible = true;
                    // Without BringToFront the box stays behind the grid and the caret is not
                    // visible.
                    txtEdit.BringToFront();
                    txtEdit.Focus();
                }
                else
                {
                    // A click anywhere other than a measurement cell hides the box. The cell
                    // already holds the typed text, because TextChanged copies it on each change.
                    txtEdit.Visible = false;
                }
                axvgBalGrid.ClearSelection();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This function will called when column width is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axvgBalGrid_ColumnWidthChanged(object sender, AxdorneVan.__dalvinexGrid_ColumnWidthChangedEvent e)
        {
            try
            {
                // Resize cell if column is changed
                if (e.lCol == 2)
                {
                    // Only row 1 is laid out again. The indent comes from the new width, e.g. 120
                    // / 2 - 10 = 50.
                    axvgBalGrid.CellDetails(1, e.lCol, "Pass", dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                            1,
                                            GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                            GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                            this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                            this.axvgBalGrid.Font, (e.lWidth / 2) - 10, -1, 0);
                }
                if (e.lCol == 3)
                {
                    axvgBalGrid.CellDetails(1, e.lCol, "Fail", dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                           1,
                                           GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                           GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                           this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                           this.axvgBalGrid.Font, (e.lWidth / 2) - 10, -1, 0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Add step data to the grid
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="intNumber"></param>
        /// <param name="strStepDescription"></param>
        /// <param name="strAutoSeqDescription"></param>
        internal void AddStepData(string strValue, int intNumber, string strStepDescription, string strAutoSeqDescription)
        {
            try
            {
                // The input must hold a '%'. Text before it is the row data split on '|', and text
                // after it goes into strDesc. Without a '%', strVal[1] throws before any label or
                // grid cell is set, and the empty catch hides the failure.
                string[] strVal = strValue.Split('%');

                string[] strData = strVal[0].Split('|');
                string[] strDesc = strVal[1].Split('|');
                //Form title
                this.Text = strAutoSeqDescription;
                // '@' is the placeholder for the step number. After the first call it is gone, so
                // later calls keep the first number.
                lblStep.Text = lblStep.Text.Replace("@", intNumber.ToString());
                lblDesc.Text = strStepDescription;
                // lblStep sizes itself to its text, so the description is placed 5 pixels after
                // wherever the step label ends.
                lblDesc.Left = lblStep.Left + lblStep.Width + 5;

                //Create new bold font
                Font fntBold = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                //Add command data
                //Fill text and units columns
                int intFillRow = 1;
                // Every '|' segment fills one row, and a segment holding '\' fills two. For
                // example, "Head\Volt@|Length" gives bold "Head" in row 1, "Volt" with Pass/Fail
                // in row 2, and the measurement "Length" in row 3.
                for (int i = 0; i < strData.Length; i++)
                {
                    //Check for \
                    if (strData[i].Contains("\\"))
                    {
                        //Add text
                        axvgBalGrid.CellDetails(intFillRow, 1, strData[i].Split('\\')[0],
                                                 dorneVan.ECGTextAlignFlags.CGTA_Left,
                                                 -1,
                                                GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R), fntBold, 0, -1, 0);
                        intFillRow++;

                        // Only the text between the first and second '\' is used. The '@' is
                        // stripped here so the marker is not shown in the row text.
                        axvgBalGrid.CellDetails(intFillRow, 1, strData[i].Split('\\')[1].Replace("@", string.Empty),
                            dorneVan.ECGTextAlignFlags.CGTA_Left,
                                               -1,
                                               GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                               GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                               this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                               this.axvgBalGrid.Font, 10, -1, 1);
                        // Column 2 is first marked as a measurement cell (item data 10). When the
                        // segment holds '@', the Pass/Fail cells below are written over the same
                        // cell with a trailing 3, the value the mouse handler tests for pass/fail
                        // pairs.
                        axvgBalGrid.set_CellItemData(intFillRow, 2, 10);
                        //Add state data
                        if (strValue.Split('|')[i].Contains("@"))
                        {
                            //Add state container using user defined type
                            //Add sunkan state images
                            axvgBalGrid.CellDetails(intFillRow, 2, "Pass",
                               dorneVan.ECGTextAlignFlags.CGTA_Left,
                               1,
                               GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                               GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                               this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                               this.axvgBalGrid.Font, (axvgBalGrid.get_ColumnWidth(2) / 2) - 10, -1, 3);

                            axvgBalGrid.CellDetails(intFillRow, 3, "Fail",
                                                   dorneVan.ECGTextAlignFlags.CGTA_Centre,
                                                   1,
                                                   GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                   GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                   this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R),
                                                   this.axvgBalGrid.Font, (axvgBalGrid.get_ColumnWidth(3) / 2) - 10, -1, 3);
                        }
                        else
                        {
                            // No '@' means column 2 stays a measurement cell, so its typed value
                            // is centred.
                            axvgBalGrid.set_CellTextAlign(intFillRow, 2,
                                                          dorneVan.ECGTextAlignFlags.CGTA_Centre);
                        }
                    }
                    else
                    {
                        //Add text
                        if (strData[i] != string.Empty)
                        {
                            axvgBalGrid.CellDetails(intFillRow, 1, strData[i],
                                                 dorneVan.ECGTextAlignFlags.CGTA_Left,
                                                 -1,
                                                GBFunctions.SytemRGB(Color.White.B, Color.White.G, Color.White.R),
                                                GBFunctions.SytemRGB(this.axvgBalGrid.ForeColor.B,
                                                this.axvgBalGrid.ForeColor.G, this.axvgBalGrid.ForeColor.R), this.axvgBalGrid.Font,
                                                 10, -1,
                                                 1);

                            //Set item data to text box
                            axvgBalGrid.set_CellItemData(intFillRow, 2, 10);
                        }
                        else
                        {
                            // An empty segment still uses up a row. That row gets no item data, so
                            // OK and Skip add nothing for it.
                            axvgBalGrid.set_CellTextAlign(intFillRow, 2,
                                                          dorneVan.ECGTextAlignFlags.CGTA_Centre);
                        }
                    }
                    intFillRow++;
                    //Fill New for next command data
                }

                // Only row 2 is checked here. When the first segment holds a '\' heading, row 2
                // holds the first value. In that case the edit box is opened there at once.
                if (Convert.ToInt32(axvgBalGrid.get_CellItemData(2, 2)) == 10)
                {
                    int iVirtX1, iVirtY1, iVirtX2, iVirtY2;
                    iVirtX1 = 0; iVirtY1 = 0;
                    iVirtX2 = 0; iVirtY2 = 0;
                    //Get the exact cell boundary
                    axvgBalGrid.CellBoundary(2, 2, ref iVirtX1, ref iVirtY1, ref iVirtX2, ref iVirtY2);
                    //Position the text box
                    this.txtEdit.SetBounds(iVirtX1 / 15 + axvgBalGrid.Left, iVirtY1 / 15 +
                        axvgBalGrid.Top, iVirtX2 / 15, iVirtY2 / 15);
                    //Set the text of the text box
                    txtEdit.Text = Convert.ToString(axvgBalGrid.get_CellText(2, 2));
                    // Make the text box visible
                    //Bring text box to front so that cursor symbol will appear
                    txtEdit.Visible = true;
                    txtEdit.BringToFront();
                    txtEdit.Focus();
                    // TextChanged writes to _intRow/_intCol, so these must point at the cell the
                    // box now covers.
                    _intRow = 2; _intCol = 2;
                }
            }
            catch { }


        }

        /// <summary>
        /// Cancel edit event of the grid, hides the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axvgBalGrid_CancelEditEvent(object sender, EventArgs e)
        {
            txtEdit.Visible = false;
        }

        /// <summary>
        /// Ok button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            _strData = string.Empty;
            //Get the values in the grid and return it to the
            //calling function
            for (int i = 1; i < axvgBalGrid.Rows; i++)
            {
                // Output holds one entry per measurement or Pass/Fail row, in row order, each
                // followed by '|', e.g. "12.5|Pass|". It is empty when the grid has no such rows.
                if (Convert.ToInt32(axvgBalGrid.get_CellItemData(i, 2)) == 10)
                {
                    _strData += axvgBalGrid.get_CellText(i, 2) + "|";
                }
                if (Convert.ToInt32(axvgBalGrid.get_CellItemData(i, 2)) == 3)
                {
                    // Only the column 2 icon decides the entry. Column 3 is never read: icon 0
                    // ("Check") on the Pass cell gives "Pass", any other icon gives "Fail".
                    if (Convert.ToInt32(axvgBalGrid.get_CellIcon(i, 2)) == 0)
                    {
                        _strData += "Pass|";
                    }
                    else
                    {
                        _strData += "Fail|";
                    }
                }
            }
            // The form is hidden, not disposed, so MeasurementData can still be read afterwards.
            this.Hide();
        }

        /// <summary>
        /// Measurement data
        /// </summary>
        internal string MeasurementData
        {
            get
            {
                return _strData;
            }
        }

        /// <summary>
        /// Check the key entered , it allows only 0-9.(.)dot, (-)minus and all,
        /// except south east symbols for the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="kpeaEvent"></param>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs kpeaEvent)
        {
            //Allow only 0-9, - and .
            if ((kpeaEvent.KeyChar > 47 && kpeaEvent.KeyChar < 58) || kpeaEvent.KeyChar == 8 || kpeaEvent.KeyChar == '-' ||
                kpeaEvent.KeyChar == '.' || kpeaEvent.KeyChar == ',')
            {
                //Assume that allow event is true
                kpeaEvent.Handled = false;
                // Check for to enable only .or , it is indian supports both 
                if (0.1f.ToString().Contains(","))
                {
                    // 0.1 formatted in the current culture shows whether the decimal separator is
                    // ','. If it is, '.' is refused; otherwise ',' is refused. Only one separator
                    // is accepted per culture.
                    if (kpeaEvent.KeyChar == '.')
                    {
                        kpeaEvent.Handled = true;
                    }
                }
                else
                {
                    if (kpeaEvent.KeyChar == ',')
                    {
                        kpeaEvent.Handled = true;
                    }
                }
                //Typed char is only . or -
                if (txtEdit.Text != string.Empty)
                {
                    // A minus sign is accepted only while the box is empty. This check looks at
                    // the whole text, not at the caret position.
                    if (kpeaEvent.KeyChar == '-')
                    {
                        kpeaEvent.Handled = true;
                    }
                    //Check for .or , repeat in tyed char
                    if ((txtEdit.Text.Contains(".") || txtEdit.Text.Contains(",")) && (kpeaEvent.KeyChar == '.' ||
                        kpeaEvent.KeyChar == ','))
                    {
                        // Only one decimal separator is allowed. Backspace (8) still passes
                        // because it matches neither test.
                        kpeaEvent.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                // Any other key is discarded: codes 48 to 57 are '0' to '9', and 8 is backspace.
                kpeaEvent.Handled = true;
            }
        }

        /// <summary>
        /// Skip button onclick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            // Builds the same string as OK and closes the dialog the same way, so the result alone
            // does not show which button was pressed.
            _strData = string.Empty;
            for (int i = 1; i < axvgBalGrid.Rows; i++)
            {
                if (Convert.ToInt32(axvgBalGrid.get_CellItemData(i, 2)) == 10)
                {
                    _strData += axvgBalGrid.get_CellText(i, 2) + "|";
                }
                if (Convert.ToInt32(axvgBalGrid.get_CellItemData(i, 2)) == 3)
                {
                    if (Convert.ToInt32(axvgBalGrid.get_CellIcon(i, 2)) == 0)
                    {
                        _strData += "Pass|";
                    }
                    else
                    {
                        _strData += "Fail|";
                    }
                }
            }
            this.Hide();
        }

        /// <summary>
        /// Abort button on click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbort_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///  Text has been changed so that set the data
        ///  to grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEdit_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke goes straight into the grid cell, so the cell always holds what the
            // box shows, even after the box is hidden.
            axvgBalGrid.set_CellText(this._intRow, this._intCol, txtEdit.Text);
        }

        private void StepContainer_Load(object sender, EventArgs e)
        {

        }
    }
}
