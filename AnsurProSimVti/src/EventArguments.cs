/*
 * Carries string data with an event, either a single value or a pair of names, each filled by one
 * of the two constructors, with properties that let handlers read or replace them.
 */
using System;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    public class EventArguments : EventArgs
    {
        /// <summary>
        /// Each field starts empty, so a field its constructor does not set reads as an empty
        /// string rather than null.
        /// </summary>
        string _strValue = string.Empty;
        string _strCName = string.Empty;
        string _strAName = string.Empty;

        public EventArguments(string strValue)
        {
            _strValue = strValue;
        }


        /// <summary>
        /// The alpha name comes first and the complete name second.
        /// </summary>
        public EventArguments(string strAName, string strCName)
        {
            _strAName = strAName;
            _strCName = strCName;
        }

        public string Value
        {
            get
            {
                return _strValue;
            }

            set
            {
                _strValue = value;
            }
        }

        public string CompleteName
        {
            get
            {
                return _strCName;
            }

            set
            {
                _strCName = value;
            }
        }

        public string AlphaName
        {
            get
            {
                return _strAName;
            }

            set
            {
                _strAName = value;
            }
        }
    }
}
