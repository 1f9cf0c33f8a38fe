using System;
using System.Collections.Generic;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 模型数值辅助
    /// </summary>
    public static class BaseModel
    {
        /// <summary>
        /// The item of values nearest to value; the first of two equally near ones wins, and an
        /// empty list gives value itself.
        /// </summary>
        public static double Approximate(double value, IList<double> values)
        {
            if (values == null || values.Count == 0)
                return value;
            double nearest = values[0];
            foreach (var item in values)
            {
                if (Math.Abs(item - value) < Math.Abs(nearest - value))
                    nearest = item;
            }
            return nearest;
        }
    }
}
