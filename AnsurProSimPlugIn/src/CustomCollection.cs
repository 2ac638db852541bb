/*
 * Keeps items that carry a string Key in a list and adds lookup, insertion and removal by key,
 * each a linear scan in list order that acts on the first matching key. Dispose empties the list
 * once.
 */
using System;
using System.Collections.Generic;

namespace AnsurProSimPlugIn {
    internal class CustomCollection<T> : List<T>, IDisposable where T : ICollKey {
        private bool _boolDispose = false;

        #region IDisposable Member
        void IDisposable.Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        private void Dispose(bool boolDisposing) {
            if (!_boolDispose) {
                if (boolDisposing) {
                    if (this != null) {
                        this.Clear();
                    }
                }
            }
            _boolDispose = true;
        }
        #region Member

        /// <summary>
        /// Hides the inherited List indexer for internal callers; counts positions while walking
        /// and returns default(T) instead of throwing when intIndex is negative or past the end.
        /// </summary>
        internal T this[int intIndex] {
            get {
                int intCounter = 0;

                foreach (T item in this) {
                    if (intCounter == intIndex) {
                        return item;
                    }
                    intCounter++;
                }
                return default(T);
            }
        }

        internal T this[string strKey] {
            get {
                foreach (T item in this) {
                    // string.Compare without options is culture- and case-sensitive, and a null
                    // Key matches a null strKey.
                    if (string.Compare(item.Key, strKey) == 0) {
                        return item;
                    }
                }
                return default(T);
            }
        }

        /// <summary>
        /// Keeps keys unique: an existing key makes the call do nothing, and any exception is
        /// swallowed.
        /// </summary>
        internal void Add(string strKey, T tData) {
            try {
                foreach (T item in this) {
                    if (string.Compare(item.Key, strKey) == 0) {
                        return;
                    }
                }
                Add(tData);
            } catch { }
        }

        internal void Remove(string strKey) {
            foreach (T item in this) {
                if (string.Compare(item.Key, strKey) == 0) {
                    Remove(item);
                    break;
                }
            }
        }
        #endregion
    }
}
