using System;
using System.Xml;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// An XML document loaded from a file or from text, from which named parameters (the text of
    /// the first element of that name) are read.
    /// </summary>
    internal class XMLFileManipulation
    {
        private readonly XmlDocument dom = new XmlDocument();

        /// <summary>Loads the document from XML text.</summary>
        public XMLFileManipulation(string xmlText)
        {
            dom.LoadXml(xmlText);
        }

        /// <summary>Loads the document from the file at path (isFile), else from XML text.</summary>
        public XMLFileManipulation(string source, bool isFile)
        {
            if (isFile)
            {
                dom.Load(source);
            }
            else
            {
                dom.LoadXml(source);
            }
        }

        public XmlDocument DOM
        {
            get { return dom; }
        }

        /// <summary>
        /// The text of the first element called name; a document without it throws.
        /// </summary>
        public void ReadNamedParameter(string name, out string value)
        {
            XmlNodeList nodes = dom.GetElementsByTagName(name);
            if (nodes.Count == 0)
            {
                throw new VNASystemException(ExceptionEnum.InvalidFileFormatException,
                    "Parameter " + name + " not found.", "Invalid file format.");
            }
            value = nodes[0].InnerText;
        }
    }
}
