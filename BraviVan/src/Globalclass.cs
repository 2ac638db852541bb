/*
 * Keeps process-wide printing state and test-ID counters in static properties, plus GlobalVar, an
 * append-only store of up to 200 strings whose getter returns the latest one.
 */
using System;

static class Globalclass
{
    static private string[] m_vari = new string[200];
    static int count1 = 0;
    static private string m_printTitle = "";
    static private string m_vari2 = "";
    static private Boolean m_lastPag = false;
    /// <summary>
    /// Headings print by default; every other field here starts false, zero or empty.
    /// </summary>
    static private bool m_PrtHead = true;
    static private int m_incTID = 0;
    static private int m_totalSameTID = 0;
    static private int m_differTID = 0;
    static private int m_Gcount = 0;

    public static string GlobalVar
    {
        // Reads the slot most recently written without advancing; before any set it returns null.
        get { return count1 > 0 ? m_vari[count1 - 1] : null; }
        // Each set writes the next slot and advances count1, which is never reset: after setting
        // "A" then "B", count1 is 2 and the getter returns "B"; the 201st set throws
        // IndexOutOfRangeException.
        set { m_vari[count1] = value;
        count1++;
        }
    }

    public static string PrintTitle
    {
        get { return m_printTitle; }
        set { m_printTitle = value; }
    }

    public static bool lastpage
    {
        get { return m_lastPag; }
        set { m_lastPag = value; }
    }

    public static int incTID
    {
        get { return m_incTID; }
        set { m_incTID = value; }
    }

    public static int totalSameTID
    {
        get { return m_totalSameTID; }
        set { m_totalSameTID = value; }
    }
    public static int differTID
    {
        get { return m_differTID; }
        set { m_differTID = value; }
    }

    public static int Gcount
    {
        get { return m_Gcount; }
        set { m_Gcount = value; }
    }

    public static bool PrtHeading
    {
        get { return m_PrtHead; }
        set { m_PrtHead = value; }
    }
}
