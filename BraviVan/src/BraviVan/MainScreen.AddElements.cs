/*
 * Starts one ProSim test entry in the XML output: a TestElement holding a closed PlugIn element,
 * then an opened PlugInData element for the caller to fill.
 */
#region

using System;
using System.Management.Instrumentation;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace BraviVan {
    internal partial class MainScreen :
        Form {
        private void AddElements(ref XmlWriter txtWriter, int testID, int intTestIDNo) {
            try {
                txtWriter.WriteStartElement("TestElement");
                WriteAtt(txtWriter, "ID", intTestIDNo.ToString());
                txtWriter.WriteStartElement("PlugIn");
                WriteAtt(txtWriter, "Name", "ProSim");
                WriteAtt(txtWriter, "TestID", testID.ToString());
                // Closes only PlugIn; TestElement and PlugInData stay open on return, so the
                // caller must end both.
                txtWriter.WriteEndElement();
                txtWriter.WriteStartElement("PlugInData");
                WriteAtt(txtWriter, "PlugIn", "ProSim");
            }
            catch (Exception) {
            }
        }
    }
}
