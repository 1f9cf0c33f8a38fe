using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// Axis of a member given by its two ends A and B, the member's offset from the axis
    /// (negative on the right of A→B) and the offsets at either end; ArcMode marks an arc axis.
    /// </summary>
    [Serializable]
    public class LongCurve : LongBase
    {
        private double _distOfOffy;
        private double _startOffset;
        private double _endOffset;
        private bool _arcMode;

        public LongCurve()
            : base()
        { }

        public LongCurve(Point start, Point end, double distOfOffy, double startOffset, double endOffset)
        {
            this.Start = start;
            this.End = end;
            _distOfOffy = distOfOffy;
            _startOffset = startOffset;
            _endOffset = endOffset;
        }

        /// <summary>
        /// 纵轴线上的偏移距离
        /// </summary>
        public double DistOfOffy
        {
            get { return _distOfOffy; }
            set { _distOfOffy = value; }
        }

        /// <summary>
        /// 起点偏移
        /// </summary>
        public double StartOffset
        {
            get { return _startOffset; }
            set { _startOffset = value; }
        }

        /// <summary>
        /// 终点偏移
        /// </summary>
        public double EndOffset
        {
            get { return _endOffset; }
            set { _endOffset = value; }
        }

        /// <summary>
        /// 是否为弧线
        /// </summary>
        public bool ArcMode
        {
            get { return _arcMode; }
            set { _arcMode = value; }
        }

        /// <summary>
        /// The member's offset from this axis.
        /// </summary>
        public override double GetOffsetY(LongBase curve, bool? bNear, double dDist)
        {
            return this.DistOfOffy;
        }

        public override bool EqualsEx(LongBase other)
        {
            if (!base.EqualsEx(other))
                return false;
            var curve = (LongCurve)other;
            return Math.Abs(this.DistOfOffy - curve.DistOfOffy) < TOL
                && Math.Abs(this.StartOffset - curve.StartOffset) < TOL
                && Math.Abs(this.EndOffset - curve.EndOffset) < TOL
                && this.ArcMode == curve.ArcMode;
        }

        public override LongBase Clone()
        {
            return new LongCurve(new Point(this.Start), new Point(this.End), this.DistOfOffy, this.StartOffset, this.EndOffset) { ArcMode = this.ArcMode, Normal = this.Normal };
        }
    }
}
