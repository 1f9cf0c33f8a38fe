/*
 * A serializable record of a corner bar: its position, level name, diameter, drawing order number
 * and an optional database id. The parameterless constructor gives Location an empty XcXyz. The
 * other two constructors take the position directly, or from a Revit XYZ through Convert().
 */
using Autodesk.Revit.DB;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 角筋信息
    /// </summary>
    [Serializable]
    public class XcLongBarInfo
    {
        /// <summary>
        ///     数据库记录Id（XcLongBarInfo表）
        /// </summary>
        public int? Id { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcLongBarInfo()
        {
            Location = new XcXyz();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcLongBarInfo(XcXyz location, string level, int diameter)
        {
            Location = location;
            Level = level;
            // Id stays null and UserOrder stays 0 until a caller sets them.
            Diameter = diameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcLongBarInfo(XYZ location, string level, int diameter)
        {
            // The Revit point is turned into the model's XcXyz through Convert() before it is
            // stored.
            Location = location.Convert();
            Level = level;
            Diameter = diameter;
        }

        /// <summary>
        /// 位置
        /// </summary>
        public XcXyz Location { get; set; }

        /// <summary>
        /// 标高
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        /// 直径
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// 在整个详图中的编号（角筋没有）
        /// </summary>
        public int UserOrder { get; set; }
    }
}
