/*
 * Pairs a display name with a string value: ToString returns the name, so a list or combo box
 * holding the item shows that name, while Value carries the string that goes with it.
 */
using System;

namespace BraviVan
{
    class ComboItem
    {
        
        /// <summary>
        /// Set only by the constructor; unlike Value it has no setter, though derived classes can
        /// reach it.
        /// </summary>
        protected string m_Name;
        private string m_Value;

        public string Value
        {
            get
            {
                try
                {
                    return m_Value;
                }
                catch (Exception ex) { return string.Empty; }
            }
            set
            {
                try
                {
                    m_Value = value;
                }
                catch (Exception ex) { }
            }
        }
        public ComboItem(string name, string svalue)
        {
            try
            {
                m_Name = name;
                m_Value = svalue;

            }
            catch (Exception ex) { }
        }
        
        public override string ToString()
        {
            try
            {
                return (m_Name);
            }
            catch (Exception ex) { return string.Empty; }
        }
        
    }
}
