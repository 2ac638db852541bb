/*
 * Constructs the test guide window and handles its events. The constructor wires toolbar, pane and
 * rich text events to handlers. The resize handlers divide the pane's coordinates by 15 to place
 * the rich text box, the wizard and the result control. A toolbar click goes to ProcessBtn, a
 * change of standard goes to the result control, and result-view events are relayed as this form's
 * internal events. IsTestExist is the recursive search used for the zero-pressure menu entry.
 */
using Ansur_Wifi_Utility;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AnsurProSimPlugIn
{
    [Serializable]
    public partial class TestGuide : Form
    {
        public TestGuide()
        {
            this.InitializeComponent();
            // Both ButtonClick handlers run: the one wired in InitializeComponent is empty, and
            // this one calls ProcessBtn.
            this.axtgToolbar.StandardSelectionChange += new EventHandler(this.axtgToolbar_StandardSelectionChange);
            this.axtgToolbar.ButtonClick += new AxrenmeLia.__XTgToolbar_ButtonClickEventHandler(this.axtgToolbar_ButtonClick);
            this.axtgCPane.ResizeRTFPane += new AxrenmeLia.__XTgContentPane_ResizeRTFPaneEventHandler(this.axtgCPane_ResizeRTFPane);
            this.axtgCPane.TabClick += new AxrenmeLia.__XTgContentPane_TabClickEventHandler(this.axtgCPane_TabClick);
            this.rtbEdit.LinkClicked += new LinkClickedEventHandler(this.rtbEdit_LinkClicked);
        }

        private void axtgCPane_ResizeRTFPane(object sender, AxrenmeLia.__XTgContentPane_ResizeRTFPaneEvent e)
        {
            try
            {
                // Pane units are divided by 15. Example: e.x 150 gives 10. e.dx 9000 gives 600,
                // minus 13 and minus the wizard's 181 width, which leaves 406 for the text box.
                this.rtbEdit.SetBounds((int) e.x / 15, (int) e.y / 15, ((int) e.dx / 15) - 13 - this.axtwTestWiz.Width, (int) e.dy / 15);
                // Reduces e.dx by 195 plus 15 times the wizard width. Example: 9000 - 195 - 2715 =
                // 6090.
                e.dx = (e.dx - 195f) - (this.axtwTestWiz.Width * 15);
                // The wizard sits 5 units to the right of the text box and shares its top and
                // height.
                this.axtwTestWiz.SetBounds((this.rtbEdit.Left + this.rtbEdit.Width) + 5, this.rtbEdit.Top, this.axtwTestWiz.Width, this.rtbEdit.Height);
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        [STAThread]
        private void axtgCPane_ResizeResultView(object sender, AxrenmeLia.__XTgContentPane_ResizeResultViewEvent e)
        {
            try
            {
                // Same divide-by-15 scaling; the width loses another 15. Example: width 9000
                // becomes 585.
                this._ctlResult.SetBounds((int) e.left / 15, (int) e.top / 15, ((int) e.width / 15) - 15, (int) e.height / 15);
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        private void axtgCPane_TabClick(object sender, AxrenmeLia.__XTgContentPane_TabClickEvent e)
        {
            try
            {
                // Both panels are hidden on every tab change. Only the instructions tab shows them
                // again.
                this.rtbEdit.Visible = false;
                this.axtwTestWiz.Visible = false;
                if (e.eTab == renmeLia.ETgContentPaneTab.ctgInstructionsTab)
                {
                    if (this.axtgCPane.DotNetRtf)
                    {
                        this.rtbEdit.Visible = true;
                    }
                    // The wizard is shown only while Start is enabled, which matches Perform
                    // hiding it when no runnable test was found.
                    if (this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled)
                    {
                        this.axtwTestWiz.Visible = true;
                    }
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        [STAThread]
        private void axtgToolbar_ButtonClick(object sender, AxrenmeLia.__XTgToolbar_ButtonClickEvent e)
        {
            try
            {
                this.ProcessBtn(e.btn, e.fAccelerator);
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        private void axtgToolbar_ButtonClick_1(object sender, AxrenmeLia.__XTgToolbar_ButtonClickEvent e)
        {
        }

        [STAThread]
        private void axtgToolbar_StandardSelectionChange(object sender, EventArgs e)
        {
            try
            {
                // Non-group IDs re-evaluate the single result against the chosen standard, while
                // ID 100 recomputes limits across the whole container in the result view.
                if (this._iProSimResult != null)
                {
                    if (this._iteMainElement.TestID != 100)
                    {
                        this._iProSimResult.SelectStandard(((renmeLia._CTgStandardSel) this.axtgToolbar.StandardSelection).GroupName, ((renmeLia._CTgStandardSel) this.axtgToolbar.StandardSelection).CompleteName, ((renmeLia._CTgStandardSel) this.axtgToolbar.StandardSelection).CalculateLimits);
                    }
                    else if (this._ctlResult is ResultView)
                    {
                        ((ResultView) this._ctlResult).ShowLimits((AnsurTypeLib.ITestContainer) this._iteMainElement, ((renmeLia._CTgStandardSel) this.axtgToolbar.StandardSelection).GroupName, ((renmeLia._CTgStandardSel) this.axtgToolbar.StandardSelection).CompleteName, ((renmeLia._CTgStandardSel) this.axtgToolbar.StandardSelection).CalculateLimits);
                    }
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Refreshes the flag from the result view when there is one; otherwise it returns the last
        /// value set through EnableStopStep.
        /// </summary>
        internal bool BoolStopSTep()
        {
            if (this._ctlResult is ResultView)
            {
                this._IsStopStepClick = ((ResultView) this._ctlResult).IsStopStepCliked;
            }
            return this._IsStopStepClick;
        }

        /// <summary>
        /// Searches a container for a test ID. Only elements whose PlugInID is "ProSim" are
        /// examined, and only those groups are searched further. Once blnExists is true, later
        /// elements are skipped. Example: [ProSim group containing the ID, other test] sets the
        /// flag inside the recursion, and the outer loop then skips the other test.
        /// </summary>
        private void IsTestExist(ref bool blnExists, int intTestID, AnsurTypeLib.ITestContainer iteOwner)
        {
            foreach (AnsurTypeLib.ITestElement element in iteOwner)
            {
                if ((element.PlugInID == "ProSim") && !blnExists)
                {
                    blnExists = element.TestID == intTestID;
                    if (!blnExists && (element is TestGroup))
                    {
                        this.IsTestExist(ref blnExists, intTestID, (AnsurTypeLib.ITestContainer) element);
                    }
                }
            }
        }

        private void rtbEdit_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Opens the clicked link with the shell's "open" verb, showing any failure in a
                // message box.
                GlobalAPIs.ShellExecute(IntPtr.Zero, "open", e.LinkText, string.Empty, string.Empty, 1);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        private void TestGuide_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        [STAThread]
        private void TestGuide_Load(object sender, EventArgs e)
        {
            try
            {
                // Applies the resize layout once at load, so the pane fills the area above the
                // toolbar before the user resizes.
                this.TestGuide_Resize(sender, e);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        private void TestGuide_MoveNext(object sender, EventArgs e)
        {
            this.MoveNext(sender, e);
        }

        private void TestGuide_MovePrevious(object sender, EventArgs e)
        {
            this.MovePrevious(sender, e);
        }

        private void TestGuide_Repeat(object sender, EventArgs e)
        {
            this.Repeat(sender, e);
        }

        [STAThread]
        private void TestGuide_Resize(object sender, EventArgs e)
        {
            try
            {
                // The pane spans the form's width and stops at the toolbar's top edge.
                this.axtgCPane.SetBounds(0, 0, base.Width, this.axtgToolbar.Top);
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        private void TestGuide_StandardsChanged(object sender, AnsurProSimVti.EventArguments e)
        {
            // Copies the names into locals because SetStandardName takes them by ref.
            string strAName = e.AlphaName;
            string strCName = e.CompleteName;
            this.axtgToolbar.StatusBar.SetStandardName(ref strAName, ref strCName);
        }

        private void TestGuide_StopStep(object sender, EventArgs e)
        {
            // A stop request from the result view is passed on as StopTest, the same event the
            // Stop button raises.
            this.StopTest(sender, e);
        }

        private void TestGuide_StopStepStatus(object sender, EventArgs e)
        {
            this.StopStepStatus(sender, e);
        }

        private void TestGuide_UpdateData(object sender, AnsurProSimVti.EventArguments e)
        {
            this.UpdateData(sender, e);
        }

        private void TestGuide_UpdateStatus(object sender, EventArgs e)
        {
            try
            {
                // Raised with this form as sender; the other relays pass the result control's
                // sender through.
                this.ChangeStatus(this, EventArgs.Empty);
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }
    }
}
