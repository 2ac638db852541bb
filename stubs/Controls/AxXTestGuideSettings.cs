// Stand-in for the ActiveX wrapper AxansurView.AxXTestGuideSettings (the host's test guide button
// settings of a test), written as a plain WinForms control because Mono cannot show an AxHost. It
// offers the two buttons a test guide may show besides the run buttons, Skip and N/A: ShowSettings
// hands it a test's settings (the host's CTestGuideSettingsClass, EnableButton bit 1 Skip, bit 2
// N/A), whose buttons it shows ticked; a tick the user sets or clears is stored in those settings
// and raises Change.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AnsurTypeLib;
using ansurCore;

namespace AxansurView
{
    public class AxXTestGuideSettings : UserControl, ISupportInitialize
    {
        private readonly CheckBox _chkSkip = new CheckBox();
        private readonly CheckBox _chkNA = new CheckBox();
        private ITestGuideSettings _itgSettings;
        private bool _boolShowing;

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

        /// <summary>Shows the buttons the settings offer; later ticks are stored in them.</summary>
        public void ShowSettings(ITestGuideSettings itgSettings)
        {
            _itgSettings = itgSettings;
            _boolShowing = true;
            _chkSkip.Checked = itgSettings == null || (itgSettings.EnableButton & 1) != 0;
            _chkNA.Checked = itgSettings == null || (itgSettings.EnableButton & 2) != 0;
            _boolShowing = false;
        }

        private void OnChecked(object sender, EventArgs e)
        {
            if (_boolShowing)
            {
                return;
            }
            CTestGuideSettingsClass tgs = _itgSettings as CTestGuideSettingsClass;
            if (tgs != null)
            {
                tgs.EnableButton = (_chkSkip.Checked ? 1 : 0) | (_chkNA.Checked ? 2 : 0);
            }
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
