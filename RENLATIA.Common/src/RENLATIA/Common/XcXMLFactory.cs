/*
 * Reads an object of type T from an XML file with XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace RENLATIA.Common
{
    /// <summary>
    /// XML文件序列化
    /// </summary>
    public static class XcXMLFactory
    {
        /// <summary>
        /// 从XML文件读出对象
        /// </summary>
        public static T Deserializate<T>(string path)
        {
            // The file stream is closed when reading ends, also when deserializing throws; a
            // missing file throws instead of giving default.
            using (var stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
