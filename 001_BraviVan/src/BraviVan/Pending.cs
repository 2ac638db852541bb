// Compile-level pieces only, so that BraviVan builds before the work that makes them real is done:
// issue 5 writes the forms AskFileNames and AskRCurvesNames, replaces this file with the real code
// and deletes it. Until then the two forms refuse to be made (their callers catch that).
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
}
