/*
 * Serializable holder pairing one point with a bulge number for CAD circle data; a bulge of -100
 * is used when none is given.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Model
{
    /// <summary>
    ///     CAD圆形数据类
    /// </summary>
    [Serializable]
    public class XcCircleXyz
    {
        /// <summary>
        /// The parameterless constructor leaves XYZ null and Bulge at 0.
        /// </summary>
        public XcCircleXyz()
        {
        }

        public XcCircleXyz(XcXyz xcxyz, double bulge = -100)
        {
            XYZ = xcxyz;
            Bulge = bulge;
        }

        /// <summary>
        ///     三维坐标集
        /// </summary>
        public XcXyz XYZ { get; set; }

        public double Bulge { get; set; }
    }
}
