/*
 * Serializes an object to a stream while also giving back an XML string, and deserializes from
 * either form, with the formatter exposed.
 */
using System.IO;
using System.Runtime.Serialization;

namespace SolriFen.Options_Framework
{
    internal interface ISerializationHelper
    {
        IFormatter GetFormatter();
        Stream Serialize(object serializeObject, out string strXML);
        object DeSerialize(Stream streamObject);
        object DeSerialize(string strXML);
    }
}
