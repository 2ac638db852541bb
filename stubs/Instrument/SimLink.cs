// Part of the ProSim instrument stand-in (see SimInstrument.cs): one open connection to it, USB or
// wireless. It cuts what the host writes into lines (CR, LF or CRLF ends one; blank lines are ignored
// except that one ends an upload block), hands each line to the instrument, and queues the replies
// (each ended by CRLF) for the host to read. A reply is queued before the write that completed its
// command line returns.
using System;
using System.Collections.Generic;
using System.Text;

namespace ProSimSimulator
{
    internal sealed class SimLink
    {
        private readonly SimInstrument _instrument;
        private readonly string _strName;
        private readonly StringBuilder _sbLine = new StringBuilder();
        private readonly List<byte> _lstReceived = new List<byte>();
        private bool _boolAfterCR;
        private List<string> _lstBlock;
        private Func<List<string>, string> _fnBlockDone;

        internal SimLink(SimInstrument instrument, string strName)
        {
            _instrument = instrument;
            _strName = strName;
        }

        /// <summary>Bytes the host wrote to the instrument.</summary>
        internal void Write(byte[] bytData)
        {
            foreach (byte b in bytData)
            {
                if (b == '\r')
                {
                    EndLine();
                    _boolAfterCR = true;
                    continue;
                }
                if (b == '\n')
                {
                    if (!_boolAfterCR)
                    {
                        EndLine();
                    }
                }
                else
                {
                    _sbLine.Append((char)b);
                }
                _boolAfterCR = false;
            }
        }

        /// <summary>The lines up to the next blank line go to fnDone, whose reply is then sent.</summary>
        internal void BeginBlock(Func<List<string>, string> fnDone)
        {
            _lstBlock = new List<string>();
            _fnBlockDone = fnDone;
        }

        internal int Available
        {
            get { lock (_lstReceived) { return _lstReceived.Count; } }
        }

        /// <summary>Takes up to intMax bytes of what the instrument sent.</summary>
        internal byte[] Read(int intMax)
        {
            lock (_lstReceived)
            {
                int intCount = Math.Min(intMax, _lstReceived.Count);
                byte[] bytData = _lstReceived.GetRange(0, intCount).ToArray();
                _lstReceived.RemoveRange(0, intCount);
                return bytData;
            }
        }

        private void EndLine()
        {
            string strLine = _sbLine.ToString();
            _sbLine.Length = 0;
            if (strLine.Trim().Length > 0)
            {
                _instrument.Log(_strName, strLine);
            }

            string strReply;
            if (_lstBlock != null)
            {
                if (strLine.Trim().Length > 0)
                {
                    _lstBlock.Add(strLine);
                    return;
                }
                List<string> lstLines = _lstBlock;
                _lstBlock = null;
                strReply = _fnBlockDone(lstLines);
            }
            else if (strLine.Trim().Length == 0)
            {
                return;
            }
            else
            {
                strReply = _instrument.Execute(this, strLine);
            }

            if (strReply != null)
            {
                lock (_lstReceived)
                {
                    _lstReceived.AddRange(SimInstrument.Latin1.GetBytes(strReply + "\r\n"));
                }
            }
        }
    }
}
