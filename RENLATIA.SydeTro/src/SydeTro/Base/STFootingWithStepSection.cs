namespace RENLATIA.SydeTro.Base
{
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using RENLATIA.SydeTro.Rebar;
    using Section;
    using XcGeometry;

    /// <summary>
    /// 带表示截面和步长的构建
    /// </summary>
    public abstract class STFootingWithStepSection : STFooting
    {
        /// <summary>
        /// The bottom elevation of the footing, kept as a raw value with no range check.
        /// </summary>
        private double _BottomElevation;

        /// <summary>
        /// OffsetX, OffsetY and DAngle are stored as given; this class applies no unit conversion
        /// and no normalisation.
        /// </summary>
        private double _OffsetX;

        private double _OffsetY;

        /// <summary>
        /// The rotation about Z; the unit is whatever callers use, since nothing here converts it.
        /// </summary>
        private double _DAngle;

        /// <summary>
        /// This may be null until assigned, because the constructor leaves every field at its
        /// default.
        /// </summary>
        private STFootingProperty _FPS;

        /// <summary>
        /// The steps of the footing, from the bottom up.
        /// </summary>
        private Utils.ControledObservableCollection<STSegment> _Parts = new Utils.ControledObservableCollection<STSegment>();

        private int _LastSegmentThick;

        #region 成员

        /// <summary>
        /// 标高
        /// </summary>
        public double BottomElevation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _BottomElevation;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _BottomElevation = value;
            }
        }

        /// <summary>
        /// X偏移
        /// </summary>
        public double OffsetX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _OffsetX;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _OffsetX = value;
            }
        }

        /// <summary>
        /// Y偏移
        /// </summary>
        public double OffsetY
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _OffsetY;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _OffsetY = value;
            }
        }

        /// <summary>
        /// Z旋转角度
        /// </summary>
        public double DAngle
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _DAngle;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _DAngle = value;
            }
        }

        /// <summary>
        /// 独立单基础的参数
        /// </summary>
        public STFootingProperty FPS
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _FPS;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _FPS = value;
            }
        }


        /// <summary>
        /// 阶: the steps of the footing, from the bottom up.
        /// </summary>
        public Utils.ControledObservableCollection<STSegment> Parts
        {
            get { return _Parts; }
            set { _Parts = value; }
        }

        /// <summary>
        /// 末阶厚度: the thickness of the last step (mm).
        /// </summary>
        public int LastSegmentThick
        {
            get { return _LastSegmentThick; }
            set { _LastSegmentThick = value; }
        }

        /// <summary>
        /// 截面高度(取自截面); 0 without a section.
        /// </summary>
        [XmlIgnore]
        public double Height => Section == null ? 0 : Section.Height;

        /// <summary>
        /// The axis of the footing as a straight segment from its start to its end point.
        /// </summary>
        [XmlIgnore]
        public STLineSegment ReferencedLine
        {
            get { return new STLineSegment(Longitudinal.Start, Longitudinal.End); }
        }

        /// <summary>
        /// Length of the axis.
        /// </summary>
        [XmlIgnore]
        public double Length
        {
            get { return ReferencedLine.Length; }
        }

        /// <summary>
        /// The angle of the axis from the X axis, in radians.
        /// </summary>
        [XmlIgnore]
        public double AngleReferenced
        {
            get
            {
                var line = ReferencedLine;
                return System.Math.Atan2(line.EndPoint.Y - line.StartPoint.Y, line.EndPoint.X - line.StartPoint.X);
            }
        }

        #endregion 成员/属性/索引

        #region 构造和析构

        /// <summary>
        ///
        /// </summary>
        [DebuggerStepThrough]
        protected STFootingWithStepSection()
        {

        }
        #endregion
    }
}
