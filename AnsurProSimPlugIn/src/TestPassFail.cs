/*
 * Shows one test measurement's pass/fail outcome in a one-row grid control and lets the user flip
 * it by clicking. The host passes a result through IProSimResults.ShowResult, which stores it,
 * writes the description and calls SelectRow to set the check images and the text colour.
 * EnableResult turns click editing on or off. When editing is on, a click on the Pass or Fail
 * column redraws both images, UpdateItem writes Pass or Fail and the matching status back into the
 * stored measurement, and ItemClicked is raised. The Pass and Fail columns carry the measurement
 * key as their tag, and OutcomeImage and UpdateItem use it to find the measurement again.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// This enables the user to see the passfail status of each standard
    /// </summary>
    public partial class TestPassFail : System.Windows.Forms.UserControl, IProSimResults
    {
        #region Constants
        /// <summary>
        /// These are the column keys used by AddColumn, get_ColumnWidth and set_ColumnTag. The grid
        /// also addresses the same columns by 1-based number: description 1, Pass 2, Fail 3, filler
        /// 4.
        /// </summary>
        private const string GRD_KEY_DESCRIPTION = "DESP";
        private const string GRD_KEY_PASS = "PASS";
        private const string GRD_KEY_FAIL = "FAIL";
        private const string GRD_KEY_EMPTY = "EMPT";
        #endregion

        #region Member Variables
        /// <summary>
        /// Holds the result last given to ShowResult. UpdateItem changes its measurement in place,
        /// and OutcomeImage treats null as Uncheck.
        /// </summary>
        private AnsurTypeLib.IResultData _irdResult = null;
        /// <summary>
        /// Set through EnableResult; while it is false, clicks on the Pass and Fail cells change
        /// nothing.
        /// </summary>
        private bool _boolUpdate = false;
        #endregion

        #region Constructor
        public TestPassFail()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // InitializeComponent has to run first, because it creates the grid that this handler
            // and InitGridDetails use.
            this.Resize += new EventHandler(TestPassFail_Resize);
            InitGridDetails();
        }
        #endregion

        /// <summary>
        /// Sets up the grid before ShowResult fills it: the check images (0 "Check", 1
        /// "Uncheck"), the description, Pass and Fail columns with an empty filler to the right
        /// edge, and the one row ShowResult writes.
        /// </summary>
        private void InitGridDetails()
        {
            try
            {
                // Redraw is turned off around the batch of column changes and back on at the end;
                // the same pattern is used wherever several cells change together.
                axvgBalGrid.Redraw = false;
                axvgBalGrid.ImageList = ilImageList;
                axvgBalGrid.AddColumn(GRD_KEY_DESCRIPTION, string.Empty, dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignLeft, -1, 300);
                axvgBalGrid.AddColumn(GRD_KEY_PASS, GlobalClasses.Translate(LanguageConstants.LIDG_TEST_PASS), dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignCentre, -1, 100);
                axvgBalGrid.AddColumn(GRD_KEY_FAIL, GlobalClasses.Translate(LanguageConstants.LIDG_TEST_FAIL), dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignCentre, -1, 100);
                // The filler takes whatever width the three fixed columns (300 + 100 + 100) leave.
                // With the designer's 672-pixel grid that is 172, and a grid narrower than 500
                // gets 0 rather than a negative width.
                axvgBalGrid.AddColumn(GRD_KEY_EMPTY, string.Empty, dorneVan.ECGHdrTextAlignFlags.ecgHdrTextALignLeft, -1, Math.Max(0, axvgBalGrid.Width - 500));
                // Only one row is created, and every other method writes to row 1.
                axvgBalGrid.Rows = 1;
                axvgBalGrid.Redraw = true;
            }
            catch (Exception exp)
            {
                // As in every handler here, the error is shown in a message box with its source
                // and stack trace and is not rethrown, so the caller never sees it.
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }

        #region GridEvents
        private void axvgBalGrid_MouseUpEvent(object sender, AxdorneVan.__dalvinexGrid_MouseUpEvent e)
        {
            try
            {
                // Only a button value of 1 is handled; any other value falls through to the
                // selection clear at the end.
                if (e.button == 1)
                {
                    if ((axvgBalGrid.SelectedCol == 2) ||
                         (axvgBalGrid.SelectedCol == 3))
                    {
                        // Editing depends on EnableResult; without it, the click only clears the
                        // selection.
                        if (_boolUpdate)
                        {
                            axvgBalGrid.Redraw = false;

                            // The two branches mirror each other: image 0 (Check) goes to the
                            // clicked column and image 1 (Uncheck) to the other, so exactly one of
                            // Pass and Fail ends up checked. The ninth argument is half the column
                            // width less 10, e.g. 40 for a 100-wide column.
                            if (axvgBalGrid.SelectedCol == 2)
                            {
                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol, null,
                                                    dorneVan.ECGTextAlignFlags.DT_CENTER,
                                                    0,
                                                    GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                                    GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                                    axvgBalGrid.Font,
                                                    (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol) / 2) - 10,
                                                    -1, 0);

                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, (axvgBalGrid.SelectedCol + 1), null,
                                                  dorneVan.ECGTextAlignFlags.DT_CENTER,
                                                  1,
                                                  GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                                  GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                                  axvgBalGrid.Font,
                                                  (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol + 1) / 2) - 10,
                                                  -1, 0);
                            }
                            else if (axvgBalGrid.SelectedCol == 3)
                            {
                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, (axvgBalGrid.SelectedCol - 1), null,
                                                    dorneVan.ECGTextAlignFlags.DT_CENTER,
                                                    1,
                                                    GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                                    GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                                    axvgBalGrid.Font,
                                                    (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol - 1) / 2) - 10,
                                                    -1, 0);

                                axvgBalGrid.CellDetails(axvgBalGrid.SelectedRow, axvgBalGrid.SelectedCol, null,
                                                  dorneVan.ECGTextAlignFlags.DT_CENTER,
                                                  0,
                                                  GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                                  GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                                  axvgBalGrid.Font,
                                                  (axvgBalGrid.get_ColumnWidth(axvgBalGrid.SelectedCol) / 2) - 10,
                                                  -1, 0);
                            }
                            else
                            {
                                axvgBalGrid.CellDetails(1, 2, null,
                                                  dorneVan.ECGTextAlignFlags.DT_CENTER,
                                                  1,
                                                  GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                                  GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                                  axvgBalGrid.Font,
                                                  (axvgBalGrid.get_ColumnWidth(2) / 2) - 10,
                                                  -1, 0);

                                axvgBalGrid.CellDetails(1, 3, null,
                                                  dorneVan.ECGTextAlignFlags.DT_CENTER,
                                                  1,
                                                  GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                                  GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                                  axvgBalGrid.Font,
                                                  (axvgBalGrid.get_ColumnWidth(3) / 2) - 10,
                                                  -1, 0);
                            }

                            // UpdateItem always uses row 1. It stores Pass or Fail in the
                            // measurement whose key is the column's tag, then sets both image
                            // cells again through SelectRow.
                            UpdateItem(1, axvgBalGrid.SelectedCol);
                            axvgBalGrid.ClearSelection();
                            axvgBalGrid.Redraw = true;

                            // Raised only after the measurement has been changed, so subscribers
                            // can read the new value from the result they supplied.
                            if (ItemClicked != null)
                                ItemClicked(this, EventArgs.Empty);
                        }
                    }
                }

                // Runs on every click, edited or not, so no cell is left selected.
                axvgBalGrid.ClearSelection();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }

        private void axvgBalGrid_ColumnWidthChanged(object sender, AxdorneVan.__dalvinexGrid_ColumnWidthChangedEvent e)
        {
            try
            {
                // Only the Pass (2) and Fail (3) columns are redrawn, because their image offset
                // depends on the width. For example, a Pass column dragged to 120 pixels gives
                // (120 / 2) - 10 = 50, and the image comes back from the stored measurement.
                if (e.lCol == 2)
                    axvgBalGrid.CellDetails(1, e.lCol, null,
                                        dorneVan.ECGTextAlignFlags.DT_CENTER,
                                        OutcomeImage(e.lCol),
                                        GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                        GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                        axvgBalGrid.Font,
                                        (e.lWidth / 2) - 10,
                                        -1, 0);

                if (e.lCol == 3)
                    axvgBalGrid.CellDetails(1, e.lCol, null,
                                        dorneVan.ECGTextAlignFlags.DT_CENTER,
                                        OutcomeImage(e.lCol),
                                        GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                        GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                        axvgBalGrid.Font,
                                        (e.lWidth / 2) - 10,
                                        -1, 0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }
        #endregion

        #region GridMethods
        /// <summary>
        /// Image index for the pass or fail cell of row 1, taken from the stored measurement.
        /// </summary>
        private int OutcomeImage(int intCol)
        {
            // With no stored result, or no measurement for the column's tag, the cell shows
            // Uncheck (1).
            if (_irdResult == null)
                return 1;

            // The column tag holds the key that ShowResult stored, so the lookup goes by key
            // rather than by index.
            AnsurTypeLib.IMeasurement im = _irdResult.get_Measurement(axvgBalGrid.get_ColumnTag(intCol));
            if (im == null)
                return 1;

            // A value that is not a string becomes null here and gives Uncheck. Only the exact
            // string Pass in column 2, or Fail in column 3, gives Check (0).
            string strValue = im.value as string;
            return ((intCol == 2 && strValue == "Pass") || (intCol == 3 && strValue == "Fail")) ? 0 : 1;
        }

        /// <summary>
        /// Sets a row's Pass and Fail images from a value string and colours the description text.
        /// Pass gives black text and checks column 2, and Fail gives red text and checks column 3.
        /// Null or any other string leaves the colour as it is and unchecks both.
        /// </summary>
        private void SelectRow(int intRow, string strValue)
        {
            try
            {
                int intPass = 1;
                int intFail = 1;

                if (strValue != null)
                {
                    // CompareTo is case-sensitive, so pass or PASS falls into the unchecked case.
                    if (strValue.CompareTo("Pass") == 0)
                    {
                        strValue = true.ToString();
                        // The colour goes to cell (1,1), which is the description in the grid's
                        // single row.
                        axvgBalGrid.set_CellForeColor(1, 1, GlobalClasses.SytemRGB(System.Drawing.Color.Black.B, System.Drawing.Color.Black.G, System.Drawing.Color.Black.R));
                        intPass = 0;
                    }
                    else if (strValue.CompareTo("Fail") == 0)
                    {
                        strValue = false.ToString();
                        axvgBalGrid.set_CellForeColor(1, 1, GlobalClasses.SytemRGB(System.Drawing.Color.Red.B, System.Drawing.Color.Red.G, System.Drawing.Color.Red.R));
                        intFail = 0;
                    }
                }

                // Widths are looked up here by column key rather than by number; both refer to the
                // same columns.
                axvgBalGrid.CellDetails(intRow, 2, null,
                                    dorneVan.ECGTextAlignFlags.DT_CENTER,
                                    intPass,
                                    GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                    GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                    axvgBalGrid.Font,
                                    (axvgBalGrid.get_ColumnWidth(GRD_KEY_PASS) / 2) - 10,
                                    -1, 0);

                axvgBalGrid.CellDetails(intRow, 3, null,
                                    dorneVan.ECGTextAlignFlags.DT_CENTER,
                                    intFail,
                                    GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                    GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                    axvgBalGrid.Font,
                                    (axvgBalGrid.get_ColumnWidth(GRD_KEY_FAIL) / 2) - 10,
                                    -1, 0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// Writes a click into the stored result. Column 2 sets the measurement to Pass status with
        /// value "Pass", and column 3 sets it to Fail with "Fail". Row 0, or any other column, does
        /// nothing. A result must already have been stored by ShowResult.
        /// </summary>
        private void UpdateItem(int intRow, int intCol)
        {
            try
            {
                bool boolUpdate = false;

                if (intRow > 0)
                {
                    if (intCol == 2 ||
                        intCol == 3)
                    {
                        if (intCol == 2)
                            boolUpdate = true;
                        else
                            boolUpdate = false;

                        string strKey = axvgBalGrid.get_ColumnTag(intCol);
                        // The measurement is cast to the concrete MeasurementData so its Status
                        // and Value can be set. Any other IMeasurement type makes the cast throw,
                        // and the error goes to the message box below.
                        MeasurementData md = (MeasurementData)_irdResult.get_Measurement(strKey);

                        if (md != null)
                        {
                            if (boolUpdate)
                            {
                                md.Status = AnsurTypeLib.EResultStatus.Pass;
                                md.Value = "Pass";
                            }
                            else
                            {
                                md.Status = AnsurTypeLib.EResultStatus.Fail;
                                md.Value = "Fail";
                            }

                            // Redraws both images from the value just stored, keeping the grid and
                            // the measurement in step.
                            SelectRow(intRow, md.Value.ToString());
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised when the user updates the result manually.
        /// </summary>
        public event EventHandler ItemClicked;

        /// <summary>
        /// Keeps the grid filling the whole control at every size.
        /// </summary>
        private void TestPassFail_Resize(object sender, EventArgs e)
        {
            try
            {
                axvgBalGrid.SetBounds(0, 0, this.Width, this.Height);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message +
                          System.Environment.NewLine +
                          exp.Source + System.Environment.NewLine +
                          exp.StackTrace);
            }
        }
        #endregion

        #region IProSimResults
        /// <summary>
        /// Limits are accepted but not used; the outcome comes only from the measurement value.
        /// </summary>
        AnsurTypeLib.ILimitData IProSimResults.Limits
        {
            set
            {
                //nothing
            }
        }

        /// <summary>
        /// Clears the grid's contents but leaves _irdResult as it was.
        /// </summary>
        void IProSimResults.Clear()
        {
            try
            {
                axvgBalGrid.Clear();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// Selecting a standard has no effect on this view.
        /// </summary>
        void IProSimResults.SelectStandard(string strAName, string strCName, bool boolCalc)
        {
            // Nothing
        }

        void IProSimResults.ShowResult(AnsurTypeLib.IResultData ird)
        {
            try
            {
                // The result is stored even when null. A null result leaves the grid unchanged and
                // makes OutcomeImage return Uncheck.
                _irdResult = ird;

                if (_irdResult != null)
                {
                    axvgBalGrid.Redraw = false;
                    axvgBalGrid.Clear();

                    // Measurements are numbered from 1. Each one is written to row 1 and both
                    // column tags are reset to its key, so after the loop the grid and later
                    // clicks refer to the last non-null measurement.
                    for (int intCount = 1; intCount <= _irdResult.MeasurementCount; intCount++)
                    {
                        AnsurTypeLib.IMeasurement im = _irdResult.get_Measurement(intCount);

                        if (im != null)
                        {
                            axvgBalGrid.set_ColumnTag(GRD_KEY_PASS, im.Key);
                            axvgBalGrid.set_ColumnTag(GRD_KEY_FAIL, im.Key);

                            axvgBalGrid.CellDetails(1, 1, im.Description,
                                dorneVan.ECGTextAlignFlags.DT_LEFT,
                                -1,
                                GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                axvgBalGrid.Font,
                                0,
                                -1, 0);

                            // Both images start as Uncheck and are then redrawn centred by
                            // SelectRow from the measurement's value.
                            axvgBalGrid.CellDetails(1, 2, null,
                                dorneVan.ECGTextAlignFlags.DT_LEFT,
                                1,
                                GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                axvgBalGrid.Font,
                                (axvgBalGrid.get_ColumnWidth(2) / 2) - 10,
                                -1, 0);

                            axvgBalGrid.CellDetails(1, 3, null,
                                dorneVan.ECGTextAlignFlags.DT_LEFT,
                                1,
                                GlobalClasses.SytemRGB(System.Drawing.Color.White.B, System.Drawing.Color.White.G, System.Drawing.Color.White.R),
                                GlobalClasses.SytemRGB(axvgBalGrid.ForeColor.B, axvgBalGrid.ForeColor.G, axvgBalGrid.ForeColor.R),
                                axvgBalGrid.Font,
                                (axvgBalGrid.get_ColumnWidth(3) / 2) - 10,
                                -1, 0);

                            // The value is cast straight to string, so a non-string value throws
                            // and the error goes to the message box.
                            SelectRow(1, (string)im.value);
                        }
                    }

                    axvgBalGrid.Redraw = true;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.Source + System.Environment.NewLine + exp.StackTrace);
            }
        }

        
        #endregion

        #region IProSimResults2
        /// <summary>
        /// Turns click editing of the Pass and Fail cells on or off; nothing is redrawn.
        /// </summary>
        bool IProSimResults.EnableResult
        {
            get
            {
                return _boolUpdate;
            }
            set
            {
                _boolUpdate = value;
            }
        }

        #endregion

        #region IProSimResults
        /// <summary>
        /// Standards are accepted but not used.
        /// </summary>
        AnsurTypeLib.IStandardColl IProSimResults.TestStupStandards
        {
            set
            {
                //nothing
            }
        }
        #endregion 
    }
}
