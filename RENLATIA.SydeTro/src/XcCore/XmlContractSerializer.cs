using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RENLATIA.XcCore
{
    /// <summary>
    /// Writes and reads objects as XML through their XML serialization contract. Reading is
    /// lenient: data that no member takes is skipped and named in the result, and documents of
    /// an older layout are upgraded first (UpgradeService).
    /// </summary>
    public class XmlContractSerializer
    {
        private readonly Type _type;

        public XmlContractSerializer(Type type)
        {
            _type = type;
        }

        public void Serialize(object obj, out string raw, out SerializationResult result)
        {
            using (StringWriter writer = new Utf8StringWriter())
            {
                Serialize(obj, writer, out result);
                raw = writer.ToString();
            }
        }

        public void Serialize(object obj, TextWriter writer, out SerializationResult result)
        {
            result = new SerializationResult();
            new XmlSerializer(_type).Serialize(writer, obj);
            result.IsCompleted = true;
        }

        /// <summary>Reads an object from the stream's current position; extraTypes (may be null)
        /// are the derived types the data may hold beyond those the contract names.</summary>
        public object Deserialize(Stream stream, Type[] extraTypes, out SerializationResult result)
        {
            SerializationResult res = new SerializationResult();
            result = res;
            XmlSerializer serializer = new XmlSerializer(_type, extraTypes ?? Type.EmptyTypes);
            serializer.UnknownElement += (s, e) => res.IgnoredMembers.Add(e.Element.Name);
            serializer.UnknownAttribute += (s, e) => res.IgnoredMembers.Add("@" + e.Attr.Name);
            Stream upgraded = new UpgradeService().Upgrade(stream);
            using (XmlReader reader = XmlReader.Create(upgraded, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                object obj = serializer.Deserialize(reader);
                if (!ReferenceEquals(upgraded, stream)) res.Messages.Add("The document was upgraded to layout 2.0.");
                res.IsCompleted = true;
                return obj;
            }
        }

        /// <summary>A string writer that declares UTF-8, the encoding the text is saved in.</summary>
        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }
    }
}
