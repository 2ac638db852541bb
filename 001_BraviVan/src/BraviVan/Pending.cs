// Compile-level pieces only, so that BraviVan builds before the work that makes them real is done:
// issue 5 writes the forms AskFileNames and AskRCurvesNames, issue 6 the Presets tab (DownloadPreset
// and the handlers its designer wires). Each replaces its part of this file with the real code and
// deletes what is left. Until then the two forms refuse to be made (their callers catch that) and
// the Presets tab does nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BraviVan
{
    internal class AskFileNames : Form
    {
        public AskFileNames(List<string> lstNames, bool boolValue, int intValue)
        {
            throw new NotImplementedException("AskFileNames");
        }

        public bool CancelClicked
        {
            get { throw new NotImplementedException("AskFileNames"); }
        }

        public string[] GetFileNames()
        {
            throw new NotImplementedException("AskFileNames");
        }
    }

    internal class AskRCurvesNames : Form
    {
        public AskRCurvesNames(List<string> lstCurves)
        {
            throw new NotImplementedException("AskRCurvesNames");
        }
    }

    internal partial class MainScreen
    {
        private void DownloadPreset()
        {
        }

        private void btnModifyPreset_Click(object sender, EventArgs e)
        {
        }

        private void lnkRefreshPresets_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void SelectAllPresets_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void DeletePreset_Click(object sender, EventArgs e)
        {
        }

        private void lvwPreset_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void btnDownloadPreset_Click(object sender, EventArgs e)
        {
        }
    }
}
