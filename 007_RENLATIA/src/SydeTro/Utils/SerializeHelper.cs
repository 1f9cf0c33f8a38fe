using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// XML round-trip helpers built on XmlSerializer.
    /// </summary>
    public static class SerializeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToXml(object obj)
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FromXml<T>(String xml) where T : class
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object FromXml(String xml)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Deep copy by serializing to XML and reading it back, so only XML-serializable public
        /// state survives the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CloneFromXMLSerialize<T>(this T obj) where T:class
        {
            throw new System.ApplicationException();
        }
    }
    /// <summary>
    /// Marks a member that copy logic should clone rather than share by reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ShouldCloneAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShouldCloneAttribute()
        {
            throw new System.ApplicationException();
        }
    }
}
