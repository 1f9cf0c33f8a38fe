/*
 * Serializable stirrup record holding a diameter, dense-zone and normal spacing, a level string
 * and a flat list of XcXyz points, plus an optional direction and source-geometry details. Several
 * constructors fill the same fields from different point shapes, and Revit XYZ points are copied
 * into new XcXyz objects. The direction constructor chains to the List<XYZ> constructor with a
 * null level and zero spacings, then sets the extra fields.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Model
{
    /// <summary>
    ///     箍筋数据类
    /// </summary>
    [System.Serializable]
    public class XcStirrupInfo
    {
        public XcStirrupInfo()
        {
        }

        /// <summary>
        /// The caller's list is stored itself, so later changes to that list show up in Locations.
        /// </summary>
        public XcStirrupInfo(List<XcXyz> locations, string level, int diameter, int encDistance, int noEncDistance)
        {
            Level = level;
            Diameter = diameter;
            EncDistance = encDistance;
            NoEncDistance = noEncDistance;
            Locations = locations;
        }

        public XcStirrupInfo(List<XYZ> locations, string level, int diameter, int encDistance, int noEncDistance)
        {
            Level = level;
            Diameter = diameter;
            EncDistance = encDistance;
            NoEncDistance = noEncDistance;
            Locations = new List<XcXyz>();
            // A null locations list throws here, because foreach dereferences it.
            foreach (var item in locations) Locations.Add(new XcXyz(item.X, item.Y, item.Z));
        }

        public XcStirrupInfo(List<List<XYZ>> locations, string level, int diameter, int encDistance, int noEncDistance)
        {
            Level = level;
            Diameter = diameter;
            EncDistance = encDistance;
            NoEncDistance = noEncDistance;
            Locations = new List<XcXyz>();
            // Nested lists are flattened in order, and the grouping is lost: [[a,b],[c]] becomes
            // a, b, c.
            foreach (var items in locations)
            foreach (var item in items)
                Locations.Add(new XcXyz(item.X, item.Y, item.Z));
        }

        /// <summary>
        /// A stirrup of one diameter through the given points, with its direction and the original
        /// geometry it comes from.
        /// </summary>
        public XcStirrupInfo(int diameter, XYZ rebarDirectionVec, List<XYZ> locations, string originalGeoID, int originalGeoCount, double originalGeoLength)
            : this(locations, null, diameter, 0, 0)
        {
            // A null direction leaves RebarDirectionVec null instead of calling Convert.
            RebarDirectionVec = rebarDirectionVec?.Convert();
            OriginalGeoID = originalGeoID;
            OriginalGeoCount = originalGeoCount;
            OriginalGeoLength = originalGeoLength;
        }

        /// <summary>
        /// 钢筋方向与原始钢筋几何的 Id、数量、长度
        /// </summary>
        public XcXyz RebarDirectionVec { get; set; }

        public string OriginalGeoID { get; set; }

        public int OriginalGeoCount { get; set; }

        public double OriginalGeoLength { get; set; }

        public List<XcXyz> Locations { get; set; }

        /// <summary>
        ///     数据库记录Id（XcStirrupInfo表）
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Null when the record is built through the direction constructor.
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        ///     箍筋直径
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        ///     加密区间距
        /// </summary>
        public int EncDistance { get; set; }

        /// <summary>
        ///     非加密区间距
        /// </summary>
        public int NoEncDistance { get; set; }
    }
}
