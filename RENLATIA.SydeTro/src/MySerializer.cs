using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Public static class, visible outside this assembly, and it cannot be instantiated.
/// </summary>
public static class MySerializer
{
    /// <summary>
    /// Deep copy made by writing the object as XML and reading it back; null gives null.
    /// </summary>
    public static T CloneFromXMLSerialize<T>(T obj)
    {
        if (obj == null)
        {
            return default(T);
        }
        XmlSerializer serializer = new XmlSerializer(obj.GetType());
        using (MemoryStream stream = new MemoryStream())
        {
            serializer.Serialize(stream, obj);
            stream.Position = 0;
            return (T)serializer.Deserialize(stream);
        }
    }
}
