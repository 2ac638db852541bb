// Stand-in for the host program's XML library (type library ansurCore, coclass GMetronXML, and the
// AnsurTypeLib IXml* interfaces), written over System.Xml: load, find, attributes, child elements,
// save. Whitespace between elements is not kept, so child lists hold the elements and their text.
using System;
using System.Globalization;
using System.Xml;
using AnsurTypeLib;

namespace ansurCore
{
    /// <summary>
    /// GMetronXMLClass turns a result status or value into a Status or Value element and back,
    /// creating elements through whatever IXmlDocument it is given. XmlMetronFile holds one
    /// System.Xml document. Every element, child or found node the other types hand out is a new
    /// wrapper around a node of that document, so two wrappers of one node are never the same
    /// object.
    /// </summary>
    public interface _GMetronXML
    {
        IXmlMetronFile CreateMetronFile();
        void XmlLoadStatus(IXmlElement ixeIn, ref EResultStatus ersStatus, ref string strFailedStd);
        IXmlElement XmlSaveStatus(IXmlDocument ixdOwner, EResultStatus ersStatus, ref string strFailedStd);
        void XmlLoadValue(IXmlElement ixeIn, ref object vValue, ref EResultValueType ervType);
        IXmlElement XmlSaveValue(IXmlDocument ixdOwner, ref object vValue, EResultValueType ervType);
    }

    public interface GMetronXML : _GMetronXML
    {
    }

    /// <summary>
    /// A status is written as &lt;Status Standard="failed standards"&gt;number&lt;/Status&gt;, a value as
    /// &lt;Value Type="number"&gt;text&lt;/Value&gt;; a null value writes no element.
    /// </summary>
    public class GMetronXMLClass : GMetronXML
    {
        private const string TAG_STATUS = "Status";
        private const string TAG_VALUE = "Value";
        private const string ATTR_STANDARD = "Standard";
        private const string ATTR_TYPE = "Type";

        public IXmlMetronFile CreateMetronFile()
        {
            return new XmlMetronFile();
        }

        public void XmlLoadStatus(IXmlElement ixeIn, ref EResultStatus ersStatus, ref string strFailedStd)
        {
            int intValue;
            if (int.TryParse(ixeIn.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
            {
                ersStatus = (EResultStatus)intValue;
            }
            strFailedStd = ixeIn.getAttribute(ATTR_STANDARD);
        }

        public IXmlElement XmlSaveStatus(IXmlDocument ixdOwner, EResultStatus ersStatus, ref string strFailedStd)
        {
            string strTag = TAG_STATUS;
            IXmlElement ixeStatus = ixdOwner.createElement(ref strTag);
            ixeStatus.Text = ((int)ersStatus).ToString(CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(strFailedStd))
            {
                ixeStatus.setAttribute(ATTR_STANDARD, strFailedStd);
            }
            return ixeStatus;
        }

        public void XmlLoadValue(IXmlElement ixeIn, ref object vValue, ref EResultValueType ervType)
        {
            int intType;
            if (int.TryParse(ixeIn.getAttribute(ATTR_TYPE), NumberStyles.Integer, CultureInfo.InvariantCulture, out intType))
            {
                ervType = (EResultValueType)intType;
            }
            vValue = ixeIn.Text;
        }

        public IXmlElement XmlSaveValue(IXmlDocument ixdOwner, ref object vValue, EResultValueType ervType)
        {
            if (vValue == null)
            {
                return null;
            }
            string strTag = TAG_VALUE;
            IXmlElement ixeValue = ixdOwner.createElement(ref strTag);
            ixeValue.setAttribute(ATTR_TYPE, ((int)ervType).ToString(CultureInfo.InvariantCulture));
            ixeValue.Text = Convert.ToString(vValue, CultureInfo.CurrentCulture);
            return ixeValue;
        }
    }

    /// <summary>The file the host reads and writes: an XML document. A new one holds an empty
    /// document element "MetronFile"; a failed Load leaves the document as it was.</summary>
    public class XmlMetronFile : IXmlMetronFile, IXmlDocument
    {
        private XmlDocument _xdDocument = new XmlDocument();

        public XmlMetronFile()
        {
            _xdDocument.AppendChild(_xdDocument.CreateElement("MetronFile"));
        }

        public void Load(ref string strFileName)
        {
            XmlDocument xdLoaded = new XmlDocument();
            xdLoaded.Load(strFileName);
            _xdDocument = xdLoaded;
        }

        public void Save(ref string strFileName)
        {
            _xdDocument.Save(strFileName);
        }

        public IXmlElement createElement(ref string strTag)
        {
            return new XmlElementNode(_xdDocument.CreateElement(strTag));
        }

        public IXmlElement documentElement
        {
            get { return (IXmlElement)XmlElementNode.Wrap(_xdDocument.DocumentElement); }
        }
    }

    /// <summary>A node that is not an element (text, comment ...).</summary>
    public class XmlOtherNode : IXmlNode
    {
        internal readonly XmlNode Node;

        internal XmlOtherNode(XmlNode xnNode)
        {
            Node = xnNode;
        }
    }

    public class XmlElementNode : XmlOtherNode, IXmlElement
    {
        private XmlElement Element
        {
            get { return (XmlElement)Node; }
        }

        internal XmlElementNode(XmlElement xeElement) : base(xeElement)
        {
        }

        internal static IXmlNode Wrap(XmlNode xnNode)
        {
            if (xnNode == null)
            {
                return null;
            }
            if (xnNode is XmlElement)
            {
                return new XmlElementNode((XmlElement)xnNode);
            }
            return new XmlOtherNode(xnNode);
        }

        internal static XmlNode Unwrap(IXmlNode ixnNode)
        {
            return ((XmlOtherNode)ixnNode).Node;
        }

        public string tagName
        {
            get { return Element.Name; }
        }

        public string Text
        {
            get { return Element.InnerText; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    Element.IsEmpty = true;
                }
                else
                {
                    Element.InnerText = value;
                }
            }
        }

        public IXmlNodeList childNodes
        {
            get { return new XmlChildList(Element.ChildNodes); }
        }

        public string getAttribute(ref string strName)
        {
            return Element.GetAttribute(strName);
        }

        public string getAttribute(string strName)
        {
            return Element.GetAttribute(strName);
        }

        public void setAttribute(ref string strName, ref string strValue)
        {
            Element.SetAttribute(strName, strValue ?? string.Empty);
        }

        public void setAttribute(string strName, string strValue)
        {
            setAttribute(ref strName, ref strValue);
        }

        public bool hasChildNodes()
        {
            return Element.HasChildNodes;
        }

        public IXmlNode appendChild(IXmlNode ixnChild)
        {
            XmlNode xnChild = Unwrap(ixnChild);
            if (xnChild.OwnerDocument != Element.OwnerDocument)
            {
                xnChild = Element.OwnerDocument.ImportNode(xnChild, true);
            }
            return Wrap(Element.AppendChild(xnChild));
        }

        public void AppendTextElement(ref string strTag, ref string strText)
        {
            XmlElementNode xenChild = new XmlElementNode(Element.OwnerDocument.CreateElement(strTag));
            xenChild.Text = strText;
            Element.AppendChild(xenChild.Element);
        }

        public IXmlNode FindFirst(ref string strTag, bool fRecursive)
        {
            foreach (XmlNode xnChild in Element.ChildNodes)
            {
                XmlElementNode xenChild = Wrap(xnChild) as XmlElementNode;
                if (xenChild == null)
                {
                    continue;
                }
                if (xnChild.Name == strTag)
                {
                    return xenChild;
                }
                IXmlNode ixnFound = fRecursive ? xenChild.FindFirst(ref strTag, true) : null;
                if (ixnFound != null)
                {
                    return ixnFound;
                }
            }
            return null;
        }
    }

    public class XmlChildList : IXmlNodeList
    {
        private readonly XmlNodeList _xnlNodes;

        internal XmlChildList(XmlNodeList xnlNodes)
        {
            _xnlNodes = xnlNodes;
        }

        public int length
        {
            get { return _xnlNodes.Count; }
        }

        public IXmlNode get_item(int lIndex)
        {
            return XmlElementNode.Wrap(_xnlNodes[lIndex]);
        }

        public IXmlNode this[int lIndex]
        {
            get { return get_item(lIndex); }
        }
    }
}
