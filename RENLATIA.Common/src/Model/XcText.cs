/*
 * Text item taken from a drawing, holding its string, layer name, bounding-box corners and a
 * position. The corner constructors set Position to the box midpoint and leave Angle and Direction
 * unset. Transform moves the position and both corners by the transform's origin only. The nested
 * comparer calls two items equal when their text matches and every point and direction matches
 * within Revit's tolerance.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Model
{
    /// <summary>
    ///     文字类
    /// </summary>
    public class XcText
    {
        public XcText()
        {
        }

        /// <summary>
        ///     由文字外框的两角与文字创建，位置取外框中心
        /// </summary>
        public XcText(XYZ minXYZ, XYZ maxXYZ, string text)
        {
            MinXYZ = minXYZ;
            MaxXYZ = maxXYZ;
            Text = text;
            // Position is the midpoint of the corners: (0,0,0) and (4,2,0) give (2,1,0).
            Position = (minXYZ + maxXYZ) / 2;
        }

        /// <summary>
        ///     由文字外框的两角、文字与图纸图层创建
        /// </summary>
        public XcText(XYZ minXYZ, XYZ maxXYZ, string text, CADImport.CADPenTableItem layer) : this(minXYZ, maxXYZ, text)
        {
            // A null layer gives a null LayerName instead of throwing.
            LayerName = layer?.Name;
        }

        /// <summary>
        ///     所在图层
        /// </summary>
        public string LayerName { get; set; }

        public XYZ Position { get; set; }

        public string Text { get; set; }

        public double Angle { get; set; }

        public XYZ Direction { get; set; }

        public XYZ MaxXYZ { get; set; }

        public XYZ MinXYZ { get; set; }

        /// <summary>
        ///     移动视口中心位置
        /// </summary>
        /// <param name="trf"></param>
        public void Transform(Transform trf)
        {
            // Only trf.Origin is added, so any rotation or scale in trf has no effect.
            Position = Position.Add(trf.Origin);
            MaxXYZ = MaxXYZ.Add(trf.Origin);
            MinXYZ = MinXYZ.Add(trf.Origin);
        }

        /// <summary>
        /// This is recomputed from the current corners, so it can differ from Position if Position
        /// was set separately.
        /// </summary>
        public XYZ Center()
        {
            return (MaxXYZ + MinXYZ) / 2;
        }

        #region Nested type: XcTextComparer

        internal class XcTextComparer : IEqualityComparer<XcText>
        {
            #region IEqualityComparer<XcText> Members

            public bool Equals(XcText x, XcText y)
            {
                // Direction must be set on both items, because the constructors leave it null and
                // IsAlmostEqualTo is called on it.
                return x.Position.IsAlmostEqualTo(y.Position) && x.Text.Equals(y.Text) &&
                       x.Direction.IsAlmostEqualTo(y.Direction) && x.MaxXYZ.IsAlmostEqualTo(y.MaxXYZ) &&
                       x.MinXYZ.IsAlmostEqualTo(y.MinXYZ);
            }

            /// <summary>
            /// Hashes Text only, since points are compared with a tolerance; Text may be null here but not in Equals.
            /// </summary>
            public int GetHashCode(XcText obj)
            {
                return obj.Text?.GetHashCode() ?? 0;
            }

            #endregion
        }

        #endregion
    }
}
