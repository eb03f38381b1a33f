/*
 * Adds IXmlSerializable to a generic dictionary, but its WriteXml and ReadXml bodies are empty, so
 * no entries are written or read.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    public class SerializableDictionary<TKey, TValue>
              : Dictionary<TKey, TValue>, IXmlSerializable
    {
         

        public void WriteXml(XmlWriter write)
        {
           
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }
    }
}
