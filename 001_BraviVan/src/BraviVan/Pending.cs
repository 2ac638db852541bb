// Compile-level pieces only, so that BraviVan builds before the work that makes them real is done:
// issue 6 writes the Presets tab (DownloadPreset and the handlers its designer wires), replaces this
// file with the real code and deletes it. Until then the Presets tab does nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BraviVan
{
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
