// Stand-in of the Arthas helper that joins items into one message (library not served).
using System.Collections.Generic;

namespace Arthas.Geometry.Noach
{
    public static class PipeLineExtensions
    {
        /// <summary>The items' texts joined by the separator.</summary>
        public static string PipeLineMessage(this IEnumerable<object> items, string separator)
        {
            return string.Join(separator, items);
        }
    }
}
