using System;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// Marks a property that synchronization by reflection leaves as it is.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ImmutableAttribute : Attribute
    {
    }
}
