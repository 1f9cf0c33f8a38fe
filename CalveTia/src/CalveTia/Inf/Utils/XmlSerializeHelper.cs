/*
 * Converts objects to and from XML text with XmlSerializer. The given Encoding sets the declared
 * encoding and the bytes when writing, and turns the text back into bytes when reading, so reading
 * should use the encoding used for writing.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CalveTia.Inf.Utils
{
    /// <summary>
    /// 对象与XML字符串互转，服务接口以XML字符串传递用户与登录信息
    /// </summary>
    public static class XmlSerializeHelper
    {
        public static string XmlSerialize<T>(T obj, Encoding encoding)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding, Indent = true }))
                {
                    // The writer is disposed before ToArray is called, so every buffered byte has
                    // reached the stream.
                    serializer.Serialize(writer, obj);
                }
                return encoding.GetString(stream.ToArray());
            }
        }

        public static T XmlDeserialize<T>(string xml, Encoding encoding)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The string is encoded back into bytes with the given encoding for the serializer to
            // parse.
            using (MemoryStream stream = new MemoryStream(encoding.GetBytes(xml)))
            {
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
