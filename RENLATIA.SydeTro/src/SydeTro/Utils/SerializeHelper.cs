/*
 * XML helpers built on XmlSerializer. An object is written to a string under its runtime type and
 * read back under a given type, and the two steps chain into a copy by round trip.
 * ShouldCloneAttribute is a member-free marker for properties and fields.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace RENLATIA.SydeTro.Utils
{
    public static class SerializeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToXml(object obj)
        {
            // A null obj throws NullReferenceException at GetType.
            var serializer = new XmlSerializer(obj.GetType());
            using (var writer = new System.IO.StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FromXml<T>(String xml) where T : class
        {
            return (T)FromXml(typeof(T), xml);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object FromXml(String xml)
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CloneFromXMLSerialize<T>(this T obj) where T:class
        {
            // The copy holds only what XmlSerializer writes and reads: XmlIgnore members such as
            // BaseInput.Owner, and event subscriptions, come back at their defaults.
            return (T)FromXml(obj.GetType(), ToXml(obj));
        }

        private static object FromXml(Type type, String xml)
        {
            var serializer = new XmlSerializer(type);
            using (var reader = new System.IO.StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ShouldCloneAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShouldCloneAttribute()
        {
        }
    }
}
