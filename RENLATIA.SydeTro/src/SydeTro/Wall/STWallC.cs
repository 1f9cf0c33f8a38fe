/*
 * Models a hidden column (暗柱) in a wall, the element that owns the rebar inputs, level and section
 * which STWallBody segments combined into it borrow. It stores two pure end coordinates, chosen by
 * GetEndPointPure, along with a drawing name, a projection plane and a column type. That type's
 * integer value starts a body's FullName. Through INeedRebar it exposes its inputs and output with
 * casts to STWallCRIn and STWallBodyROut, builds an STWallCContext for rebar work and reports
 * itself as never locked.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Base;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Wall
{
    [Serializable]
    public sealed class STWallC : STWall, ISegmentNeedRebar, INeedRebar
    {
        #region 构造
        public STWallC()
        {
        }
        public override RENLATIA.XcGeometry.GePoint3d GetEndPointPure(int index)
        {
            // Index 0 gives the first point, and any other index, 1 or an out-of-range value
            // alike, gives the second.
            return index == 0 ? this.CoordinatePure0 : this.CoordinatePure1;
        }
        #endregion

        #region
        private int _bpt;
        private GePoint3d _coordinatePure0;
        private GePoint3d _coordinatePure1;
        /// <summary>
        /// 配筋等级
        /// </summary>
        public int BPT
        {
            get { return _bpt; }
            set
            {
                // Negative levels are clamped, so setting -3 stores 0, while 0 and positive values
                // pass unchanged.
                if (value <= 0)
                {
                    value = 0;
                }
                this.SetProperty(value, ref _bpt);
            }
        }
        /// <summary>
        /// 节点数据
        /// </summary>
        [XmlElement(ElementName = "CoordP0")]
        public GePoint3d CoordinatePure0
        {
            get { return _coordinatePure0; }
            set
            {
                this.SetProperty(value, ref _coordinatePure0);
            }
        }
        /// <summary>
        /// With XmlSerializer, both points are written under the short element names CoordP0 and
        /// CoordP1.
        /// </summary>
        [XmlElement(ElementName = "CoordP1")]
        public GePoint3d CoordinatePure1
        {
            get { return _coordinatePure1; }
            set
            {
                this.SetProperty(value, ref _coordinatePure1);
            }
        }
        /// <summary>
        /// 暗柱组合的构件
        /// </summary>
        private STOutputData<STWallCRIn, STWallBodyROut> _combiner;
        private ControledObservableCollection<string> _refs;
        /// <summary>
        /// 钢筋输入条件
        /// </summary>
        [XmlIgnore]
        public STWallCRIn RebarInput { get; set; }
        /// <summary>
        /// Only the current input carries XmlIgnore; the two earlier input snapshots are written
        /// out by XmlSerializer.
        /// </summary>
        public STWallCRIn RebarInputOriginally { get; set; }
        public STWallCRIn RebarInputOriginallyOld { get; set; }
        /// <summary>
        /// 钢筋输入条件
        /// </summary>
        BaseInput INeedRebar.RInput
        {
            get
            {
                return this.RebarInput;
            }
            set
            {
                // These setters, like the ROutput one below, cast the value, so a non-null object
                // of another BaseInput or BaseOutput type throws InvalidCastException.
                this.RebarInput = (STWallCRIn)value;
            }
        }
        BaseInput INeedRebar.RInputOriginally
        {
            get
            {
                return this.RebarInputOriginally;
            }
            set
            {
                this.RebarInputOriginally = (STWallCRIn)value;
            }
        }
        BaseInput INeedRebar.RInputOriginallyOld
        {
            get
            {
                return this.RebarInputOriginallyOld;
            }
            set
            {
                this.RebarInputOriginallyOld = (STWallCRIn)value;
            }
        }
        BaseOutput INeedRebar.ROutput
        {
            get
            {
                return this.RebarOutput;
            }
            set
            {
                this.RebarOutput = (STWallBodyROut)value;
            }
        }

        /// <summary>
        /// 钢筋输出
        /// </summary>
        public STWallBodyROut RebarOutput { get; set; }

        private string _drawingName;
        /// <summary>
        /// 图纸上的名称
        /// </summary>
        public string DrawingName
        {
            get { return _drawingName; }
            set { this.SetProperty(value, ref _drawingName); }
        }

        /// <summary>
        /// 投影面
        /// </summary>
        public Enum_XYViewMode PXYViewMode { get; set; } = Enum_XYViewMode.Z;

        /// <summary>
        /// 暗柱类型
        /// </summary>
        public STWallColumnType WallType { get; set; }

        /// <summary>
        /// The section the column's rebar is worked out on: its own section.
        /// </summary>
        public SectionBase GetSection()
        {
            return this.Section;
        }

        public ControledObservableCollection<string> Refs
        {
            get { return _refs; }
            set
            {
                this.SetProperty(value, ref _refs);
            }
        }
        #region ICache
        [XmlIgnore]
        [SoapIgnore]
        public AccurateCollection RAccurate { get; set; }
        #endregion
        #endregion

        #region 线程控制

        int INeedRebar.BPT
        {
            get { return this.BPT; }
            set { this.BPT = value; }
        }
        bool INeedRebar.IsLocked
        {
            get
            {
                // Always unlocked: reads give false and writes are dropped, while each STWallBody
                // keeps a lock flag of its own.
                return false;
            }
            set
            {

            }
        }
        BaseContext INeedRebar.CreateRebarContext()
        {
            // Bodies build their own STWallBodyContext, while this context wraps the column.
            return new STWallCContext(this);
        }
        #endregion
        #region ISectionElement

        SectionBase INeedRebar.GetSection()
        {
            return this.GetSection();
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            // Calls the column's own InvokePropertyChanged. STWallBody forwards its calls here, so
            // property changes raised through a body land on the column.
            this.InvokePropertyChanged(property);
        }
        #endregion



        public override void Swap()
        {
            base.Swap();
        }
        public override string ToString()
        {
            // In the default Z plane the text is just the drawing name. For another plane M it
            // becomes 暗柱(投影面M)(name), so the same column reads differently in each plane.
            if (this.PXYViewMode == Enum_XYViewMode.Z)
            {
                return _drawingName;
            }
            else
            {
                return string.Concat("暗柱(投影面", this.PXYViewMode.ToString(), ")(", _drawingName, ")");
            }
        }
    }

}
