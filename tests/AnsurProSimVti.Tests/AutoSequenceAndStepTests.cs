/*
 * Runs the ProSimVti driver against the simulated instrument to check auto-sequence control and
 * the two step windows. The first test uploads a two-step sequence over a raw FTDIDevice. It then
 * starts, moves, pauses, continues and stops the sequence, reading AutoSeqData after each call and
 * the command log at the end. The other two tests queue scripted user actions with User.When
 * before the call that opens the window, and check the driver's properties once that call returns.
 * A Watchdog closes any window still open after 20 s.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AnsurProSimVti.Tests
{
    public class AutoSequenceAndStepTests
    {
        [Fact]
        public void AutoSequenceIsStartedMovedPausedAndStopped()
        {
            using (SimulatedInstrument sim = new SimulatedInstrument())
            {
                // The sequence goes into the instrument the way the program uploads it.
                using (FTDIDevice ftdi = new FTDIDevice())
                {
                    Assert.True(ftdi.Connect(true));
                    // A row of 65 comma-separated zero fields, used for both steps.
                    string strRow = string.Join(",", Enumerable.Repeat("0", 65));
                    ftdi.SendData("AUTOSEQLOAD\r\n");
                    // Header line, sequence name, then two rows, each followed by a value and a
                    // step name. The empty line at the end closes the upload.
                    ftdi.SendData("MFT_AUTOSEQUENCE,03\r\nSepsis\r\n" + strRow + ",30,Step 1\r\n" + strRow + ",40,Step 2\r\n\r\n");
                    uint uiRead;
                    // "%" answers the load command and "*" acknowledges the uploaded data.
                    Assert.Equal("%\r\n*\r\n", ftdi.ReadDataInString(out uiRead));
                }

                ProSimVti proSim = SimulatedInstrument.Connect();
                // The argument goes to the instrument as AUTOSEQSTART=00010, which is checked in
                // the command log below.
                proSim.RunAutoSequence("00010");
                // While running, AutoSeqData starts with the current step number and RUNNING.
                Assert.StartsWith("1,RUNNING,", proSim.AutoSeqData);
                proSim.MoveNextStep();
                Assert.StartsWith("2,RUNNING,", proSim.AutoSeqData);
                proSim.PauseStep();
                // Paused is neither running nor stopped: nothing for the caller to show.
                Assert.Equal(string.Empty, proSim.AutoSeqData);
                proSim.ContinueStep();
                Assert.StartsWith("2,RUNNING,", proSim.AutoSeqData);
                proSim.MovePreviousStep();
                Assert.StartsWith("1,RUNNING,", proSim.AutoSeqData);
                proSim.StopStep();
                // After the stop, the data keeps the step number and shows STOPPED.
                Assert.Equal("1,STOPPED,0", proSim.AutoSeqData);
                Assert.Contains("AUTOSEQSTART=00010", sim.Commands);
                // The stop is followed by LOCAL and then a status query, in that order.
                Assert.Equal(new[] { "AUTOSEQSTOP", "LOCAL", "AUTOSEQSTAT" }, sim.Commands.Skip(sim.Commands.Length - 3));
                proSim.DisConnect();
            }
        }

        [Fact]
        public void StepScreenReturnsWhatWasEntered()
        {
            using (new SimulatedInstrument())
            using (new Watchdog())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                // Two steps, so the second Next is the last step and its Next closes the window.
                proSim.NoOfSteps = 2;
                // "%" splits the string into groups. This step has two value fields and two
                // checks, which matches txtValue1/2 and chkPass1/chkFail2 used below.
                proSim.MeasurementDescriptions = "Output voltage|Current|%Display on|Beep on|%5.0|0.5|%x|x|";
                List<string> lstAtNext = new List<string>();
                // The next step has one value and one check, which the user leaves clear.
                proSim.Next += (s, e) => { lstAtNext.Add(proSim.MeasurementData); proSim.MeasurementDescriptions = "Frequency|%Display on|%50|%x|"; };
                User.When(() => User.Find<TextBox>("txtValue1") != null, () =>
                {
                    User.Find<TextBox>("txtValue1").Text = "5.5";
                    User.Find<TextBox>("txtValue2").Text = "0.7";
                    // Checking Pass on the first check and Fail on the second gives 1 and 0 in the
                    // returned data.
                    User.Find<CheckBox>("chkPass1").Checked = true;
                    User.Find<CheckBox>("chkFail2").Checked = true;
                    User.Find<Button>("btnNext").PerformClick();
                    User.Find<TextBox>("txtValue1").Text = "49";
                    User.Find<Button>("btnNext").PerformClick();
                    // The last step: Next closes the screen.
                    User.Find<Button>("btnNext").PerformClick();
                });
                proSim.DisplayStepScreen();
                // Values come first, then "%" and the check states. Step 1 gives "5.5|0.7|%1|0|".
                // Step 2 gives "49|%0|", because its check was left clear and still reads 0.
                Assert.Equal(new[] { "5.5|0.7|%1|0|", "49|%0|" }, lstAtNext);
                // Next fired twice, so StepNumber ends equal to NoOfSteps.
                Assert.Equal(2, proSim.StepNumber);
                proSim.DisConnect();
            }
        }

        [Fact]
        public void StepContainerReturnsTheChecksAndValuesEntered()
        {
            using (new SimulatedInstrument())
            using (new Watchdog())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                // Rows: 1 Defibrillator, 2 Energy delivered (pass/fail), 3 Pacer, 4 Capture
                // (pass/fail), 5 Heart rate (a value).
                string strStep = "Defibrillator\\Energy delivered@|Pacer\\Capture@|Heart rate|%x|";
                User.When(() => User.Find<Control>("axvgBalGrid") != null, () =>
                {
                    AxdorneVan.AxvbalGrid grid = User.Find<AxdorneVan.AxvbalGrid>("axvgBalGrid");
                    // Clicking the second column of row 2 sets that row to Pass.
                    Click(grid, 2, 2);
                    // Clicking the value row opens txtEdit. btnOk then stores the typed 72.
                    Click(grid, 5, 2);
                    User.Find<TextBox>("txtEdit").Text = "72";
                    User.Find<Button>("btnOk").PerformClick();
                });
                // The result has one field per pass/fail or value row, in row order.
                proSim.DisplayStepContainer(strStep, 2, "Check the monitor", "Sepsis");
                // Clicked Pass stays Pass; the row left unchecked is Fail.
                Assert.Equal("Pass|Fail|72|", proSim.StepContainerData);

                // Skipping enters nothing, so both checks come back Fail and the value field is
                // empty.
                User.When(() => User.Find<Button>("btnSkip") != null, () => User.Find<Button>("btnSkip").PerformClick());
                proSim.DisplayStepContainer(strStep, 3, "Check the monitor", "Sepsis");
                Assert.Equal("Fail|Fail||", proSim.StepContainerData);

                // Ten values: the reading in the tenth row comes back too.
                User.When(() => User.Find<Control>("axvgBalGrid") != null, () =>
                {
                    Click(User.Find<AxdorneVan.AxvbalGrid>("axvgBalGrid"), 10, 2);
                    User.Find<TextBox>("txtEdit").Text = "9";
                    User.Find<Button>("btnOk").PerformClick();
                });
                // Ten rows a to j, all of them values.
                proSim.DisplayStepContainer("a|b|c|d|e|f|g|h|i|j%x|", 4, "Check the monitor", "Sepsis");
                // Nine empty fields, then the 9 typed into row 10.
                Assert.Equal("|||||||||9|", proSim.StepContainerData);
                proSim.DisConnect();
            }
        }

        /// <summary>A left click in the middle of a grid cell.</summary>
        private static void Click(AxdorneVan.AxvbalGrid grid, int intRow, int intCol)
        {
            int intLeft = 0, intTop = 0, intWidth = 0, intHeight = 0;
            grid.CellBoundary(intRow, intCol, ref intLeft, ref intTop, ref intWidth, ref intHeight);
            // The mouse position is the cell's midpoint divided by 15. For example, left 300 and
            // width 600 give x = (300 + 300) / 15 = 40.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (intLeft + intWidth / 2) / 15, (intTop + intHeight / 2) / 15, 0);
            foreach (string strEvent in new[] { "OnMouseDown", "OnMouseUp" })
            {
                // OnMouseDown and OnMouseUp are protected members of Control, so they are invoked
                // through reflection. Down comes before up, as in a real click.
                typeof(Control).GetMethod(strEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            }
        }
    }
}
