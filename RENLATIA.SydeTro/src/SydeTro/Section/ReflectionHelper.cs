using System.Collections.Generic;
using System.Reflection;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Extensions
{
    /// <summary>
    /// 反射取属性说明
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// The display names of the object's public properties marked with SectionProperty, in
        /// declaration order.
        /// </summary>
        public static IList<string> GetPropertyDescriptionList(object obj)
        {
            var names = new List<string>();
            foreach (var property in obj.GetType().GetProperties())
            {
                var attribute = property.GetCustomAttribute<SectionPropertyAttribute>(true);
                if (attribute != null) names.Add(attribute.PropertyName);
            }
            return names;
        }
    }
}
