using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Marks a property that the model writes as an XML element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class XmlEmAttribute : Attribute
    {
    }
}
