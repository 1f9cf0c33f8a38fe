using System.Linq;

namespace RENLATIA.Common.Utility
{
    /// <summary>
    /// Copies of objects, property by property.
    /// </summary>
    public static class AutoMapperHelper
    {
        /// <summary>
        /// A new T whose public properties that can be read and written hold the source's values
        /// of the same names (values of reference type are shared, not copied); null for null.
        /// </summary>
        public static T CopyMapper<T>(object source) where T : new()
        {
            if (source == null)
            {
                return default(T);
            }
            var copy = new T();
            foreach (var target in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var from = source.GetType().GetProperty(target.Name);
                if (from != null && from.CanRead && from.GetIndexParameters().Length == 0 && target.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    target.SetValue(copy, from.GetValue(source));
                }
            }
            return copy;
        }
    }
}
