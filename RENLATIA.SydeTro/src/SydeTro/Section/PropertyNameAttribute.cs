using System;
using System.Linq;
using System.Reflection;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面属性名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PropertyNameAttribute : Attribute
    {
        /// <summary>
        /// True when a property of the section's type takes the name as one of its section
        /// property names.
        /// </summary>
        public static bool Support(SectionBase section, string name)
        {
            return section.GetType().GetProperties()
                .Select(p => p.GetCustomAttribute<SectionPropertyAttribute>(true))
                .Any(a => a != null && a.PropertyNames.Contains(name));
        }
    }
}
