/*
 * Writes XML files through XmlTextWriter. CreateXMLFile opens an indented writer and writes the
 * XML declaration. Callers then add content with the element helpers, each of which writes one
 * element holding a single typed value, and callers must end and close the writer themselves. The
 * time-stamp and complex-value helpers nest several such elements under one parent named
 * ElementName.
 */
using System;
using System.IO;
using System.Xml;
using static RalleRa.DspConst;
using BrireZo;

namespace Mobius_USB_Interface
{
    class XMLHelper
    {
        public static XmlTextWriter CreateXMLFile(String fileName)
        {
            // The read-only flag is cleared only when it is the file's sole attribute; the
            // equality test fails for combined flags such as ReadOnly with Archive, and such files
            // are left unchanged.
            if (File.Exists(fileName))
            {
                FileAttributes att = File.GetAttributes(fileName);

                if (att == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }
            }

            /////////////////////////////////////////////////////////////////////////
            //New XML Writer
            XmlTextWriter w = new XmlTextWriter(fileName, null);

            /////////////////////////////////////////////////////////////////////////
            //Writing
            try
            {
                // Only this setup and the declaration are guarded: a failure here is logged and
                // the writer is still returned. Exceptions from the constructor above propagate to
                // the caller.
                w.Formatting = Formatting.Indented;
                w.Indentation = 3;
                // Namespace support is turned off, so the writer does no namespace processing on
                // names.
                w.Namespaces = false;
                w.WriteStartDocument();
            }
            catch (Exception)
            {
                ManagedEventLog.GetInstance().WriteErrorToCajaNueva("Error in CreateXML in TSFreqTableControl");
            }

            return w;
        }

        public static void WriteXMLElementDouble(string ElementName, double value, XmlTextWriter w)
        {
            // Each WriteXMLElement helper writes ElementName containing the value as WriteValue
            // formats it for its type; for example, a bool is written as true or false.
            w.WriteStartElement(ElementName);
            w.WriteValue(value);
            w.WriteEndElement();
        }

        public static void WriteXMLElementFloat(string ElementName, float value, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            w.WriteValue(value);
            w.WriteEndElement();
        }

        public static void WriteXMLElementInt(string ElementName, int value, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            w.WriteValue(value);
            w.WriteEndElement();
        }

        public static void WriteXMLElementUInt(string ElementName, uint value, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            w.WriteValue(value);
            w.WriteEndElement();
        }

        public static void WriteXMLElementBoolean(string ElementName, bool value, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            w.WriteValue(value);
            w.WriteEndElement();
        }

        public static void WriteXMLElementString(string ElementName, string value, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            w.WriteValue(value);
            w.WriteEndElement();
        }

        public static void WriteXMLElementAttributeString(string ElementName, string AttributeName, string value, XmlTextWriter w)
        {
            // Writes an element with no content that carries only the one attribute set to value.
            w.WriteStartElement(ElementName);
            w.WriteStartAttribute(AttributeName);
            w.WriteValue(value);
            w.WriteEndAttribute();
            w.WriteEndElement();
        }

        /// <summary>
        /// Writes six child elements in the order Year, Month, Day, Hour, Minute, Second. The
        /// struct's Date field is written under the name Day.
        /// </summary>
        public static void WriteTimeStampStruct(string ElementName, TIME_STAMP_STRUCT timeStamp, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            WriteXMLElementUInt("Year", timeStamp.Year, w);
            WriteXMLElementUInt("Month", timeStamp.Month, w);
            WriteXMLElementUInt("Day", timeStamp.Date, w);
            WriteXMLElementUInt("Hour", timeStamp.Hour, w);
            WriteXMLElementUInt("Minute", timeStamp.Minute, w);
            WriteXMLElementUInt("Second", timeStamp.Second, w);
            w.WriteEndElement();
        }

        /// <summary>
        /// DateTime version with the same child names, written as int values.
        /// </summary>
        public static void WriteTimeStampStruct(string ElementName, DateTime timeStamp, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            WriteXMLElementInt("Year", timeStamp.Year, w);
            WriteXMLElementInt("Month", timeStamp.Month, w);
            WriteXMLElementInt("Day", timeStamp.Day, w);
            WriteXMLElementInt("Hour", timeStamp.Hour, w);
            WriteXMLElementInt("Minute", timeStamp.Minute, w);
            WriteXMLElementInt("Second", timeStamp.Second, w);
            w.WriteEndElement();
        }

        /// <summary>
        /// This parameter type is fully qualified while the first overload's is not; both overloads
        /// can exist only because the two names resolve to different types. The output layout is
        /// identical.
        /// </summary>
        public static void WriteTimeStampStruct(string ElementName, RalleRa.DspConst.TIME_STAMP_STRUCT timeStamp, XmlTextWriter w)
        {
            w.WriteStartElement(ElementName);
            WriteXMLElementUInt("Year", timeStamp.Year, w);
            WriteXMLElementUInt("Month", timeStamp.Month, w);
            WriteXMLElementUInt("Day", timeStamp.Date, w);
            WriteXMLElementUInt("Hour", timeStamp.Hour, w);
            WriteXMLElementUInt("Minute", timeStamp.Minute, w);
            WriteXMLElementUInt("Second", timeStamp.Second, w);
            w.WriteEndElement();
        }

        public static void WriteComplexVal(string ElementName, float real, float imag, XmlTextWriter w)
        {
            // Writes ElementName with two float children, Real and then Imag.
            w.WriteStartElement(ElementName);
            WriteXMLElementFloat("Real", real, w);
            WriteXMLElementFloat("Imag", imag, w);
            w.WriteEndElement();
        }
    }
}
