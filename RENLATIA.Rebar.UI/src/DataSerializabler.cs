/*
 * Reads and writes one object of type T as an XML file with XmlSerializer. XmlToObject gives
 * default(T), which is null for reference types, when the file does not exist. ObjectToXml
 * replaces any existing file at the path.
 */
using Autodesk.Revit.DB;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace RENLATIA.Rebar.UI
{
    public class DataSerializabler
    {
        /// <summary>
        /// 序列化和反序列化对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <returns>对象</returns>
        public static T XmlToObject<T>(string path)
        {
            if (!File.Exists(path))
                return default(T);

            // The file is known to exist at this point, so OpenOrCreate with read access simply
            // opens it.
            var fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read);
            var BaseSerializer = new XmlSerializer(typeof(T));

            var obj = (T)BaseSerializer.Deserialize(fs);
            fs.Close();
            return obj;
        }

        /// <summary>
        /// 序列化和反序列对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="data"></param>
        public static void ObjectToXml<T>(string path, T data)
        {
            var fs = new FileStream(path, FileMode.Create, FileAccess.Write);
            var BaseSerializer = new XmlSerializer(typeof(T));

            BaseSerializer.Serialize(fs, data);
            fs.Close();
        }
    }
}
