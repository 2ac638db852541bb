// Stand-in for the objects the host program hands to a plug-in while it runs tests and prints
// (AnsurTypeLib ITestSetup, IAnsurReport, IProgress and ICallBack), for the example host: the test
// run, a report written to a text file, the progress log and the dialogs' callback.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using AnsurTypeLib;

namespace ansurCore
{
    /// <summary>One test run: the action the test guide chose last, the standards selected for
    /// judging, the instruments used, and the elements that registered a result.</summary>
    public class CTestSetupClass : ITestSetup
    {
        public ETestAction Action { get; set; }

        public CStandardCollClass Standards { get; } = new CStandardCollClass();

        public CMTIDataCollClass Instruments { get; } = new CMTIDataCollClass();

        public List<ITestElement> Registered { get; } = new List<ITestElement>();

        /// <summary>Test IDs the host leaves out of this run.</summary>
        public HashSet<int> NotApplicable { get; } = new HashSet<int>();

        public IStandardColl SelectedStandards
        {
            get { return Standards; }
        }

        public IMTIDataColl TestInstruments
        {
            get { return Instruments; }
        }

        public bool IsApplicable(ITestElement ite)
        {
            return !NotApplicable.Contains(ite.TestID);
        }

        public void Register(ITestElement ite)
        {
            if (!Registered.Contains(ite))
            {
                Registered.Add(ite);
            }
        }
    }

    /// <summary>
    /// A report written to a text file, created empty when the report is made. Each table is
    /// written as its header row and body rows, one line per row, the cells separated by " | ";
    /// RTF markup in the cells ({\i\b Text}) is dropped, the format string is not written. Texts
    /// are translated like GTranslateClass does.
    /// </summary>
    public class CAnsurReportClass : IAnsurReport
    {
        private static readonly Regex _rxRtf = new Regex(@"\\[a-z]+ ?|[{}]");
        private readonly GTranslateClass _gtTranslator = new GTranslateClass();

        public CAnsurReportClass(string strFileName)
        {
            FileName = strFileName;
            File.WriteAllText(FileName, string.Empty);
        }

        public string FileName { get; private set; }

        /// <summary>EReportInclude flags; by default the standards are printed.</summary>
        public int IncludeFlag { get; set; } = (int)EReportInclude.RI_STANDARDS;

        public EAnsurReportType ReportType { get; set; } = EAnsurReportType.estRepReport;

        public EAnsurReportTextStyle Style { get; set; }

        public int TableBorder { get; set; }

        public int TablePen { get; set; }

        /// <summary>In twips; 9360 is 6.5 inches.</summary>
        public int PageWidth { get; set; } = 9360;

        public int get_PageWidth(EAnsurReportTextStyle eStyle)
        {
            return PageWidth;
        }

        public string Translate(string strPlugInID, string strText, ref object[] oArgs)
        {
            return _gtTranslator.Translate(strPlugInID, strText, ref oArgs);
        }

        public void AddText(string strText)
        {
            File.AppendAllText(FileName, strText + System.Environment.NewLine);
        }

        public void AddTable(ref string strFormat, ref string strHeader, ref string strBody, int lLeft, int lTop, bool fKeepTogether)
        {
            List<string> lstLines = new List<string>();
            foreach (string strTable in new[] { strHeader, strBody })
            {
                foreach (string strRow in (strTable ?? string.Empty).Split(';'))
                {
                    if (strRow.Length > 0)
                    {
                        lstLines.Add(string.Join(" | ", _rxRtf.Replace(strRow, string.Empty).TrimStart('|').Split('|')));
                    }
                }
            }
            lstLines.Add(string.Empty);
            File.AppendAllLines(FileName, lstLines);
        }
    }

    /// <summary>The progress log: the numbers of the log lines closed.</summary>
    public class CProgressClass : IProgress
    {
        public List<int> ClosedLines { get; } = new List<int>();

        public void CloseLog(int lLine)
        {
            ClosedLines.Add(lLine);
        }
    }

    /// <summary>The dialogs' callback: the names of the events sent (a panel sends "Change" when
    /// the user edits a setting).</summary>
    public class CCallBackClass : ICallBack
    {
        public List<string> Events { get; } = new List<string>();

        public void SendEvent(string strEvent, ref object[] oArgs)
        {
            Events.Add(strEvent);
        }
    }
}
