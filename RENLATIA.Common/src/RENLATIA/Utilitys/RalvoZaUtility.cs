/*
 * Turns rebar values into numbers: a count rounded up from a double, the first integer found in
 * text, and expression text whose full-width digits and signs are turned into ASCII so it can be
 * evaluated.
 */
using System;
using System.Text.RegularExpressions;

namespace RENLATIA.Utilitys
{
    /// <summary>
    /// 钢筋数值读取
    /// </summary>
    public static class RalvoZaUtility
    {
        /// <summary>
        /// 向上取整（调用方先减去 0.01，整数不会多出一根）
        /// </summary>
        public static int GetNum1(double value)
        {
            // Math.Ceiling rounds any fraction up, so 4.2 gives 5 and 4.0 stays 4.
            return (int)Math.Ceiling(value);
        }

        /// <summary>
        /// 文字中的第一个整数，没有时为 0
        /// </summary>
        public static int GetNum1(string text)
        {
            // Null text is read as empty, and \d+ takes the first run of digits, so "C12@200"
            // gives 12.
            Match match = Regex.Match(text ?? string.Empty, @"\d+");
            return match.Success ? int.Parse(match.Value) : 0;
        }
    
        /// <summary>
        /// 把全角数字与运算符换成半角，去掉空白，得到可计算的表达式文字
        /// </summary>
        public static string ConvertToExpressionString(this string text)
        {
            // Null stays null rather than becoming an empty string.
            if (text == null)
            {
                return null;
            }
            var builder = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                // Whitespace of any kind is dropped, so "３ × ２" becomes "3*2".
                if (char.IsWhiteSpace(c))
                    continue;
                // Full-width digits map by their offset from '０', so '３' becomes '3'; the listed
                // full-width signs become ASCII operators and any other character is copied as it
                // is.
                if (c >= '０' && c <= '９')
                    builder.Append((char)(c - '０' + '0'));
                else
                    builder.Append(c == '×' || c == '＊' ? '*' : c == '÷' || c == '／' ? '/' : c == '＋' ? '+' : c == '－' ? '-' : c == '（' ? '(' : c == '）' ? ')' : c == '．' ? '.' : c);
            }
            return builder.ToString();
        }
    }
}
