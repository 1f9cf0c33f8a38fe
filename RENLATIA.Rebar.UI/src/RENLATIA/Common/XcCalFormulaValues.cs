using System.Collections.Generic;
using System.Globalization;

namespace RENLATIA.Common {
    public partial class XcCalFormula
    {
        /// <summary>
        /// Puts the named values into the expression, in the order given (longest names first, so a
        /// name inside a longer one is not replaced early); each value goes in parentheses so that a
        /// negative one keeps its sign.
        /// </summary>
        private static string SetCurrentValues(string expression, KeyValuePair<string, double>[] values)
        {
            foreach (var pair in values)
                expression = expression.Replace(pair.Key, "(" + pair.Value.ToString(CultureInfo.InvariantCulture) + ")");
            return expression;
        }
    }
}
