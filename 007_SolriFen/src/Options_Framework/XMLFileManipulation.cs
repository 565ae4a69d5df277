using System;
using System.Xml;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Reads and writes the small section/parameter XML documents of the options backup and of the
    /// instrument settings: a section is an element holding other elements, a named parameter is
    /// an element holding text. Opened for writing, it streams the sections to the file until
    /// CloseXMLWriter; opened for reading (a file, or a document given as text), DOM holds it.
    /// </summary>
    public class XMLFileManipulation
    {
        private XmlDocument m_Dom;
        private XmlTextWriter m_Writer;

        /// <summary>Reads the document from its text.</summary>
        public XMLFileManipulation(string strWellFormedXML)
        {
            m_Dom = new XmlDocument();
            m_Dom.LoadXml(strWellFormedXML);
        }

        /// <summary>Reads the file when bRead is true, else starts writing it anew.</summary>
        public XMLFileManipulation(string strFileName, bool bRead)
        {
            if (bRead)
            {
                m_Dom = new XmlDocument();
                m_Dom.Load(strFileName);
            }
            else
            {
                m_Writer = new XmlTextWriter(strFileName, System.Text.Encoding.UTF8);
                m_Writer.Formatting = Formatting.Indented;
                m_Writer.WriteStartDocument();
            }
        }

        public XmlDocument DOM
        {
            get { return m_Dom; }
        }

        public void StartSection(string strSectionName)
        {
            m_Writer.WriteStartElement(strSectionName);
        }

        public void EndSection()
        {
            m_Writer.WriteEndElement();
        }

        public void WriteNamedParameter(string strName, string strValue)
        {
            m_Writer.WriteElementString(strName, strValue);
        }

        public void CloseXMLWriter()
        {
            m_Writer.WriteEndDocument();
            m_Writer.Close();
            m_Writer = null;
        }

        /// <summary>
        /// The number of sections (elements that hold elements) directly inside the named section;
        /// its plain parameters are not counted. 0 when the section is missing.
        /// </summary>
        public void GetNodeCount(string strSectionName, out int nCount)
        {
            nCount = 0;
            XmlNode section = m_Dom.SelectSingleNode("//" + strSectionName);
            if (section == null)
                return;
            foreach (XmlNode child in section.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && child.SelectSingleNode("*") != null)
                    nCount++;
            }
        }

        /// <summary>The text of the first parameter of that name in the document; null when none.</summary>
        public void ReadNamedParameter(string strName, out string strValue)
        {
            XmlNode node = m_Dom.SelectSingleNode("//" + strName);
            strValue = (node == null) ? null : node.InnerText;
        }

        /// <summary>
        /// The text of the parameter strName in the section strNodeName inside the section
        /// strParentSection; null when any of them is missing.
        /// </summary>
        public void ReadNamedParameter(string strName, string strNodeName, string strParentSection, out string strValue)
        {
            XmlNode node = m_Dom.SelectSingleNode("//" + strParentSection + "/" + strNodeName + "/" + strName);
            strValue = (node == null) ? null : node.InnerText;
        }
    }
}
