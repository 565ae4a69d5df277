/*
 * Turns objects into SOAP-formatted XML and back, using one formatter held by a singleton created
 * on first use. Serialize writes either to a memory stream, also returning the text decoded as
 * UTF-8, or to a file. DeSerialize reads either from a stream or from an XML string converted to
 * UTF-8 bytes. Failures are signaled by returning null instead of throwing, and most of them are
 * written to the event log.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;

using BrireZo;

namespace SolriFen.Options_Framework
{
    class XMLSerializer : ISerializationHelper
    {
        private static XMLSerializer m_Serializer = null;
        private IFormatter m_Formatter = null;
        private ManagedEventLog m_EventLog = null;

        public static XMLSerializer Instance()
        {
            if (m_Serializer == null)
            {
                m_Serializer = new XMLSerializer();
            }
            return m_Serializer;
        }

        private XMLSerializer()
        {
            m_Formatter = GetFormatter();
            m_EventLog = ManagedEventLog.GetInstance();
        }

        /// <summary>
        /// Each call returns a new SoapFormatter. All the work uses the one instance the
        /// constructor stored.
        /// </summary>
        public IFormatter GetFormatter()
        {
            try
            {
                SoapFormatter SoapFormatterObject = new SoapFormatter();
                return SoapFormatterObject;
            }
            catch (SerializationException ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::GetFormatter() Serialization Exception." + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the memory stream left at its end after writing, and strXML holds the same bytes
        /// decoded as UTF-8. On failure it returns null and strXML stays empty.
        /// </summary>
        public Stream Serialize(Object serializeObject, out string strXML)
        {
            MemoryStream mStream = new MemoryStream();
            strXML = string.Empty;
            try
            {
                m_Formatter.Serialize(mStream, serializeObject);
                strXML = System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (SerializationException ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::Serialize() Serialization Exception." + ex.Message);
                mStream = null;
            }
            catch (Exception ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::Serialize() failed." + ex.Message);
                mStream = null;
            }
            return mStream;
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. The stream is closed on every path before
        /// it is returned, and null is returned on failure; failures here are not logged.
        /// </summary>
        public Stream Serialize(Object serializeObject, string strFileName)
        {
            FileStream aStream = new FileStream(strFileName, FileMode.Create);
            try
            {
                m_Formatter.Serialize(aStream, serializeObject);
                aStream.Close();
            }
            catch (SerializationException ex)
            {
                aStream.Close();
                aStream = null;
            }
            catch (Exception ex)
            {
                aStream.Close();
                aStream = null;
            }
            return aStream;
        }

        public Object DeSerialize(Stream streamObject)
        {
            Object deSerializedObject;
            try
            {
                // Rewinds first so that a stream just returned by Serialize, left at its end, can
                // be read back directly. The stream is closed only after a successful read.
                streamObject.Position = 0;
                deSerializedObject = m_Formatter.Deserialize(streamObject);
                streamObject.Close();
            }
            catch (SerializationException ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::DeSerialize(Stream) DeSerialization Exception." + ex.Message);
                deSerializedObject = null;
            }
            catch (Exception ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::DeSerialize(Stream) failed." + ex.Message);
                deSerializedObject = null;
            }
            return deSerializedObject;
        }

        private byte[] ConvertStringToByteArray(string strStringToConvert)
        {
            UTF8Encoding utf8Encoding = new UTF8Encoding();
            return utf8Encoding.GetBytes(strStringToConvert);
        }

        /// <summary>
        /// Pairs with the strXML output of Serialize: the text is encoded back to UTF-8 bytes
        /// before the formatter reads it.
        /// </summary>
        public Object DeSerialize(string strXML)
        {
            Object deSerializedObject;
            try
            {
                MemoryStream mStreamObject = new MemoryStream(ConvertStringToByteArray(strXML));
                deSerializedObject = m_Formatter.Deserialize(mStreamObject);
                mStreamObject.Close();
            }
            catch (SerializationException ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::DeSerialize(string) DeSerialization Exception." + ex.Message);
                deSerializedObject = null;
            }
            catch (Exception ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "XMLSerializer::DeSerialize(string) failed." + ex.Message);
                deSerializedObject = null;
            }
            return deSerializedObject;
        }
    }
}
