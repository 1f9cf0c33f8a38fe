using System;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Model
{
    /// <summary>
    ///     XYZ数据类
    /// </summary>
    [Serializable]
    public class XcXyz
    {
        public XcXyz()
        {
        }

        /// <summary>
        /// Plain copy of the three coordinates with no unit conversion.
        /// </summary>
        public XcXyz(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        ///     X
        /// </summary>
        public double X { get; set; }

        /// <summary>
        ///     Y
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        ///     Z
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        ///     转换到Revit类
        /// </summary>
        /// <returns></returns>
        public XYZ Convert()
        {
            // Creates a new Revit XYZ on each call, so changes to it do not flow back into this
            // object.
            return new XYZ(X, Y, Z);
        }
    }
}
