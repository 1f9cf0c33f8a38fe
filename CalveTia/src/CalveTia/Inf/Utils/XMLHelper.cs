/*
 * Loads an XML file, sets one attribute on every element an XPath selects, and writes the file
 * back in place; when loading throws, nothing is written.
 */
using System.Xml;

namespace CalveTia.Inf.Utils
{
    /// <summary>
    /// XML文件读写
    /// </summary>
    public static class XMLHelper
    {
        /// <summary>
        /// 设定XPath所选各节点的属性值并保存文件
        /// </summary>
        public static void UpdateAttributeByXPath(string path, string xpath, string attributeName, string value)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            // The XPath must select elements only, since each node is cast to XmlElement; a
            // selection with no nodes still rewrites the file.
            foreach (XmlElement element in document.SelectNodes(xpath))
            {
                element.SetAttribute(attributeName, value);
            }
            document.Save(path);
        }
    }
}
