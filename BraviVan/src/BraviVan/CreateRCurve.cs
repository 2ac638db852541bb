/*
 * Builds a ratio table for SpO2 values 0 to 100 by driving the connected simulator one target
 * saturation at a time, then saves it as XML and uploads it. Step 0 turns the name, range and
 * resolution fields into rTempRCurve, opens a USB or Wi-Fi link and seeds the grid. In step 1,
 * button1_Click and button2_Click move iSelSpO2 through the range, while
 * numUpDownRatio_ValueChanged sends every adjusted ratio straight to the device. Confirmed points
 * are written into rTempRCurve.Ratio, and the entries between them are filled by linear
 * interpolation. All handlers share the Init guard, iSelRatio and the _isWireless transport
 * choice, and tuning commands rely on the REMOTE sent before step 1.
 */
namespace BraviVan
{
    using AnsurProSimVti;
    using Ansur_Wifi_Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Two-step wizard. Step 0 collects the name, the resolution and the SpO2 range and connects to
    /// the simulator. Step 1 walks through target saturations while the user tunes the ratio, then
    /// saves and uploads the curve. Cancel hides the form instead of closing it, so field state
    /// carries over to the next time it is shown.
    /// </summary>
    internal class CreateRCurve : Form
    {
        /// <summary>
        /// Wizard page: 0 is setup and 1 is tuning.
        /// </summary>
        private int iStep = 0;
        /// <summary>
        /// Starting ratio, a multiple of 25 so it survives the spinner's snapping.
        /// </summary>
        private int iSelRatio = 0x1388;
        /// <summary>
        /// Set only after SaveRCurve finishes writing a file, and cleared each time UpdateScreen
        /// lays out step 0. btnNext_Click reads it in step 1 to decide whether to ask about saving
        /// before it uploads.
        /// </summary>
        private bool IsRCurveSaved = false;
        /// <summary>
        /// Link state, starting from the value passed in. Each connect attempt in btnNext_Click
        /// step 0 rewrites it. CreateRCurve_FormClosing sends LOCAL only while this flag and
        /// _ISProSim8 are both true.
        /// </summary>
        private bool _fProSimConnected;
        /// <summary>
        /// Set to true whenever a connect in btnNext_Click succeeds, over USB or Wi-Fi. Cleared
        /// when an IDENT probe of an existing link gets an empty reply.
        /// </summary>
        private bool _ISProSim8;
        /// <summary>
        /// USB transport. Short commands go through SendReceiveCommand with a trailing CR LF.
        /// UploadRCurve uses SendData and ReadDataInString instead, so that it can poll for the
        /// device's replies.
        /// </summary>
        private FTDIDevice ftdiDevice;
        /// <summary>
        /// Curves parsed from the library folder, in the same order as the combo items that follow
        /// "No". The list stays null until a file loads, so every lookup by SelectedIndex - 1
        /// depends on a non-zero selection existing only after a load.
        /// </summary>
        private System.Collections.Generic.List<RCurve> ExistingRCurves = null;
        /// <summary>
        /// The curve being edited. It holds the new-curve settings while "No" is selected.
        /// btnNext_Click replaces it with the chosen list entry when an existing file is used.
        /// </summary>
        private BraviVan.RCurve rTempRCurve;
        /// <summary>
        /// Display name of the loaded .prv file, or empty for a new curve. It decides which combo
        /// item UpdateScreen reselects and which default file name SaveRCurve offers.
        /// </summary>
        private string sFileName = string.Empty;
        /// <summary>
        /// The one overlay window handled by DisplayHelpWindow. It is null while no overlay is
        /// shown.
        /// </summary>
        private BraviVan.FMessage fmsg = null;
        /// <summary>
        /// Target saturation last sent to the device. It starts at MiniSpO2 and moves by the
        /// resolution step in button1_Click and button2_Click. Its grid row is iSelSpO2 minus
        /// MiniSpO2.
        /// </summary>
        private int iSelSpO2 = 0;
        /// <summary>
        /// Re-entrancy guard shared by the three spinner handlers, so a value set from inside a
        /// handler is ignored.
        /// </summary>
        private bool Init = false;
        private int intLabelWidth = 0;
        private int _intRow = 0;
        /// <summary>
        /// True when the session started from scratch instead of from a loaded file.
        /// </summary>
        private bool bNewRCurve = false;
        /// <summary>
        /// Percent of the progress bar per confirmed point, kept unrounded.
        /// </summary>
        private float fStepSize = 0f;
        /// <summary>
        /// Chooses the transport for every command: true sends through _wirelessUtility and false
        /// through ftdiDevice. A step-0 connect can switch it to true, and a disconnect or a failed
        /// IDENT probe sets it back to false.
        /// </summary>
        private bool _isWireless = false;
        private ConfigurationUtilityModel _wirelessUtility;
        private IContainer components;
        private PictureBox pictureBox1;
        private Label lblHelpText;
        private Button btnSave;
        private Button btnNext;
        private Button btnCancel;
        private Label lblProgStatus;
        private Label label10;
        private GroupBox groupBox1;
        private TextBox txtNewRCurveName;
        private ComboBox comDesiredRes;
        private NumericUpDown numUpDownMaxSpO2;
        private NumericUpDown numUpDownMinSpO2;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private ComboBox comRCurveNames;
        private Label label1;
        private GroupBox groupBox2;
        private Button button1;
        private ProgressBar proSpO2;
        private Label lblPerSpO2;
        private NumericUpDown numUpDownRatio;
        private Label label7;
        private Label label6;
        private GroupBox groupBox3;
        private DataGridView dataGridSpO2Ratio;
        private TextBox txtRCurveName;
        private Label label9;
        private Label label8;
        private DataGridViewTextBoxColumn SpO2;
        private DataGridViewTextBoxColumn Ratio;
        private Button button2;
        private Button btnBack;
        private ToolTip toolTip1;

        /// <summary>
        /// The connection flags are bool values copied into fields. Later changes made here never
        /// reach the caller's variables.
        /// </summary>
        public CreateRCurve(ref FTDIDevice ftdi, ref bool fProSimConnected, ref bool fProSim8, ref ConfigurationUtilityModel wirelessUtility, ref bool isWireless)
        {
            try
            {
                this.InitializeComponent();
                this.iStep = 0;
                this.iSelRatio = 0x1388;
                this.IsRCurveSaved = false;
                this.ftdiDevice = ftdi;
                this._fProSimConnected = fProSimConnected;
                this._ISProSim8 = fProSim8;
                this._wirelessUtility = wirelessUtility;
                this._isWireless = isWireless;
                // Passes 101 (0x65), the same count as the Ratio indices 0 to 100 used elsewhere.
                this.rTempRCurve = new RCurve(0x65);
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Cannot be called from outside the class. It skips InitializeComponent, so an instance
        /// made this way has no controls.
        /// </summary>
        private CreateRCurve()
        {
        }

        /// <summary>
        /// Works the path out from the executable location on every call. LoadRCurveInComboBox and
        /// SaveRCurve both append @"\RCurve" to the result, so both use the same folder.
        /// </summary>
        private string GetProSimMiniLibraryPath()
        {
            try
            {
                string exeFolder = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                // The library sits three folders above the executable's folder. An exe folder of
                // C:\A\B\C\D gives C:\A\ProSim Test Library.
                string rootFolder = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(exeFolder)));
                // The result has no trailing separator, which is why callers start their suffix
                // with a backslash.
                return rootFolder + @"\ProSim Test Library";
            }
            catch (Exception exception)
            {
                // On failure the library path is empty, so callers build a path that starts with
                // "\RCurve".
                return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the file list and ExistingRCurves together so that list index + 1 always equals
        /// the combo index.
        /// </summary>
        private void LoadRCurveInComboBox(ComboBox comRCurve)
        {
            try
            {
                comRCurve.Items.Clear();
                // Item 0 is "No" again after the clear, so file entries start at index 1, matching
                // ExistingRCurves shifted by one.
                this.comRCurveNames.Items.Add("No");
                // The list object is reused across reloads and emptied here. If it is still null,
                // it is created below when the first file loads.
                if (this.ExistingRCurves != null)
                {
                    this.ExistingRCurves.Clear();
                }
                // Only .prv files directly in the RCurve folder are scanned.
                string[] files = System.IO.Directory.GetFiles(this.GetProSimMiniLibraryPath() + @"\RCurve", "*.prv", System.IO.SearchOption.TopDirectoryOnly);
                if (files.Length > 0)
                {
                    foreach (string file in files)
                    {
                        // Used only if deserialization throws. In that case loaded is false and
                        // this object is discarded.
                        BraviVan.RCurve curve = new BraviVan.RCurve();
                        bool loaded = true;
                        // The finally block closes the reader whether or not the XML parses, so a
                        // file that fails to parse is not left open.
                        System.IO.StreamReader reader = new System.IO.StreamReader(file);
                        try
                        {
                            try
                            {
                                // A fresh serializer is built for each file. Malformed XML raises
                                // an exception, and the inner catch turns it into loaded = false.
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(BraviVan.RCurve));
                                curve = (BraviVan.RCurve)serializer.Deserialize(reader);
                                loaded = true;
                            }
                            catch
                            {
                                loaded = false;
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                        // Files that fail to deserialize, or hold an empty name, are left out of
                        // both lists, which keeps the indices aligned.
                        if (loaded && (curve.RCurveName.Length > 0))
                        {
                            System.IO.FileInfo info = new System.IO.FileInfo(file);
                            // The combo shows the file name with its extension, not the curve name
                            // stored inside. UpdateScreen later matches sFileName against this
                            // text.
                            comRCurve.Items.Add(info.Name);
                            if (this.ExistingRCurves == null)
                            {
                                this.ExistingRCurves = new System.Collections.Generic.List<RCurve>();
                            }
                            this.ExistingRCurves.Add(curve);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Called from CreateRCurve_Load, btnBack_Click and btnNext_Click after iStep changes.
        /// Setting the combo and spinner values below raises their change handlers, and while "No"
        /// is selected those handlers write back into rTempRCurve.
        /// </summary>
        private void UpdateScreen()
        {
            try
            {
                // Step 0 is setup and step 1 is point-by-point tuning. Nothing else is laid out.
                switch (this.iStep)
                {
                    case 0:
                        base.Text = GTranslate2.Translate("22114::SpO2 R-Curve");
                        this.pictureBox1.Visible = true;
                        this.lblHelpText.Visible = true;
                        this.lblHelpText.Top = 0;
                        // Placed flush against pictureBox1's right edge with the same height, so
                        // the help text fills the strip beside the picture.
                        this.lblHelpText.Left = this.pictureBox1.Left + this.pictureBox1.Width;
                        this.lblHelpText.Height = this.pictureBox1.Height;
                        this.lblHelpText.Width = this.intLabelWidth;
                        // Built from translated fragments. Some fragments carry their own leading
                        // or trailing spaces, and the joins depend on those spaces.
                        this.lblHelpText.Text = Environment.NewLine + Environment.NewLine
                            + GTranslate2.Translate("22346::This wizard will guide you through the process of")
                            + GTranslate2.Translate("22347:: creating a new R-Curve for your SpO2 accessory.")
                            + Environment.NewLine + Environment.NewLine
                            + GTranslate2.Translate("22348:: This will allow you to better test a new type of ")
                            + Environment.NewLine
                            + GTranslate2.Translate("22349:: monitor which does not have support built-in.")
                            + Environment.NewLine + Environment.NewLine
                            + GTranslate2.Translate("22350:: 1. Plug ProSim 8 into PC and turn it on.")
                            + Environment.NewLine
                            + GTranslate2.Translate("22351:: 2. Attach SpO2 accessory.")
                            + Environment.NewLine
                            + GTranslate2.Translate("22352:: 3. Put SpO2 sensor from monitor onto SpO2 ")
                            + Environment.NewLine
                            + GTranslate2.Translate("22353:: accessory finger.")
                            + Environment.NewLine
                            + GTranslate2.Translate("22354:: 4. Turn monitor on.");
                        this.groupBox1.Visible = true;
                        // LoadRCurveInComboBox clears and refills this list, so the selection must
                        // be restored after it.
                        this.comRCurveNames.Items.Clear();
                        this.comRCurveNames.Items.Add("No");
                        this.LoadRCurveInComboBox(this.comRCurveNames);
                        // The item order fixes the resolution index: High is 0 (step 1), Medium is
                        // 1 (step 5) and Low is 2 (step 10). Every step calculation in this class
                        // uses this mapping.
                        this.comDesiredRes.Items.Clear();
                        this.comDesiredRes.Items.Add(GTranslate2.Translate("22428::High"));
                        this.comDesiredRes.Items.Add(GTranslate2.Translate("22429::Medium"));
                        this.comDesiredRes.Items.Add(GTranslate2.Translate("22430::Low"));
                        // An empty sFileName means a new curve. Otherwise the loaded file is
                        // reselected by its displayed file name.
                        if (this.sFileName.Length == 0)
                        {
                            // Selecting an item raises comRCurveNames_SelectedIndexChanged, which
                            // rewrites the fields below. The explicit assignments that follow
                            // therefore win.
                            this.comRCurveNames.SelectedIndex = 0;
                        }
                        else
                        {
                            // On a drop-down-list combo, setting Text to a matching item selects
                            // it. That raises comRCurveNames_SelectedIndexChanged, which fills the
                            // fields from that file's curve before the assignments below run.
                            this.comRCurveNames.Text = this.sFileName;
                        }
                        // txtRCurveName holds any name edited in step 1, so coming back to step 0
                        // keeps that edit.
                        if (this.txtRCurveName.Text == "")
                        {
                            this.txtNewRCurveName.Text = this.rTempRCurve.RCurveName;
                        }
                        else
                        {
                            this.txtNewRCurveName.Text = this.txtRCurveName.Text;
                        }
                        // DesiredRes must be 0, 1 or 2 to match the three entries added above.
                        this.comDesiredRes.SelectedIndex = this.rTempRCurve.DesiredRes;
                        // Both SpO2 spinners have a designer Minimum of 30, so the stored MiniSpO2
                        // and MaxSpO2 must fall inside the spinners' range or setting Value
                        // throws.
                        this.numUpDownMinSpO2.Value = this.rTempRCurve.MiniSpO2;
                        this.numUpDownMaxSpO2.Value = this.rTempRCurve.MaxSpO2;
                        this.groupBox2.Visible = false;
                        this.groupBox3.Visible = false;
                        // Save stays off throughout step 0. It becomes available only after
                        // button1_Click confirms the last point of the range.
                        this.btnSave.Enabled = false;
                        this.btnNext.Text = GTranslate2.Translate("22123::&Next >");
                        this.toolTip1.SetToolTip(this.btnNext, GTranslate2.Translate("22319::Move to Next window."));
                        // Next is only turned on here, never off. CreateRCurve_Load disables it
                        // before the first call, and txtNewRCurveName_TextChanged keeps it in step
                        // with the name box afterwards.
                        if (this.txtNewRCurveName.Text.Length > 0)
                        {
                            this.btnNext.Enabled = true;
                        }
                        // Back is unavailable on the first page.
                        this.btnBack.Enabled = false;
                        // Returning to step 0 clears the saved flag, so leaving step 1 again asks
                        // to save.
                        this.IsRCurveSaved = false;
                        break;

                    case 1:
                        this.pictureBox1.Visible = true;
                        this.lblHelpText.Visible = true;
                        this.lblHelpText.Top = 0;
                        this.lblHelpText.Left = this.pictureBox1.Left + this.pictureBox1.Width;
                        // Step 1 uses a short banner across the top. groupBox3 and groupBox2 are
                        // then placed under it at the same Top and keep their designer Left
                        // values, so they sit side by side.
                        this.lblHelpText.Height = 36;
                        this.lblHelpText.Width = base.Width;
                        this.lblHelpText.Text = GTranslate2.Translate("22355:: Adjust Selected Ratio (using up down arrows) until the monitor reads the Target SpO2% value.") + Environment.NewLine + GTranslate2.Translate("22356::Since more than one ratio may result in monitor showing Target SpO2%, try to find an average ratio for each value.");
                        this.groupBox1.Visible = false;
                        // Example: a label Top of 0 and a Height of 36 put both groups at 41.
                        this.groupBox3.Top = (this.lblHelpText.Top + this.lblHelpText.Height) + 5;
                        this.groupBox3.Visible = true;
                        this.groupBox2.Top = this.groupBox3.Top;
                        this.groupBox2.Visible = true;
                        // Minimum and Maximum are set before Value. iSelRatio must lie between 0
                        // and 0x639c, or setting Value throws.
                        this.numUpDownRatio.Minimum = 0;
                        this.numUpDownRatio.Maximum = 0x639c;
                        this.numUpDownRatio.Increment = 0x19;
                        // At this point iSelRatio holds the ratio for MiniSpO2 set up by
                        // btnNext_Click. If it differs from the spinner's value, the assignment
                        // raises numUpDownRatio_ValueChanged, which sends RATIO to the device.
                        this.numUpDownRatio.Value = this.iSelRatio;
                        this.btnSave.Enabled = false;
                        // btnNext_Click has already reset the bar to 0 before this runs, so the
                        // label matches it.
                        this.lblProgStatus.Text = "0 %";
                        this.btnNext.Text = GTranslate2.Translate("22151::&Send To...");
                        this.toolTip1.SetToolTip(this.btnNext, GTranslate2.Translate("22257::Send selected R-Curve to ProSim 8."));
                        // Send stays disabled until the last point is confirmed in button1_Click.
                        this.btnNext.Enabled = false;
                        this.btnBack.Enabled = true;
                        // The step-1 name box starts from the name chosen in step 0. SaveRCurve
                        // takes the name from this box, not from txtNewRCurveName.
                        this.txtRCurveName.Text = this.rTempRCurve.RCurveName;
                        break;
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Only reachable in step 1, because UpdateScreen disables Back on step 0. Going back lays
        /// out step 0 again and sends no command to the device.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.iStep--;
                this.UpdateScreen();
            }
            catch (Exception exception)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends the dialog hidden, as Hide does; under Mono only this re-enables the window
                // it was shown over.
                base.DialogResult = DialogResult.Cancel;
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// In step 0 it validates the fields, makes sure a link exists, puts the device in remote
        /// mode, checks the accessory, sends the starting ratio and saturation and builds the grid,
        /// and only then advances. In step 1 it offers to save, sends LOCAL, uploads and ends the
        /// dialog.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled at once so a second click cannot start another round of serial traffic.
                // Every failure path below turns it back on.
                this.btnNext.Enabled = false;
                // Stays false on every failure path. Only the end of the full step-0 preparation
                // sets it to true.
                bool done = false;
                switch (this.iStep)
                {
                    case 0:
                        // The overlay is shown before validation, so each early return must hide
                        // it again. The finally block below also hides it.
                        this.DisplayHelpWindow(GTranslate2.Translate("220392::Verify the Connection with ProSim 8"), true);
                        if (this.txtNewRCurveName.Text.Trim().Length == 0)
                        {
                            this.DisplayHelpWindow("", false);
                            MessageBox.Show(GTranslate2.Translate("22002::R-Curve name cannot be blank"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.txtNewRCurveName.Focus();
                            this.btnNext.Enabled = true;
                            return;
                        }
                        // Equal values are refused as well, so the range always holds at least two
                        // integer points. Example: a minimum of 90 with a maximum of 90 fails, and
                        // 90 with 100 passes.
                        if (this.numUpDownMinSpO2.Value >= this.numUpDownMaxSpO2.Value)
                        {
                            this.DisplayHelpWindow("", false);
                            MessageBox.Show(GTranslate2.Translate("22004::Maximum SpO2% should be greater than Minimum SpO2%"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.btnNext.Enabled = true;
                            return;
                        }
                        // A fresh connect is tried unless the flags already show a connected
                        // ProSim 8. A link that is connected but not marked as one is closed
                        // first, on whichever transport it uses.
                        if (!this._fProSimConnected || !this._ISProSim8)
                        {
                            if (this._fProSimConnected)
                            {
                                if (this._isWireless)
                                {
                                    this._wirelessUtility.DisconnectWireless();
                                    this._isWireless = false;
                                }
                                else
                                {
                                    this.ftdiDevice.DisConnect();
                                }
                                this._fProSimConnected = false;
                            }
                            // USB is always tried first, and its result is taken directly as the
                            // new link state.
                            this._fProSimConnected = this.ftdiDevice.Connect(true);
                            // Wi-Fi is tried only when the USB connect fails, and ScanPort runs
                            // only when ConnectWireless succeeds. Either success marks the device
                            // as ProSim 8.
                            if ((!this._fProSimConnected && this._wirelessUtility.ConnectWireless()) && this._wirelessUtility.ScanPort("IDENT", "PROSIM8", 0x6c, 0x38, 0x48, 0x4e, 0x31))
                            {
                                // One chained assignment marks the link as up and sends all later
                                // commands over Wi-Fi.
                                this._fProSimConnected = this._isWireless = true;
                            }
                            if (this._fProSimConnected)
                            {
                                this._ISProSim8 = true;
                            }
                        }
                        else
                        {
                            // The stored flags claim a working link, so it is probed with IDENT on
                            // its current transport before anything relies on it.
                            string str = string.Empty;
                            if (this._isWireless)
                            {
                                str = this._wirelessUtility.SendCommand("IDENT");
                            }
                            else
                            {
                                str = this.ftdiDevice.SendReceiveCommand("IDENT\r\n", 6);
                            }
                            // An empty reply to IDENT means the stored link no longer answers. The
                            // flags are cleared and the same USB-then-Wi-Fi connect sequence is
                            // repeated.
                            if (str.Length == 0)
                            {
                                this._fProSimConnected = false;
                                this._ISProSim8 = false;
                                this._isWireless = false;
                                this._fProSimConnected = this.ftdiDevice.Connect(true);
                                if ((!this._fProSimConnected && this._wirelessUtility.ConnectWireless()) && this._wirelessUtility.ScanPort("IDENT", "PROSIM8", 0x6c, 0x38, 0x48, 0x4e, 0x31))
                                {
                                    this._fProSimConnected = this._isWireless = true;
                                }
                                if (this._fProSimConnected)
                                {
                                    this._ISProSim8 = true;
                                }
                            }
                        }
                        // Reached both after a fresh connect and after a successful probe. The
                        // else at the bottom handles every case in which no link resulted.
                        if (this._fProSimConnected && this._ISProSim8)
                        {
                            string str2 = string.Empty;
                            if (this._isWireless)
                            {
                                str2 = this._wirelessUtility.SendCommand("REMOTE");
                            }
                            else
                            {
                                str2 = this.ftdiDevice.SendReceiveCommand("REMOTE\r\n", 5);
                            }
                            // Every later command assumes remote mode, so a reply to REMOTE
                            // without RMAIN (case-insensitive) is reported as no instrument.
                            if (str2.ToUpper().Contains("RMAIN"))
                            {
                                string str3 = string.Empty;
                                if (this._isWireless)
                                {
                                    str3 = this._wirelessUtility.SendCommand("SPO2IDENT");
                                }
                                else
                                {
                                    str3 = this.ftdiDevice.SendReceiveCommand("SPO2IDENT\r\n", 6);
                                }
                                // A SPO2IDENT reply starting with this prefix is treated as no
                                // SpO2 accessory attached.
                                if (str3.StartsWith("!27"))
                                {
                                    // This failure leaves rTempRCurve and the grid untouched, so
                                    // pressing Next again starts over from the validation checks.
                                    done = false;
                                    this.DisplayHelpWindow("", false);
                                    MessageBox.Show(GTranslate2.Translate("22005::No SpO2 accessory detected. Please connect it and try again."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.btnNext.Enabled = true;
                                }
                                else
                                {
                                    // Index 0 is the "No" entry and starts a new curve from the
                                    // step-0 fields. Any other index uses the chosen file's curve
                                    // but overwrites its name, range and resolution from the same
                                    // fields.
                                    if (this.comRCurveNames.SelectedIndex == 0)
                                    {
                                        // Starting ratio for a new curve, the same value as the
                                        // field initializer.
                                        this.iSelRatio = 0x1388;
                                        this.rTempRCurve.RCurveName = this.txtNewRCurveName.Text;
                                        this.rTempRCurve.MiniSpO2 = Convert.ToInt32(this.numUpDownMinSpO2.Value);
                                        this.rTempRCurve.MaxSpO2 = Convert.ToInt32(this.numUpDownMaxSpO2.Value);
                                        this.rTempRCurve.DesiredRes = this.comDesiredRes.SelectedIndex;
                                        // The list starts empty (the argument is only a capacity).
                                        // That is why the grid loop below shows blank ratio cells
                                        // for a new curve. The 101 fill values are appended only
                                        // after the grid is built.
                                        this.rTempRCurve.Ratio = new System.Collections.Generic.List<int>(0x65);
                                        this.bNewRCurve = true;
                                        this.sFileName = string.Empty;
                                    }
                                    else
                                    {
                                        // ExistingRCurves lines up with the combo box shifted by
                                        // one, because item 0 is the "No" entry.
                                        this.rTempRCurve = this.ExistingRCurves[this.comRCurveNames.SelectedIndex - 1];
                                        // The fields win over the file, so anything the user
                                        // changed after choosing the file replaces the stored
                                        // values.
                                        this.rTempRCurve.RCurveName = this.txtNewRCurveName.Text;
                                        this.rTempRCurve.MiniSpO2 = Convert.ToInt32(this.numUpDownMinSpO2.Value);
                                        this.rTempRCurve.MaxSpO2 = Convert.ToInt32(this.numUpDownMaxSpO2.Value);
                                        this.rTempRCurve.DesiredRes = this.comDesiredRes.SelectedIndex;
                                        // A loaded curve must hold an entry at its new MiniSpO2.
                                        // The session starts from that stored ratio instead of the
                                        // default 0x1388.
                                        this.iSelRatio = this.rTempRCurve.Ratio[this.rTempRCurve.MiniSpO2];
                                        this.bNewRCurve = false;
                                        this.sFileName = this.comRCurveNames.Text;
                                    }
                                    // Tuning always begins at the bottom of the range.
                                    this.iSelSpO2 = this.rTempRCurve.MiniSpO2;
                                    // The grid is rebuilt from scratch each time step 0 is left,
                                    // so going Back and pressing Next again does not duplicate
                                    // rows.
                                    this.dataGridSpO2Ratio.Rows.Clear();
                                    this.lblPerSpO2.Text = this.iSelSpO2.ToString() + "%";
                                    this.DisplayHelpWindow(GTranslate2.Translate("22419::Sending SpO2 data to ProSim 8, please wait..."), true);
                                    string str4 = string.Empty;
                                    // Up to three tries. A reply containing "*" is the
                                    // acknowledgement, and only the last reply is checked after
                                    // the loop. RATIO is sent as five digits, so 5000 goes out as
                                    // "05000".
                                    for (int i = 0; i < 3; i++)
                                    {
                                        if (this._isWireless)
                                        {
                                            str4 = this._wirelessUtility.SendCommand("RATIO=" + this.iSelRatio.ToString("00000"));
                                        }
                                        else
                                        {
                                            str4 = this.ftdiDevice.SendReceiveCommand("RATIO=" + this.iSelRatio.ToString("00000") + "\r\n", 1);
                                        }
                                        if (str4.Contains("*"))
                                        {
                                            break;
                                        }
                                    }
                                    if (!str4.Contains("*"))
                                    {
                                        done = false;
                                        this.DisplayHelpWindow("", false);
                                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.btnNext.Enabled = true;
                                    }
                                    else
                                    {
                                        string str5 = string.Empty;
                                        // SAT is sent as three digits, so 95 goes out as "095".
                                        for (int j = 0; j < 3; j++)
                                        {
                                            if (this._isWireless)
                                            {
                                                str5 = this._wirelessUtility.SendCommand("SAT=" + this.iSelSpO2.ToString("000"));
                                            }
                                            else
                                            {
                                                str5 = this.ftdiDevice.SendReceiveCommand("SAT=" + this.iSelSpO2.ToString("000") + "\r\n", 1);
                                            }
                                            if (str5.Contains("*"))
                                            {
                                                break;
                                            }
                                        }
                                        if (!str5.Contains("*"))
                                        {
                                            done = false;
                                            this.DisplayHelpWindow("", false);
                                            MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            this.btnNext.Enabled = true;
                                        }
                                        else
                                        {
                                            // The bar runs from 0 to 100, so its Value reads as a
                                            // percent and fStepSize as the percent per point.
                                            this.proSpO2.Minimum = 0;
                                            this.proSpO2.Maximum = 100;
                                            this.proSpO2.Value = this.proSpO2.Minimum;
                                            // Resolution index 0, 1 or 2 maps to an SpO2 step of
                                            // 1, 5 or 10.
                                            int num6 = 1;
                                            if (this.rTempRCurve.DesiredRes == 0)
                                            {
                                                num6 = 1;
                                            }
                                            else if (this.rTempRCurve.DesiredRes == 1)
                                            {
                                                num6 = 5;
                                            }
                                            else
                                            {
                                                num6 = 10;
                                            }
                                            // Each confirmed point is worth fStepSize percent of
                                            // the bar. Example: range 30 to 100 at Low (step 10)
                                            // gives 70 / 10 + 1 = 8 points, so 100 / 8 = 12.5.
                                            // Medium over the same range gives 15 points (6.67
                                            // each), and High gives 71 points (1.41 each).
                                            this.fStepSize = 100f / ((Convert.ToSingle((int)(this.rTempRCurve.MaxSpO2 - this.rTempRCurve.MiniSpO2)) / ((float)num6)) + 1f);
                                            // Convert.ToInt32 rounds a float half to even, so a
                                            // step size of 12.5 becomes 12 here while fStepSize
                                            // keeps the exact 12.5.
                                            this.proSpO2.Step = Convert.ToInt32((float)(100f / ((Convert.ToSingle((int)(this.rTempRCurve.MaxSpO2 - this.rTempRCurve.MiniSpO2)) / ((float)num6)) + 1f)));
                                            DataGridViewRowCollection rows = this.dataGridSpO2Ratio.Rows;
                                            // The limits are set before the grid loop assigns
                                            // Value, so stored ratios up to 0x639c fit.
                                            this.numUpDownRatio.Minimum = 0;
                                            this.numUpDownRatio.Maximum = 0x639c;
                                            this.numUpDownRatio.Increment = 0x19;
                                            string str6 = string.Empty;
                                            // One row for every integer SpO2 from MiniSpO2 to
                                            // MaxSpO2 inclusive, whatever the resolution. Example:
                                            // 30 to 100 gives 71 rows.
                                            for (int k = this.rTempRCurve.MiniSpO2; k <= this.rTempRCurve.MaxSpO2; k++)
                                            {
                                                if (this.rTempRCurve.Ratio.Count == 0)
                                                {
                                                    str6 = string.Empty;
                                                }
                                                else
                                                {
                                                    // Setting Value raises numUpDownRatio_ValueChanged
                                                    // whenever the value changes, and that handler sends
                                                    // RATIO. So loading an existing curve sends one
                                                    // RATIO per changed row.
                                                    this.numUpDownRatio.Value = Convert.ToInt32(this.rTempRCurve.Ratio[k]);
                                                    // The cell shows the spinner's value after the
                                                    // assignment. A stored ratio that is not a multiple
                                                    // of 25 therefore appears snapped by
                                                    // numUpDownRatio_ValueChanged, while Ratio keeps the
                                                    // unsnapped number.
                                                    str6 = this.numUpDownRatio.Value.ToString();
                                                    // Set again on every row, so after the loop
                                                    // iSelRatio is the ratio at MiniSpO2. The spinner
                                                    // shows the ratio at MaxSpO2 until UpdateScreen sets
                                                    // it back to iSelRatio, which sends that ratio to
                                                    // the device.
                                                    this.iSelRatio = this.rTempRCurve.Ratio[this.rTempRCurve.MiniSpO2];
                                                }
                                                // The row index equals k minus MiniSpO2, which is
                                                // the mapping button1_Click and button2_Click rely
                                                // on.
                                                rows.Add(new object[] { k.ToString(), str6 });
                                            }
                                            // New curves get 101 entries, one per SpO2 index from
                                            // 0 to 100. Each starts at 0x639c, the ratio control's
                                            // maximum, until a point is confirmed or interpolated.
                                            if (this.bNewRCurve)
                                            {
                                                for (int m = 0; m <= 100; m++)
                                                {
                                                    this.rTempRCurve.Ratio.Add(0x639c);
                                                }
                                            }
                                            else
                                            {
                                                // Existing curves must already hold indices 0 to
                                                // 100, because these loops overwrite entries and
                                                // never add any. Entries outside the chosen range
                                                // are reset to 0x639c. Entries inside the range keep
                                                // their saved ratios.
                                                for (int n = 0; n < this.rTempRCurve.MiniSpO2; n++)
                                                {
                                                    this.rTempRCurve.Ratio[n] = 0x639c;
                                                }
                                                for (int num10 = this.rTempRCurve.MaxSpO2 + 1; num10 <= 100; num10++)
                                                {
                                                    this.rTempRCurve.Ratio[num10] = 0x639c;
                                                }
                                            }
                                            // The only place where done becomes true.
                                            done = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                done = false;
                                this.DisplayHelpWindow("", false);
                                MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.btnNext.Enabled = true;
                            }
                        }
                        else
                        {
                            // No message is shown when the USB connect was cancelled by the user.
                            if (!this.ftdiDevice.IsCanceled)
                            {
                                this.DisplayHelpWindow("", false);
                                MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            this.btnNext.Enabled = true;
                        }
                        break;

                    case 1:
                        // Asks only when the curve has not been saved since step 0 was last shown.
                        // Declining or cancelling the dialog still goes on to the upload.
                        if (!this.IsRCurveSaved && (DialogResult.Yes == MessageBox.Show(GTranslate2.Translate("22008::Do you want to save the R-Curve?"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                        {
                            // SaveRCurve takes the name from txtRCurveName and reports its own
                            // errors. The upload below runs whether or not a file was written.
                            this.SaveRCurve();
                        }
                        // LOCAL pairs with the REMOTE sent on entering step 1. The upload starts
                        // only after it and a 500 ms pause.
                        if (this._isWireless)
                        {
                            this._wirelessUtility.SendCommand("LOCAL");
                        }
                        else
                        {
                            this.ftdiDevice.SendReceiveCommand("LOCAL\r\n", 1);
                        }
                        System.Threading.Thread.Sleep(500);
                        // UploadRCurve reports success or failure in its own message box.
                        this.UploadRCurve();
                        done = false;
                        // Setting the result closes the modal dialog. That raises
                        // CreateRCurve_FormClosing, which sends LOCAL again while the flags still
                        // show a link.
                        base.DialogResult = DialogResult.Cancel;
                        break;
                }
                // Only a fully successful connect-and-prepare advances to step 1. Case 1 sets done
                // to false because the dialog ends instead.
                if (done)
                {
                    // iStep only ever moves from 0 to 1 here. Step 1 never advances it.
                    this.iStep++;
                    this.UpdateScreen();
                }
            }
            catch (Exception exception5)
            {
            }
            finally
            {
                // Runs on every exit, including validation returns. It leaves Previous Step
                // disabled and Next Step enabled for the first point of step 1.
                this.button2.Enabled = false;
                this.button1.Enabled = true;
                this.DisplayHelpWindow(string.Empty, false);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveRCurve();
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Stores the spinner's current ratio for the current saturation, fills the entries between
        /// it and the previous point, then asks the device for the next saturation. iSelSpO2
        /// advances only after that SAT command is acknowledged. At the last point the walk ends
        /// instead.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                this.button1.Enabled = false;
                this.button2.Enabled = false;
                // num is the resolution step. num2 and num3 hold the current and previous
                // confirmed ratios during interpolation, and num4 is the Medium per-entry
                // increment.
                int num = 1;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                if (this.rTempRCurve.DesiredRes == 0)
                {
                    num = 1;
                }
                else if (this.rTempRCurve.DesiredRes == 1)
                {
                    num = 5;
                }
                else
                {
                    num = 10;
                }
                if (this.iSelSpO2 == this.rTempRCurve.MiniSpO2)
                {
                    // Row 0 is always MiniSpO2. The first point has nothing below it to
                    // interpolate from, and it is also stored as MinRatio.
                    this.dataGridSpO2Ratio.Rows[0].Cells[1].Value = this.iSelRatio;
                    // The stored ratio is iSelRatio, the value numUpDownRatio_ValueChanged last
                    // took from the spinner.
                    this.rTempRCurve.Ratio[this.iSelSpO2] = this.iSelRatio;
                    this.rTempRCurve.MinRatio = this.iSelRatio;
                    string str = string.Empty;
                    for (int i = 0; i < 3; i++)
                    {
                        if (this._isWireless)
                        {
                            // The next saturation is requested before iSelSpO2 changes, so the
                            // value sent is one step ahead. Example: at 30 with Low resolution,
                            // SAT=040 goes out.
                            str = this._wirelessUtility.SendCommand("SAT=" + (this.iSelSpO2 + num).ToString("000"));
                        }
                        else
                        {
                            str = this.ftdiDevice.SendReceiveCommand("SAT=" + (this.iSelSpO2 + num).ToString("000") + "\r\n", 1);
                        }
                        if (str.Contains("*"))
                        {
                            break;
                        }
                    }
                    // On failure iSelSpO2 is left unchanged, so pressing Next Step again retries
                    // the same move. The finally block restores the buttons.
                    if (!str.Contains("*"))
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (!this.bNewRCurve)
                    {
                        // Existing curves pre-load the stored ratio of the next point. New curves
                        // keep the ratio just confirmed as the starting guess.
                        this.numUpDownRatio.Value = this.rTempRCurve.Ratio[this.iSelSpO2 + num];
                    }
                    // Progress counts the point just confirmed. Example: min 30, step 10,
                    // fStepSize 12.5, confirming 30 gives 0 * 12.5 + 12.5 = 12.5, which rounds to
                    // 12 (half to even).
                    this.proSpO2.Value = Convert.ToInt32((float)((Convert.ToSingle((int)(this.iSelSpO2 - this.rTempRCurve.MiniSpO2)) / ((float)num)) * this.fStepSize + this.fStepSize));
                    this.lblProgStatus.Text = this.proSpO2.Value.ToString() + " %";
                    // iSelSpO2 advances only on this success path.
                    this.iSelSpO2 += num;
                    this.lblPerSpO2.Text = this.iSelSpO2.ToString() + "%";
                }
                else if (this.iSelSpO2 > this.rTempRCurve.MiniSpO2)
                {
                    // Handles every point after the first; if iSelSpO2 were below MiniSpO2,
                    // neither branch would run. Example: with a minimum of 30, the point 50 writes
                    // grid row 20.
                    this.dataGridSpO2Ratio.Rows[this.iSelSpO2 - this.rTempRCurve.MiniSpO2].Cells[1].Value = this.iSelRatio;
                    this.rTempRCurve.Ratio[this.iSelSpO2] = this.iSelRatio;
                    // High resolution (index 0) leaves no gaps between points, so no case handles
                    // it.
                    switch (this.rTempRCurve.DesiredRes)
                    {
                        case 1:
                            {
                                num2 = this.iSelRatio;
                                // Points advance by 5 from MiniSpO2, so the previous confirmed
                                // point is exactly 5 below. Its four in-between entries are filled
                                // by linear steps. Example: 5000 at the previous point and 6000
                                // now gives 200 per step, filling 5200, 5400, 5600 and 5800.
                                // Integer division truncates toward zero, so a difference of -7
                                // gives a step of -1.
                                num3 = this.rTempRCurve.Ratio[this.iSelSpO2 - 5];
                                num4 = (num2 - num3) / 5;
                                for (int j = 1; j < 5; j++)
                                {
                                    this.rTempRCurve.Ratio[(this.iSelSpO2 - 5) + j] = num3 + (j * num4);
                                    // Grid row index is the SpO2 value minus MiniSpO2, because the
                                    // grid has one row for every integer in the range, whatever
                                    // the resolution.
                                    this.dataGridSpO2Ratio.Rows[((this.iSelSpO2 - this.rTempRCurve.MiniSpO2) - 5) + j].Cells[1].Value = num3 + (j * num4);
                                }
                                break;
                            }
                        case 2:
                            {
                                num2 = this.iSelRatio;
                                // Under Low resolution the previous confirmed point is exactly 10
                                // below.
                                num3 = this.rTempRCurve.Ratio[this.iSelSpO2 - 10];
                                // The tenth of the difference is kept as a float and rounded per
                                // entry, so rounding does not pile up. Example: 5000 up to 6000
                                // fills 5100 through 5900.
                                float num7 = Convert.ToSingle((int)(num2 - num3)) * 0.1f;
                                for (int num6 = 1; num6 < 10; num6++)
                                {
                                    // Convert.ToInt32 rounds each product on its own. Example:
                                    // 5000 up to 5030 gives 3 per entry and fills 5003, 5006 and
                                    // so on up to 5027.
                                    this.rTempRCurve.Ratio[(this.iSelSpO2 - 10) + num6] = num3 + Convert.ToInt32((float)(num7 * num6));
                                    this.dataGridSpO2Ratio.Rows[((this.iSelSpO2 - this.rTempRCurve.MiniSpO2) - 10) + num6].Cells[1].Value = num3 + Convert.ToInt32((float)(num7 * num6));
                                }
                                break;
                            }
                    }
                    // Only the last point of the range skips the SAT command and finishes the
                    // walk.
                    if (this.iSelSpO2 != this.rTempRCurve.MaxSpO2)
                    {
                        string str2 = string.Empty;
                        for (int k = 0; k < 3; k++)
                        {
                            if (this._isWireless)
                            {
                                str2 = this._wirelessUtility.SendCommand("SAT=" + (this.iSelSpO2 + num).ToString("000"));
                            }
                            else
                            {
                                str2 = this.ftdiDevice.SendReceiveCommand("SAT=" + (this.iSelSpO2 + num).ToString("000") + "\r\n", 1);
                            }
                            if (str2.Contains("*"))
                            {
                                break;
                            }
                        }
                        if (!str2.Contains("*"))
                        {
                            MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        if (!this.bNewRCurve)
                        {
                            this.numUpDownRatio.Value = this.rTempRCurve.Ratio[this.iSelSpO2 + num];
                        }
                        // Same formula as for the first point. Example: min 30, step 10,
                        // confirming 90 gives 6 * 12.5 + 12.5 = 87.5, which rounds to 88. The last
                        // point (100) takes the branch below and sets the bar to Maximum.
                        this.proSpO2.Value = Convert.ToInt32((float)((Convert.ToSingle((int)(this.iSelSpO2 - this.rTempRCurve.MiniSpO2)) / ((float)num)) * this.fStepSize + this.fStepSize));
                        this.lblProgStatus.Text = this.proSpO2.Value.ToString() + " %";
                        // With the next saturation acknowledged, the target moves on. The row just
                        // confirmed keeps its value in both the grid and Ratio.
                        this.iSelSpO2 += num;
                        this.lblPerSpO2.Text = this.iSelSpO2.ToString() + "%";
                    }
                    else
                    {
                        // Confirming the last point enables Save and Send. The spinner remains
                        // available for further tuning.
                        this.proSpO2.Value = this.proSpO2.Maximum;
                        this.lblProgStatus.Text = "100 %";
                        this.btnSave.Enabled = true;
                        this.numUpDownRatio.Enabled = true;
                        // The finally block re-evaluates this against the bar, and gives the same
                        // result when the bar is at Maximum.
                        this.button1.Enabled = false;
                        this.btnNext.Enabled = true;
                    }
                }
                // Once at least one step in, the first visible row is the current row minus 6.
                // Example: a minimum of 30 and the point 40 give row 10, so the grid scrolls to
                // row 4.
                if ((this.iSelSpO2 - this.rTempRCurve.MiniSpO2) >= num)
                {
                    if (this.proSpO2.Value != this.proSpO2.Maximum)
                    {
                        // Scrolls so the current row sits about six rows below the top of the
                        // grid.
                        this.dataGridSpO2Ratio.FirstDisplayedScrollingRowIndex = (this.iSelSpO2 - this.rTempRCurve.MiniSpO2) - 6;
                    }
                    else
                    {
                        this.dataGridSpO2Ratio.FirstDisplayedScrollingRowIndex = (this.iSelSpO2 - this.rTempRCurve.MiniSpO2) - 6;
                    }
                }
                else
                {
                    // At the first point the grid is scrolled back to the top.
                    this.dataGridSpO2Ratio.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            catch (Exception exception)
            {
            }
            finally
            {
                // Button state follows the progress bar ends: Next Step is off at 100 and Previous
                // Step is off at 0.
                this.button1.Enabled = true;
                if (this.proSpO2.Value == this.proSpO2.Maximum)
                {
                    this.button1.Enabled = false;
                }
                this.button2.Enabled = true;
                if (this.proSpO2.Value == this.proSpO2.Minimum)
                {
                    this.button2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Steps back one point. It changes no stored ratio: it loads the earlier point's stored
        /// ratio into the spinner, sends it to the device, then sends that point's saturation.
        /// iSelSpO2 moves back only after both are acknowledged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                this.button1.Enabled = false;
                this.button2.Enabled = false;
                int num = 1;
                if (this.rTempRCurve.DesiredRes == 0)
                {
                    num = 1;
                }
                else if (this.rTempRCurve.DesiredRes == 1)
                {
                    num = 5;
                }
                else
                {
                    num = 10;
                }
                // A bar at Maximum means the last point is confirmed. Going back re-sends that
                // point's own stored ratio and saturation without moving iSelSpO2, and drops the
                // bar by one step.
                if (this.proSpO2.Value == this.proSpO2.Maximum)
                {
                    // At the last point iSelSpO2 still equals MaxSpO2, because button1_Click did
                    // not advance it there.
                    this.iSelRatio = this.rTempRCurve.Ratio[this.iSelSpO2];
                    // If the value differs from the spinner's, setting it raises
                    // numUpDownRatio_ValueChanged. That sends RATIO once before the retry loop
                    // below sends it again.
                    this.numUpDownRatio.Value = this.iSelRatio;
                    string str = string.Empty;
                    for (int i = 0; i < 3; i++)
                    {
                        if (this._isWireless)
                        {
                            str = this._wirelessUtility.SendCommand("RATIO=" + this.iSelRatio.ToString("00000"));
                        }
                        else
                        {
                            str = this.ftdiDevice.SendReceiveCommand("RATIO=" + this.iSelRatio.ToString("00000") + "\r\n", 1);
                        }
                        if (str.Contains("*"))
                        {
                            break;
                        }
                    }
                    if (!str.Contains("*"))
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    string str2 = string.Empty;
                    for (int j = 0; j < 3; j++)
                    {
                        if (this._isWireless)
                        {
                            str2 = this._wirelessUtility.SendCommand("SAT=" + this.iSelSpO2.ToString("000"));
                        }
                        else
                        {
                            str2 = this.ftdiDevice.SendReceiveCommand("SAT=" + this.iSelSpO2.ToString("000") + "\r\n", 1);
                        }
                        if (str2.Contains("*"))
                        {
                            break;
                        }
                    }
                    if (!str2.Contains("*"))
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Example: min 30, step 10, fStepSize 12.5, at 100 this gives 7 * 12.5 = 87.5,
                    // which rounds to 88.
                    this.proSpO2.Value = Convert.ToInt32((float)((Convert.ToSingle((int)(this.iSelSpO2 - this.rTempRCurve.MiniSpO2)) / ((float)num)) * this.fStepSize));
                    this.lblProgStatus.Text = this.proSpO2.Value.ToString() + " %";
                    this.lblPerSpO2.Text = this.iSelSpO2.ToString() + "%";
                }
                else if (this.iSelSpO2 > this.rTempRCurve.MiniSpO2)
                {
                    // Goes back to the previous point and restores its stored ratio on the
                    // simulator before sending its saturation.
                    this.iSelRatio = this.rTempRCurve.Ratio[this.iSelSpO2 - num];
                    this.numUpDownRatio.Value = this.iSelRatio;
                    string str3 = string.Empty;
                    for (int k = 0; k < 3; k++)
                    {
                        if (this._isWireless)
                        {
                            str3 = this._wirelessUtility.SendCommand("RATIO=" + this.iSelRatio.ToString("00000"));
                        }
                        else
                        {
                            str3 = this.ftdiDevice.SendReceiveCommand("RATIO=" + this.iSelRatio.ToString("00000") + "\r\n", 1);
                        }
                        if (str3.Contains("*"))
                        {
                            break;
                        }
                    }
                    if (!str3.Contains("*"))
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    string str4 = string.Empty;
                    for (int m = 0; m < 3; m++)
                    {
                        if (this._isWireless)
                        {
                            str4 = this._wirelessUtility.SendCommand("SAT=" + (this.iSelSpO2 - num).ToString("000"));
                        }
                        else
                        {
                            str4 = this.ftdiDevice.SendReceiveCommand("SAT=" + (this.iSelSpO2 - num).ToString("000") + "\r\n", 1);
                        }
                        if (str4.Contains("*"))
                        {
                            break;
                        }
                    }
                    if (!str4.Contains("*"))
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Example: at 50 with min 30, step 10 and 12.5, this gives 2 * 12.5 - 12.5 =
                    // 12.5, which rounds to 12.
                    this.proSpO2.Value = Convert.ToInt32((float)((Convert.ToSingle((int)(this.iSelSpO2 - this.rTempRCurve.MiniSpO2)) / ((float)num)) * this.fStepSize - this.fStepSize));
                    this.lblProgStatus.Text = this.proSpO2.Value.ToString() + " %";
                    // Reached only after both the RATIO and the SAT replies contained "*".
                    this.iSelSpO2 -= num;
                    this.lblPerSpO2.Text = this.iSelSpO2.ToString() + "%";
                }
                else
                {
                    // At the first point nothing is sent, and the bar is held at 0.
                    this.proSpO2.Value = this.proSpO2.Minimum;
                    this.lblProgStatus.Text = this.proSpO2.Value.ToString() + " %";
                }
                // Scrolling clamps at row 0 near the start of the range, so the first index never
                // goes negative.
                if (((this.iSelSpO2 - this.rTempRCurve.MiniSpO2) - 6) > 0)
                {
                    this.dataGridSpO2Ratio.FirstDisplayedScrollingRowIndex = (this.iSelSpO2 - this.rTempRCurve.MiniSpO2) - 6;
                }
                else
                {
                    this.dataGridSpO2Ratio.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            catch (Exception exception)
            {
            }
            finally
            {
                // The same end-of-bar rule as in button1_Click's finally block. Both buttons are
                // re-enabled and then turned off again at the matching end.
                this.button1.Enabled = true;
                this.button2.Enabled = true;
                if (this.proSpO2.Value == this.proSpO2.Minimum)
                {
                    this.button2.Enabled = false;
                }
                if (this.proSpO2.Value == this.proSpO2.Maximum)
                {
                    this.button1.Enabled = false;
                }
                // Keeps any selection in the name box visible while focus is elsewhere.
                this.txtRCurveName.HideSelection = false;
            }
        }

        /// <summary>
        /// The index-to-step mapping here (0 is 1, 1 is 5, otherwise 10) must match the one in
        /// btnNext_Click, button1_Click and button2_Click.
        /// </summary>
        private void comDesiredRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comDesiredRes.SelectedIndex == 0)
                {
                    this.numUpDownMaxSpO2.Increment = 1;
                    this.numUpDownMinSpO2.Increment = 1;
                }
                else if (this.comDesiredRes.SelectedIndex == 1)
                {
                    this.numUpDownMaxSpO2.Increment = 5;
                    this.numUpDownMinSpO2.Increment = 5;
                }
                else
                {
                    this.numUpDownMaxSpO2.Increment = 10;
                    this.numUpDownMinSpO2.Increment = 10;
                }
                // Snaps both spinners to the new increment. Example: a minimum of 37 at Medium
                // gives 37 / 5 = 7.4, which becomes 7, giving 35. Each assignment also raises the
                // spinner's own ValueChanged handler.
                this.numUpDownMinSpO2.Value = Convert.ToInt32((decimal)(this.numUpDownMinSpO2.Value / this.numUpDownMinSpO2.Increment)) * this.numUpDownMinSpO2.Increment;
                this.numUpDownMaxSpO2.Value = Convert.ToInt32((decimal)(this.numUpDownMaxSpO2.Value / this.numUpDownMaxSpO2.Increment)) * this.numUpDownMaxSpO2.Increment;
                // For a new curve, the resolution and range go into rTempRCurve at once. For a
                // loaded curve they are applied only when btnNext_Click copies the fields.
                if (this.comRCurveNames.SelectedIndex == 0)
                {
                    this.rTempRCurve.DesiredRes = this.comDesiredRes.SelectedIndex;
                    this.rTempRCurve.MiniSpO2 = Convert.ToInt32(this.numUpDownMinSpO2.Value);
                    this.rTempRCurve.MaxSpO2 = Convert.ToInt32(this.numUpDownMaxSpO2.Value);
                }
                else
                {
                    BraviVan.RCurve curve = this.ExistingRCurves[this.comRCurveNames.SelectedIndex - 1];
                    int num = this.comDesiredRes.SelectedIndex;
                    int num2 = Convert.ToInt32(this.numUpDownMinSpO2.Value);
                    int num3 = Convert.ToInt32(this.numUpDownMaxSpO2.Value);
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Index 0 restores the new-curve settings from rTempRCurve, and any other index copies a
        /// loaded curve's settings. Resolution is set before min and max so the spinner increments
        /// already match.
        /// </summary>
        private void comRCurveNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each assignment below raises the handler of the control it sets. While index 0
                // is selected, those handlers write the spinner values back into rTempRCurve, so
                // later assignments can read values an earlier one just changed.
                if (this.comRCurveNames.SelectedIndex == 0)
                {
                    this.txtNewRCurveName.Text = this.rTempRCurve.RCurveName;
                    this.comDesiredRes.SelectedIndex = this.rTempRCurve.DesiredRes;
                    this.numUpDownMinSpO2.Value = this.rTempRCurve.MiniSpO2;
                    this.numUpDownMaxSpO2.Value = this.rTempRCurve.MaxSpO2;
                }
                else
                {
                    // The spinner and resolution handlers leave rTempRCurve alone while a file is
                    // selected, so these assignments only change what the controls show.
                    BraviVan.RCurve curve = this.ExistingRCurves[this.comRCurveNames.SelectedIndex - 1];
                    this.txtNewRCurveName.Text = curve.RCurveName;
                    this.comDesiredRes.SelectedIndex = curve.DesiredRes;
                    this.numUpDownMinSpO2.Value = curve.MiniSpO2;
                    this.numUpDownMaxSpO2.Value = curve.MaxSpO2;
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Sends LOCAL when the dialog ends, by Cancel or after Send To.
        /// </summary>
        private void CreateRCurve_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // After Send To this is the second LOCAL, following the one sent just before the
                // upload.
                if (this._fProSimConnected && this._ISProSim8)
                {
                    if (this._isWireless)
                    {
                        this._wirelessUtility.SendCommand("LOCAL");
                    }
                    else
                    {
                        this.ftdiDevice.SendReceiveCommand("LOCAL\r\n", 5);
                    }
                }
            }
            catch (Exception exception)
            {
            }
        }

        private void CreateRCurve_Load(object sender, EventArgs e)
        {
            try
            {
                // The wizard-text width must be captured before the first UpdateScreen. Step 1
                // widens the label to the form width, and step 0 needs this value to restore it.
                this.intLabelWidth = this.lblHelpText.Width;
                // Next starts disabled. UpdateScreen turns it on only if the name box already
                // holds text.
                this.btnNext.Enabled = false;
                this.UpdateScreen();
                // Control texts set in the designer are translated here, after UpdateScreen has
                // already filled in its own translated texts.
                base.Text = GTranslate2.Translate(base.Text);
                GTranslate2.TranslateCtrls(base.Controls);
                for (int i = 0; i < this.dataGridSpO2Ratio.Columns.Count; i++)
                {
                    this.dataGridSpO2Ratio.Columns[i].HeaderText = GTranslate2.Translate(this.dataGridSpO2Ratio.Columns[i].HeaderText);
                }
                this.toolTip1.SetToolTip(this.btnSave, GTranslate2.Translate("22318::Save R-Curve."));
                this.toolTip1.SetToolTip(this.btnNext, GTranslate2.Translate("22319::Move to Next window."));
                this.toolTip1.SetToolTip(this.btnCancel, GTranslate2.Translate("22320::Close the window."));
                this.toolTip1.SetToolTip(this.txtNewRCurveName, GTranslate2.Translate("22321::R-Curve name."));
                this.toolTip1.SetToolTip(this.comDesiredRes, GTranslate2.Translate("22322::Desired resolution."));
                this.toolTip1.SetToolTip(this.numUpDownMaxSpO2, GTranslate2.Translate("22323::Selected maximum SpO2%."));
                this.toolTip1.SetToolTip(this.numUpDownMinSpO2, GTranslate2.Translate("22324::Selected minimum SpO2%."));
                this.toolTip1.SetToolTip(this.button2, GTranslate2.Translate("22325::Back to previous step."));
                this.toolTip1.SetToolTip(this.button1, GTranslate2.Translate("22326::Move to next step."));
                this.toolTip1.SetToolTip(this.numUpDownRatio, GTranslate2.Translate("22431::Selected Ratio."));
                this.toolTip1.SetToolTip(this.dataGridSpO2Ratio, GTranslate2.Translate("22327::SpO2% and Ratio."));
                this.toolTip1.SetToolTip(this.txtRCurveName, GTranslate2.Translate("22321::R-Curve name."));
                this.toolTip1.SetToolTip(this.btnBack, GTranslate2.Translate("22328::Back to previous window."));
                this.toolTip1.SetToolTip(this.comRCurveNames, GTranslate2.Translate("22342::Select new or existing R-Curve."));
                // The last SetToolTip call on a control wins, so this text replaces the btnNext
                // tooltip set above and in UpdateScreen.
                this.toolTip1.SetToolTip(this.btnNext, GTranslate2.Translate("22423::Send R-Curve to ProSim8."));
            }
            catch (Exception exception)
            {
            }
        }

        private void dataGridSpO2Ratio_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridSpO2Ratio_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Shows a modal-looking overlay over this form during blocking serial work, or removes it.
        /// Only one overlay exists at a time.
        /// </summary>
        private void DisplayHelpWindow(string sHelpText, bool bDisplay)
        {
            try
            {
                if (bDisplay)
                {
                    // Any previous overlay is disposed first, so repeated calls with bDisplay set
                    // to true just replace the text.
                    if (this.fmsg != null)
                    {
                        this.fmsg.Dispose();
                        this.fmsg = null;
                    }
                    this.fmsg = new FMessage();
                    this.fmsg.StartPosition = FormStartPosition.Manual;
                    Form parent = this;
                    if (GTranslate2.Translate("22162::Deleting custom autosequences from ProSim 8, please wait...") == sHelpText)
                    {
                        this.fmsg.Location = new System.Drawing.Point(parent.Location.X - 10, parent.Location.Y);
                    }
                    else
                    {
                        this.fmsg.Location = new System.Drawing.Point(parent.Location.X, parent.Location.Y);
                    }
                    this.fmsg.HelpMessage = sHelpText;
                    // The overlay copies the form's outer size.
                    this.fmsg.Width = base.Width;
                    this.fmsg.Height = base.Height;
                    // The overlay has the same size as the form, so centering places it exactly
                    // over it. Example: Left 100, Width 740 gives 100 + 370 - 370 = 100.
                    this.fmsg.Left = (base.Left + (base.Width / 2)) - (this.fmsg.Width / 2);
                    this.fmsg.Top = (base.Top + (base.Height / 2)) - (this.fmsg.Height / 2);
                    // Both windows are kept on top while the overlay shows, and TopMost is cleared
                    // when the overlay is removed.
                    base.TopMost = true;
                    this.fmsg.TopMost = true;
                    this.fmsg.ShowInTaskbar = false;
                    this.fmsg.ShowIcon = false;
                    // Show is modeless: control returns at once to the caller, which then blocks
                    // on device I/O.
                    this.fmsg.Show();
                    // DoEvents lets the overlay paint before the caller blocks on serial I/O.
                    Application.DoEvents();
                }
                else if (this.fmsg != null)
                {
                    // When no overlay exists, hiding does nothing, so callers can clear it on
                    // every exit path without checking first.
                    this.fmsg.Dispose();
                    this.fmsg = null;
                    base.TopMost = false;
                    // DoEvents lets the form repaint the area the overlay covered.
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// toolTip1 was created with the components container, so disposing the container also
        /// releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both SpO2 spinners have Minimum 30, the max defaults to 100 and the min
        /// to 30, and the ratio spinner uses Increment 25 and Maximum 0x639c, the limits
        /// btnNext_Click re-applies.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CreateRCurve));
            this.pictureBox1 = new PictureBox();
            this.lblHelpText = new Label();
            this.btnSave = new Button();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.lblProgStatus = new Label();
            this.label10 = new Label();
            this.groupBox1 = new GroupBox();
            this.txtNewRCurveName = new TextBox();
            this.comDesiredRes = new ComboBox();
            this.numUpDownMaxSpO2 = new NumericUpDown();
            this.numUpDownMinSpO2 = new NumericUpDown();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.comRCurveNames = new ComboBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.button2 = new Button();
            this.button1 = new Button();
            this.proSpO2 = new ProgressBar();
            this.lblPerSpO2 = new Label();
            this.numUpDownRatio = new NumericUpDown();
            this.label7 = new Label();
            this.label6 = new Label();
            this.groupBox3 = new GroupBox();
            this.dataGridSpO2Ratio = new DataGridView();
            this.SpO2 = new DataGridViewTextBoxColumn();
            this.Ratio = new DataGridViewTextBoxColumn();
            this.txtRCurveName = new TextBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.btnBack = new Button();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox1.SuspendLayout();
            this.numUpDownMaxSpO2.BeginInit();
            this.numUpDownMinSpO2.BeginInit();
            this.groupBox2.SuspendLayout();
            this.numUpDownRatio.BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.dataGridSpO2Ratio).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x56, 0x13c);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.lblHelpText.BackColor = System.Drawing.SystemColors.Info;
            this.lblHelpText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpText.Location = new System.Drawing.Point(0x57, 0);
            this.lblHelpText.Name = "lblHelpText";
            this.lblHelpText.Size = new System.Drawing.Size(0x11c, 0x13b);
            this.lblHelpText.TabIndex = 1;
            this.lblHelpText.Text = "22346::This wizard will guide you through the process of ";
            this.btnSave.Location = new System.Drawing.Point(240, 0xed);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "22136::&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnNext.Location = new System.Drawing.Point(0x22c, 0x148);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "22151::&Send To...";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new System.Drawing.Point(0x27d, 0x148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "22113::&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblProgStatus.AutoSize = true;
            this.lblProgStatus.Location = new System.Drawing.Point(230, 0xcb);
            this.lblProgStatus.Name = "lblProgStatus";
            this.lblProgStatus.Size = new System.Drawing.Size(36, 13);
            this.lblProgStatus.TabIndex = 6;
            this.lblProgStatus.Text = "100 %";
            this.label10.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label10.Location = new System.Drawing.Point(0, 0x13c);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x2f3, 2);
            this.label10.TabIndex = 10;
            this.groupBox1.Controls.Add(this.txtNewRCurveName);
            this.groupBox1.Controls.Add(this.comDesiredRes);
            this.groupBox1.Controls.Add(this.numUpDownMaxSpO2);
            this.groupBox1.Controls.Add(this.numUpDownMinSpO2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comRCurveNames);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0x17f, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x148, 280);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "22116::SpO2 R-Curve Settings";
            this.txtNewRCurveName.Location = new System.Drawing.Point(0xad, 0x55);
            this.txtNewRCurveName.MaxLength = 20;
            this.txtNewRCurveName.Name = "txtNewRCurveName";
            this.txtNewRCurveName.Size = new System.Drawing.Size(141, 20);
            this.txtNewRCurveName.TabIndex = 1;
            this.txtNewRCurveName.TextChanged += new EventHandler(this.txtNewRCurveName_TextChanged);
            this.txtNewRCurveName.KeyDown += new KeyEventHandler(this.txtNewRCurveName_KeyDown);
            this.comDesiredRes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comDesiredRes.FormattingEnabled = true;
            this.comDesiredRes.Location = new System.Drawing.Point(0xad, 0x85);
            this.comDesiredRes.Name = "comDesiredRes";
            this.comDesiredRes.Size = new System.Drawing.Size(141, 0x15);
            this.comDesiredRes.TabIndex = 2;
            this.comDesiredRes.SelectedIndexChanged += new EventHandler(this.comDesiredRes_SelectedIndexChanged);
            this.numUpDownMaxSpO2.Location = new System.Drawing.Point(0xad, 0xe5);
            NumericUpDown num = this.numUpDownMaxSpO2;
            int[] numArray = new int[4];
            numArray[0] = 30;
            num.Minimum = new decimal(numArray);
            this.numUpDownMaxSpO2.Name = "numUpDownMaxSpO2";
            this.numUpDownMaxSpO2.Size = new System.Drawing.Size(141, 20);
            this.numUpDownMaxSpO2.TabIndex = 4;
            NumericUpDown num2 = this.numUpDownMaxSpO2;
            int[] numArray2 = new int[4];
            numArray2[0] = 0x64;
            num2.Value = new decimal(numArray2);
            this.numUpDownMaxSpO2.ValueChanged += new EventHandler(this.numUpDownMaxSpO2_ValueChanged);
            this.numUpDownMinSpO2.Location = new System.Drawing.Point(0xad, 0xb5);
            NumericUpDown num3 = this.numUpDownMinSpO2;
            int[] numArray3 = new int[4];
            numArray3[0] = 30;
            num3.Minimum = new decimal(numArray3);
            this.numUpDownMinSpO2.Name = "numUpDownMinSpO2";
            this.numUpDownMinSpO2.Size = new System.Drawing.Size(141, 20);
            this.numUpDownMinSpO2.TabIndex = 3;
            NumericUpDown num4 = this.numUpDownMinSpO2;
            int[] numArray4 = new int[4];
            numArray4[0] = 30;
            num4.Value = new decimal(numArray4);
            this.numUpDownMinSpO2.ValueChanged += new EventHandler(this.numUpDownMinSpO2_ValueChanged);
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(7, 230);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "22121::Maximum SpO2%:";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(7, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "22120::Minimum SpO2%:";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(7, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "22119::Desired Resolution:";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(7, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x84, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "22118::R-Curve Name:";
            this.comRCurveNames.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comRCurveNames.FormattingEnabled = true;
            this.comRCurveNames.Location = new System.Drawing.Point(0xad, 37);
            this.comRCurveNames.Name = "comRCurveNames";
            this.comRCurveNames.Size = new System.Drawing.Size(141, 0x15);
            this.comRCurveNames.TabIndex = 0;
            this.comRCurveNames.SelectedIndexChanged += new EventHandler(this.comRCurveNames_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(7, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xc5, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "22117::Start with existing R-Curve?";
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.proSpO2);
            this.groupBox2.Controls.Add(this.lblPerSpO2);
            this.groupBox2.Controls.Add(this.numUpDownRatio);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblProgStatus);
            this.groupBox2.Location = new System.Drawing.Point(0x65, 0x16c);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0x10e, 0x109);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "22125::Find Correct Ratio";
            this.button2.Location = new System.Drawing.Point(9, 0xa9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(0x65, 0x17);
            this.button2.TabIndex = 12;
            this.button2.Text = "22129::< &Previous Step";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Location = new System.Drawing.Point(0x7d, 0xa9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0x65, 0x17);
            this.button1.TabIndex = 11;
            this.button1.Text = "22130::&Next Step >";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.proSpO2.Location = new System.Drawing.Point(9, 0xc6);
            this.proSpO2.Name = "proSpO2";
            this.proSpO2.Size = new System.Drawing.Size(0xd9, 0x17);
            this.proSpO2.Style = ProgressBarStyle.Continuous;
            this.proSpO2.TabIndex = 0x11;
            this.lblPerSpO2.AutoSize = true;
            this.lblPerSpO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPerSpO2.Location = new System.Drawing.Point(0x97, 0x26);
            this.lblPerSpO2.Name = "lblPerSpO2";
            this.lblPerSpO2.Size = new System.Drawing.Size(0x41, 0x19);
            this.lblPerSpO2.TabIndex = 9;
            this.lblPerSpO2.Text = "95 %";
            this.numUpDownRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.numUpDownRatio.ImeMode = ImeMode.NoControl;
            NumericUpDown num5 = this.numUpDownRatio;
            int[] numArray5 = new int[4];
            numArray5[0] = 0x19;
            num5.Increment = new decimal(numArray5);
            this.numUpDownRatio.Location = new System.Drawing.Point(0x8a, 0x5c);
            NumericUpDown num6 = this.numUpDownRatio;
            int[] numArray6 = new int[4];
            numArray6[0] = 0x639c;
            num6.Maximum = new decimal(numArray6);
            this.numUpDownRatio.MaximumSize = new System.Drawing.Size(100, 0);
            this.numUpDownRatio.Name = "numUpDownRatio";
            this.numUpDownRatio.Size = new System.Drawing.Size(0x58, 0x1f);
            this.numUpDownRatio.TabIndex = 10;
            NumericUpDown num7 = this.numUpDownRatio;
            int[] numArray7 = new int[4];
            numArray7[0] = 0x639c;
            num7.Value = new decimal(numArray7);
            this.numUpDownRatio.ValueChanged += new EventHandler(this.numUpDownRatio_ValueChanged);
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(11, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 15);
            this.label7.TabIndex = 6;
            this.label7.Text = "22128::Selected Ratio:";
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.Location = new System.Drawing.Point(11, 0x2b);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "22126::Target SpO2%:";
            this.groupBox3.Controls.Add(this.dataGridSpO2Ratio);
            this.groupBox3.Controls.Add(this.txtRCurveName);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Location = new System.Drawing.Point(0x17f, 0x16c);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(0x148, 0x109);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "22003::R-Curve";
            this.dataGridSpO2Ratio.AllowUserToAddRows = false;
            this.dataGridSpO2Ratio.AllowUserToDeleteRows = false;
            this.dataGridSpO2Ratio.AllowUserToResizeColumns = false;
            this.dataGridSpO2Ratio.AllowUserToResizeRows = false;
            this.dataGridSpO2Ratio.BackgroundColor = System.Drawing.Color.White;
            this.dataGridSpO2Ratio.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridSpO2Ratio.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSpO2Ratio.Columns.AddRange(new DataGridViewColumn[] { this.SpO2, this.Ratio });
            this.dataGridSpO2Ratio.Location = new System.Drawing.Point(0x83, 0x30);
            this.dataGridSpO2Ratio.MultiSelect = false;
            this.dataGridSpO2Ratio.Name = "dataGridSpO2Ratio";
            this.dataGridSpO2Ratio.ReadOnly = true;
            this.dataGridSpO2Ratio.RowHeadersVisible = false;
            this.dataGridSpO2Ratio.Size = new System.Drawing.Size(0xb8, 0xb9);
            this.dataGridSpO2Ratio.TabIndex = 0x10;
            this.dataGridSpO2Ratio.TabStop = false;
            this.dataGridSpO2Ratio.CellClick += new DataGridViewCellEventHandler(this.dataGridSpO2Ratio_CellClick);
            this.dataGridSpO2Ratio.KeyDown += new KeyEventHandler(this.dataGridSpO2Ratio_KeyDown);
            this.SpO2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.SpO2.Name = "SpO2";
            this.SpO2.ReadOnly = true;
            this.SpO2.Resizable = DataGridViewTriState.False;
            this.SpO2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Ratio.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Ratio.Name = "Ratio";
            this.Ratio.ReadOnly = true;
            this.Ratio.Resizable = DataGridViewTriState.False;
            this.Ratio.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.txtRCurveName.BackColor = System.Drawing.SystemColors.Window;
            this.txtRCurveName.Cursor = Cursors.IBeam;
            this.txtRCurveName.Location = new System.Drawing.Point(0x83, 20);
            this.txtRCurveName.MaxLength = 20;
            this.txtRCurveName.Name = "txtRCurveName";
            this.txtRCurveName.Size = new System.Drawing.Size(0xb8, 20);
            this.txtRCurveName.TabIndex = 14;
            this.txtRCurveName.KeyDown += new KeyEventHandler(this.txtRCurveName_KeyDown);
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(7, 0x30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x6f, 15);
            this.label9.TabIndex = 5;
            this.label9.Text = "22133::Ratio Table";
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(7, 0x15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x81, 15);
            this.label8.TabIndex = 4;
            this.label8.Text = "22132::R-Curve Name";
            this.btnBack.Location = new System.Drawing.Point(475, 0x148);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "22122::< &Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x2d2, 360);
            base.Controls.Add(this.btnBack);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.lblHelpText);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "CreateRCurve";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "22114::SpO2 R-Curve";
            base.Load += new EventHandler(this.CreateRCurve_Load);
            base.FormClosing += new FormClosingEventHandler(this.CreateRCurve_FormClosing);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.numUpDownMaxSpO2.EndInit();
            this.numUpDownMinSpO2.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.numUpDownRatio.EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)this.dataGridSpO2Ratio).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Snaps the maximum to the resolution step and, for a new curve, stores it in
        /// rTempRCurve.MaxSpO2. A change raised while another guarded handler holds Init is neither
        /// snapped nor stored.
        /// </summary>
        private void numUpDownMaxSpO2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.Init)
                {
                    this.Init = true;
                    // High resolution (index 0) accepts any whole value.
                    if (this.comDesiredRes.SelectedIndex != 0)
                    {
                        if (this.comDesiredRes.SelectedIndex == 1)
                        {
                            if ((this.numUpDownMaxSpO2.Value % 5M) != 0M)
                            {
                                // Snaps the maximum to a multiple of 5 with half-to-even rounding.
                                // Example: 37 becomes 35 and 38 becomes 40. The Init flag stops
                                // the ValueChanged raised by this assignment from re-entering.
                                this.numUpDownMaxSpO2.Value = Convert.ToInt32((decimal)(this.numUpDownMaxSpO2.Value / 5M)) * 5;
                            }
                        }
                        else if ((this.numUpDownMaxSpO2.Value % 10M) != 0M)
                        {
                            // Snaps to a multiple of 10, half to even. Example: 35 becomes 40, and
                            // 45 also becomes 40.
                            this.numUpDownMaxSpO2.Value = Convert.ToInt32((decimal)(this.numUpDownMaxSpO2.Value / 10M)) * 10;
                        }
                    }
                    // Only a new curve (index 0) takes the maximum into rTempRCurve here. For an
                    // existing curve the value is read when Next is pressed.
                    if (this.comRCurveNames.SelectedIndex == 0)
                    {
                        this.rTempRCurve.MaxSpO2 = Convert.ToInt32(this.numUpDownMaxSpO2.Value);
                    }
                    else
                    {
                        BraviVan.RCurve curve = this.ExistingRCurves[this.comRCurveNames.SelectedIndex - 1];
                        int num = Convert.ToInt32(this.numUpDownMaxSpO2.Value);
                    }
                    this.Init = false;
                }
            }
            catch (Exception exception)
            {
                // Init is cleared on failure too. Otherwise every later change on all three
                // spinners would be ignored.
                this.Init = false;
            }
        }

        /// <summary>
        /// Applies the same snapping and storage rule to the minimum. Example at Medium: 32 becomes
        /// 30 and 33 becomes 35, because Convert.ToInt32 rounds 6.4 down and 6.6 up.
        /// </summary>
        private void numUpDownMinSpO2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.Init)
                {
                    this.Init = true;
                    if (this.comDesiredRes.SelectedIndex != 0)
                    {
                        if (this.comDesiredRes.SelectedIndex == 1)
                        {
                            if ((this.numUpDownMinSpO2.Value % 5M) != 0M)
                            {
                                this.numUpDownMinSpO2.Value = Convert.ToInt32((decimal)(this.numUpDownMinSpO2.Value / 5M)) * 5;
                            }
                        }
                        else if ((this.numUpDownMinSpO2.Value % 10M) != 0M)
                        {
                            this.numUpDownMinSpO2.Value = Convert.ToInt32((decimal)(this.numUpDownMinSpO2.Value / 10M)) * 10;
                        }
                    }
                    if (this.comRCurveNames.SelectedIndex == 0)
                    {
                        // Only the new-curve case writes back, which lets MiniSpO2 follow the
                        // spinner before Next is pressed.
                        this.rTempRCurve.MiniSpO2 = Convert.ToInt32(this.numUpDownMinSpO2.Value);
                    }
                    else
                    {
                        BraviVan.RCurve curve = this.ExistingRCurves[this.comRCurveNames.SelectedIndex - 1];
                        int num = Convert.ToInt32(this.numUpDownMinSpO2.Value);
                    }
                    this.Init = false;
                }
            }
            catch (Exception exception)
            {
                this.Init = false;
            }
        }

        /// <summary>
        /// Keeps the ratio on the 25 grid, copies it into iSelRatio and sends it straight to the
        /// device, so the monitor reacts as the user turns the spinner. It also runs whenever code
        /// sets Value, as UpdateScreen, btnNext_Click, button1_Click and button2_Click do.
        /// </summary>
        private void numUpDownRatio_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The control stays disabled while the command is sent and is re-enabled in
                // finally. This one send has no retry and its reply is not checked, unlike the
                // three-try loops elsewhere.
                this.numUpDownRatio.Enabled = false;
                // While Init is held, the change is ignored: no snapping, no update of iSelRatio
                // and no RATIO command.
                if (!this.Init)
                {
                    this.Init = true;
                    if ((this.numUpDownRatio.Value % 25M) != 0M)
                    {
                        // Convert.ToInt32 on a decimal rounds to the nearest integer, half to
                        // even. Example: 5013 / 25 = 200.52, which becomes 201, giving a ratio of
                        // 5025. The Init flag makes the ValueChanged raised by this assignment
                        // return without sending twice.
                        this.numUpDownRatio.Value = Convert.ToInt32((decimal)(this.numUpDownRatio.Value / 25M)) * 0x19;
                    }
                    // button1_Click stores this value as the confirmed ratio for the current
                    // point.
                    this.iSelRatio = Convert.ToInt32(this.numUpDownRatio.Value);
                    string str = string.Empty;
                    if (this._isWireless)
                    {
                        this._wirelessUtility.SendCommand("RATIO=" + this.iSelRatio.ToString("00000"));
                    }
                    else
                    {
                        this.ftdiDevice.SendReceiveCommand("RATIO=" + this.iSelRatio.ToString("00000") + "\r\n", 1);
                    }
                    this.Init = false;
                }
            }
            catch (Exception exception)
            {
                this.Init = false;
            }
            finally
            {
                // Runs on the ignored path too, so the spinner is usable again after every change.
                this.numUpDownRatio.Enabled = true;
            }
        }

        private void txtNewRCurveName_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressed keys never reach the name text, which later becomes a file name in
            // SaveRCurve. KeyData is compared with modifiers included, so that one code matches
            // only when no modifier is held.
            if (((((((e.KeyCode == Keys.Divide) || (e.KeyCode == Keys.OemBackslash)) || ((e.KeyCode == Keys.OemPipe) || (e.KeyCode == Keys.OemQuestion))) || (((e.KeyCode == Keys.OemQuotes) || (e.KeyCode == Keys.OemSemicolon)) || (Convert.ToInt32(e.KeyData) == 0x6a))) || ((Convert.ToInt32(e.KeyValue) == 190) || (Convert.ToInt32(e.KeyValue) == 0xbc))) || (Convert.ToInt32(e.KeyValue) == 0xba)))
            {
                // Setting SuppressKeyPress also sets Handled, so no character is inserted for
                // these keys.
                e.SuppressKeyPress = true;
            }
        }

        private void txtNewRCurveName_TextChanged(object sender, EventArgs e)
        {
            // A whitespace-only name enables Next here but is rejected by the Trim check in
            // btnNext_Click.
            this.btnNext.Enabled = this.txtNewRCurveName.Text != "";
        }

        /// <summary>
        /// Same key filter as txtNewRCurveName_KeyDown, so the two must be changed together. The
        /// name typed here becomes the default save file name.
        /// </summary>
        private void txtRCurveName_KeyDown(object sender, KeyEventArgs e)
        {
            if (((((((e.KeyCode == Keys.Divide) || (e.KeyCode == Keys.OemBackslash)) || ((e.KeyCode == Keys.OemPipe) || (e.KeyCode == Keys.OemQuestion))) || (((e.KeyCode == Keys.OemQuotes) || (e.KeyCode == Keys.OemSemicolon)) || (Convert.ToInt32(e.KeyData) == 0x6a))) || ((Convert.ToInt32(e.KeyValue) == 190) || (Convert.ToInt32(e.KeyValue) == 0xbc))) || (Convert.ToInt32(e.KeyValue) == 0xba)))
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Saves under the name from the step-1 box. The default file is the name plus ".prv", or
        /// the loaded file's name when one was chosen.
        /// </summary>
        private void SaveRCurve()
        {
            try
            {
                // The step-1 name replaces the curve name before the dialog opens, whether or not
                // the save completes.
                this.rTempRCurve.RCurveName = this.txtRCurveName.Text;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "*.prv";
                if (this.sFileName.Length == 0)
                {
                    dialog.FileName = this.rTempRCurve.RCurveName + ".prv";
                }
                else
                {
                    dialog.FileName = this.sFileName;
                }
                dialog.Filter = "R-Curve Files (*.prv) | *.prv";
                // The dialog opens in the folder LoadRCurveInComboBox scans, so a file saved there
                // appears in the list the next time step 0 is laid out.
                dialog.InitialDirectory = this.GetProSimMiniLibraryPath() + @"\RCurve";
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // Append is false, so an existing file is overwritten.
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(dialog.FileName, false);
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(BraviVan.RCurve));
                    // The whole rTempRCurve is written as XML in the same format
                    // LoadRCurveInComboBox reads back.
                    serializer.Serialize(writer, this.rTempRCurve);
                    writer.Close();
                    // The flag is set only after a confirmed write, so cancelling the dialog keeps
                    // the save prompt in btnNext.
                    this.IsRCurveSaved = true;
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a write error, is shown with the exception's message, and
                // IsRCurveSaved then stays false.
                MessageBox.Show(exception.Message, GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Upload handshake: send RCURVELOAD, wait for a "%" prompt, send the curve, then wait for
        /// a "*" acknowledgement. Every outcome is reported with a message box.
        /// </summary>
        private void UploadRCurve()
        {
            try
            {
                // Holds the handshake command at first and is reused later for the payload.
                string sCommand = "RCURVELOAD";
                string str2 = string.Empty;
                string strDataFromInst = string.Empty;
                bool flag = false;
                // On Wi-Fi no separate RCURVELOAD is sent. The loop below sends it through
                // SendCommand and checks the reply.
                if (this._isWireless)
                {
                    flag = true;
                }
                else
                {
                    for (int i = 0; i < 3; i++)
                    {
                        // SendData is tried up to three times. No reply is read here; the loop
                        // below collects it.
                        flag = this.ftdiDevice.SendData("RCURVELOAD\r\n");
                        if (flag)
                        {
                            break;
                        }
                    }
                }
                if (flag)
                {
                    // Counts silent USB reads, or on Wi-Fi the number of RCURVELOAD sends.
                    int noResTimeout = 0;
                    while (true)
                    {
                        uint nBytesRead = 0;
                        if (this._isWireless)
                        {
                            // Each Wi-Fi pass sends RCURVELOAD again and replaces the previous
                            // reply.
                            strDataFromInst = this._wirelessUtility.SendCommand("RCURVELOAD");
                            noResTimeout++;
                        }
                        else
                        {
                            // USB replies are appended because the "%" may arrive split across
                            // reads.
                            strDataFromInst += this.ftdiDevice.ReadDataInString(out nBytesRead);
                        }
                        if (strDataFromInst.Contains("%"))
                        {
                            break;
                        }
                        if (!this._isWireless)
                        {
                            // Any bytes, even without "%", reset the silence count, so a device
                            // that keeps sending other text keeps the loop running.
                            if (nBytesRead > 0)
                            {
                                noResTimeout = 0;
                            }
                            else
                            {
                                noResTimeout++;
                                System.Threading.Thread.Sleep(100);
                            }
                            // USB gives up after three empty reads in a row, each followed by a
                            // 100 ms pause. Any bytes reset the count.
                            if (noResTimeout >= 3)
                            {
                                break;
                            }
                        }
                        else if (noResTimeout >= 3)
                        {
                            // Wi-Fi gives up after three sends without a "%" in the reply, with no
                            // pause between them.
                            break;
                        }
                        // DoEvents keeps the form responsive between polls.
                        Application.DoEvents();
                    }
                }
                // Without the "%" prompt nothing is sent, and the same failure message appears as
                // for a failed send.
                if (strDataFromInst.Contains("%"))
                {
                    // Payload: a header line, the name cut to 20 characters, then 101
                    // comma-separated ratios for SpO2 0 to 100. Ratio must therefore hold at least
                    // 101 entries.
                    sCommand = "MFT_RCURVE,01" + Environment.NewLine;
                    // Names of up to 20 characters go out whole, and longer ones are cut to their
                    // first 20.
                    if (this.rTempRCurve.RCurveName.Length > 20)
                    {
                        sCommand = sCommand + this.rTempRCurve.RCurveName.Substring(0, 20) + Environment.NewLine;
                    }
                    else
                    {
                        sCommand = sCommand + this.rTempRCurve.RCurveName + Environment.NewLine;
                    }
                    // Indices 0 to 100 are sent whatever range was tuned. Entries outside that
                    // range hold the 0x639c filler set in btnNext_Click.
                    for (int i = 0; i <= 100; i++)
                    {
                        str2 = str2 + this.rTempRCurve.Ratio[i].ToString() + ",";
                    }
                    // Removes the trailing comma, so "25500,5000," becomes "25500,5000".
                    str2 = str2.Remove(str2.Length - 1, 1);
                    sCommand += str2;
                    flag = false;
                    if (this._isWireless)
                    {
                        flag = true;
                    }
                    else
                    {
                        // The blank line after the data ends the transfer.
                        flag = this.ftdiDevice.SendData(sCommand + "\r\n\r\n");
                    }
                    if (flag)
                    {
                        // From here on, each USB read replaces the buffer instead of adding to it,
                        // so the "*" must arrive within a single read.
                        strDataFromInst = string.Empty;
                        uint noResTimeout = 0;
                        while (true)
                        {
                            uint nBytesRead = 0;
                            if (this._isWireless)
                            {
                                // Wi-Fi resends the whole payload on each pass, at most three
                                // times.
                                strDataFromInst = this._wirelessUtility.SendReceiveCommandProSim(sCommand + "\r\n\r\n", 1000);
                                noResTimeout++;
                            }
                            else
                            {
                                strDataFromInst = this.ftdiDevice.ReadDataInString(out nBytesRead);
                            }
                            if (strDataFromInst.Contains("*"))
                            {
                                break;
                            }
                            if (this._isWireless)
                            {
                                if (noResTimeout >= 3)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (nBytesRead > 0)
                                {
                                    noResTimeout = 0;
                                }
                                else
                                {
                                    noResTimeout++;
                                    System.Threading.Thread.Sleep(1000);
                                }
                                // On USB, three empty reads with 1 s pauses end the wait for "*".
                                if (noResTimeout >= 3)
                                {
                                    break;
                                }
                            }
                            Application.DoEvents();
                        }
                        // The outcome rests only on the last reply read.
                        if (strDataFromInst.Contains("*"))
                        {
                            MessageBox.Show(GTranslate2.Translate("22012::R-Curve sent successfully to ProSim 8"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // No "*" after the data gives this message. A failed send or a missing
                            // prompt gives the other failure text below.
                            MessageBox.Show(GTranslate2.Translate("22042::Failed to send R-Curve to ProSim 8"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show(GTranslate2.Translate("22014::Failed sending R-Curve to ProSim 8"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(GTranslate2.Translate("22014::Failed sending R-Curve to ProSim 8"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
            }
        }
    }
}
