/*
 * Holds three strings that code in the same assembly reads and sets: a type, a serial number and a
 * firmware version, each starting as an empty string. The class is serializable, and disposing it
 * only marks it as disposed.
 */
using System;

namespace AnsurProSimPlugIn
{
    [Serializable]
    public class MTIData : IDisposable
    {
        private bool _boolDispose = false;
        #region IDisposable

        /// <summary>
        /// Because it is implemented explicitly, this runs only through an IDisposable reference.
        /// It takes the shared disposal path and then tells the garbage collector not to finalize
        /// the object.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool boolDisposing)
        {
            if (!this._boolDispose)
            {
                // The Sample Does'nt have any Native Resouces
            }
            // The flag is set whether or not disposal already ran, so repeated calls do no harm.
            _boolDispose = true;
        }

        #endregion
        internal string MTIType
        {
            get { return _strMtiType; }
            set { _strMtiType = value; }
        }

        internal string SerialNO
        {
            get { return _strSerNo; }
            set { _strSerNo = value; }
        }

        internal string FWVersion
        {
            get { return _strFWVer; }
            set { _strFWVer = value; }
        }

        private string _strMtiType = string.Empty;
        private string _strSerNo = string.Empty;
        private string _strFWVer = string.Empty;
    }
}
