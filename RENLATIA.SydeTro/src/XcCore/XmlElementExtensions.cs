using System.Xml;

namespace RENLATIA.XcCore
{
    public static class XmlElementExtensions
    {
        /// <summary>The first child element of that name (case-sensitive), or null.</summary>
        public static XmlElement FindChild(this XmlElement ele, string name)
        {
            foreach (XmlNode child in ele.ChildNodes)
            {
                if (child is XmlElement childEle && childEle.Name == name) return childEle;
            }
            return null;
        }
    }
}
