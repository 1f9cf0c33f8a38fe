/*
 * Evaluates an arithmetic expression string to a double with DataTable.Compute, after passing it
 * and its named values through SetCurrentValues; an empty string gives 0.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace RENLATIA.Common {
    public partial class XcCalFormula
    {
        public static double TransExpressionToValue(string expression,Dictionary<string,double>dicDatas=null)
        {
            if(expression=="")return 0;
            var pras = new[] { new KeyValuePair<string, double>("Infinity", double.PositiveInfinity) };
            // When values are given, longer keys come first, so a key that contains a shorter one,
            // such as "AB" containing "A", is handled before it.
            if (dicDatas != null && dicDatas.Count>0) pras= dicDatas.OrderByDescending(a => a.Key.Length).ToArray();
            expression = SetCurrentValues(expression,pras);
            {
                try
                {
#pragma warning disable CA1416 // 验证平台兼容性
                    DataTable dt = new DataTable();
                    var v = dt.Compute(expression, "");
#pragma warning restore CA1416 // 验证平台兼容性
                    return Convert.ToDouble(v);
                }
                catch(Exception ex) {
                    var str=expression;
                    // If evaluation fails and the text holds "Interse " (8 characters), prefixes
                    // are computed one character longer each time, starting just past it, until
                    // one yields 0, and that prefix's length is returned. Otherwise an
                    // ArgumentException is thrown, carrying the expression and the original error.
                    var a = str.IndexOf("Interse ");
                    if(a>=0)
                    {
                        for (int i = a + 8; ; i++)
                        {
                            var b = str.Substring(0, i);
#pragma warning disable CA1416 // 验证平台兼容性
                            DataTable dt = new DataTable();
                            var v = dt.Compute(b, "");
#pragma warning restore CA1416 // 验证平台兼容性
                            if ((double)v == 0)
                                return b.Length;
                        }
                            
                    }
                    throw new ArgumentException(expression,ex);
                }
            } 
        }
    }
}
