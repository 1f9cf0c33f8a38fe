using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;

namespace namespaceFormulaParser
{
    /// <summary>
    /// Checks of the horse bar window's inputs.
    /// </summary>
    public static class IItemTool
    {
        /// <summary>
        /// True when every value of the table (keyed by its field's label) is a length: a whole
        /// or decimal number.
        /// </summary>
        public static bool HorseReGexAll(Hashtable values)
        {
            return values.Values.Cast<object>().All(v => v != null && Regex.IsMatch(v.ToString(), @"^\d+(\.\d+)?$"));
        }
    }
}
