// Stand-in for the ActiveX wrapper AxansurView.AxXTestGuideSettings (the host's test guide button
// settings of a test), written as a plain WinForms control because Mono cannot show an AxHost. It
// offers the two buttons a test guide may show besides the run buttons, Skip and N/A, and raises
// Change when the user ticks or clears one. The plug-in calls no member that hands it a test's
// settings, so the choice stays in the control.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxansurView
{
    public class AxXTestGuideSettings : UserControl, ISupportInitialize
    {
        private readonly CheckBox _chkSkip = new CheckBox();
        private readonly CheckBox _chkNA = new CheckBox();

        public event EventHandler Change;

        public AxXTestGuideSettings()
        {
            _chkSkip.Text = "Skip";
            _chkNA.Text = "N/A";
            _chkSkip.SetBounds(4, 4, 140, 22);
            _chkNA.SetBounds(4, 30, 140, 22);
            _chkSkip.Checked = _chkNA.Checked = true;
            _chkSkip.CheckedChanged += OnChecked;
            _chkNA.CheckedChanged += OnChecked;
            Controls.Add(_chkSkip);
            Controls.Add(_chkNA);
        }

        /// <summary>The saved state of the ActiveX control; nothing is read from it.</summary>
        public AxHost.State OcxState { get; set; }

        private void OnChecked(object sender, EventArgs e)
        {
            if (Change != null)
            {
                Change(this, EventArgs.Empty);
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
