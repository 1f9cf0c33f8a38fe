using System;
using System.Data;
using System.Globalization;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 四则运算表达式求值
    /// </summary>
    public static class Calculator
    {
        /// <summary>
        /// Evaluates an arithmetic expression such as "100+2*50" and returns the value as text,
        /// or null when the text is not a valid expression.
        /// </summary>
        public static string ExpressionCaculate(string expression)
        {
            try
            {
                var value = new DataTable { Locale = CultureInfo.InvariantCulture }.Compute(expression, "");
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
