using System;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 杆件: a member laid along a line between two end points (beam, column, brace).
    /// </summary>
    [Serializable]
    public abstract class STBar : STSegment
    {
        /// <summary>
        /// Bars are the same bar only when they are the same object; subclasses compare their own
        /// data instead.
        /// </summary>
        public virtual bool IsEquals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        /// <summary>
        /// The axis as a straight segment from its start to its end point.
        /// </summary>
        [XmlIgnore]
        public STLineSegment ReferencedLine
        {
            get { return new STLineSegment(Longitudinal.Start, Longitudinal.End); }
        }

        /// <summary>
        /// The axis the member is laid along; the same segment as ReferencedLine.
        /// </summary>
        [XmlIgnore]
        public STLineSegment Centerline
        {
            get { return ReferencedLine; }
        }

        /// <summary>
        /// Length of the axis.
        /// </summary>
        [XmlIgnore]
        public double Length
        {
            get { return ReferencedLine.Length; }
        }

        /// <summary>Elevation of the bar's top at end p.</summary>
        public virtual double GetZTop(int p = 1)
        {
            return GetEndPoint(p).Z;
        }

        /// <summary>Elevation of the bar's bottom at end p.</summary>
        public virtual double GetZBot(int p = 0)
        {
            return GetEndPoint(p).Z;
        }
    }
}
