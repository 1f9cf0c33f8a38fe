/*
 * Models a cross-shaped column member whose rebar state lives in a single combiner object created
 * by the constructor. The typed rebar properties and the explicit INeedRebar and ISegmentNeedRebar
 * members all read and write that same combiner. Each setter raises a change notification only
 * when the new value differs. UpdateSectionProperty copies the dimensions reported by
 * Section.GetSectionInfo into the backing fields of WH, WV, HBot, HLet, HTop and HRit, and into
 * the Args dictionary. It has to run again after the section changes, because those fields and
 * Args are not refreshed on their own.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Column.Cross
{
    /// <summary>
    /// 结构-构件-柱-十字形框架
    /// </summary>
    [System.Serializable]
    public class STColumnCCross : STColumnC, ISegmentNeedRebar
    {
        #region 数据成员
        /// <summary>
        /// Single store for the lock state, current input, untouched original input, its backup and
        /// the output. Every rebar property here delegates to it, so the typed properties and the
        /// interface members always see the same objects.
        /// </summary>
        STOutputData<STColumnCCrossRIn, STColumnCCrossROut> _combiner;

        /// <summary>
        /// The flange width and height fields are written only by UpdateSectionProperty. They stay
        /// 0 until it runs with a non-null Section.
        /// </summary>
        double _wh;
        double _wv;
        double _hbot;
        double _hlet;
        double _htop;
        double _hrit;

        double _area;
        #endregion

        #region 属性
        /// <summary>
        /// 水平翼缘宽度
        /// </summary>
        public double WH
        {
            get { return _wh; }
        }

        /// <summary>
        /// 竖向翼缘宽度
        /// </summary>
        public double WV
        {
            get { return _wv; }
        }

        /// <summary>
        /// 水平底翼缘高度
        /// </summary>
        public double HBot
        {
            get { return _hbot; }
        }

        /// <summary>
        /// 水平左翼缘高度
        /// </summary>
        public double HLet
        {
            get { return _hlet; }
        }

        /// <summary>
        /// 水平顶翼缘高度 
        /// </summary>
        public double HTop
        {
            get { return _htop; }
        }

        /// <summary>
        /// 水平右翼缘高度
        /// </summary>
        public double HRit
        {
            get { return _hrit; }
        }

        /// <summary>
        /// 面积
        /// </summary>
        public double Area
        {
            get { return _area; }
        }
        /// <summary>
        /// 截面锁定状态。在锁定状态下，修改截面与配筋信息。
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public override bool IsLocked
        {
            get
            {
                // Marked XmlIgnore and SoapIgnore, so the lock state is not written through this
                // property by those serializers.
                return _combiner.IsLocked;
            }
            set
            {
                // The comparison keeps repeated assignments of the same value from raising
                // IsLocked notifications.
                if (_combiner.IsLocked != value)
                {
                    _combiner.IsLocked = value;
                    this.RaisePropertyChanged("IsLocked");
                }
            }
        }

        /// <summary>
        /// 输入参数值
        /// </summary>
        [XmlIgnore]
        public STColumnCCrossRIn RebarInput
        {
            get
            {
                return _combiner.Input;
            }
            set
            {
                // The value is compared with != before storing, so assigning an equal value
                // neither replaces the combiner's input nor notifies listeners.
                if (_combiner.Input != value)
                {
                    _combiner.Input = value;
                    this.RaisePropertyChanged("RebarInput");
                }
            }
        }

        /// <summary>
        /// 输入参数（最原始的、未经修改的）
        /// </summary>
        public STColumnCCrossRIn RebarInputOriginally
        {
            get
            {
                return _combiner.InputOriginally;
            }
            set
            {
                if (_combiner.InputOriginally != value)
                {
                    _combiner.InputOriginally = value;
                    this.RaisePropertyChanged("RebarInputOriginally");
                }
            }
        }

        /// <summary>
        /// 输入参数（备份）
        /// </summary>
        public STColumnCCrossRIn RebarInputOriginallyOld
        {
            get
            {
                return _combiner.InputOriginallyOld;
            }
            set
            {
                if (_combiner.InputOriginallyOld != value)
                {
                    _combiner.InputOriginallyOld = value;
                    this.RaisePropertyChanged("RebarInputOriginallyOld");
                }
            }
        }

        /// <summary>
        /// 输出结果属性
        /// </summary>
        public STColumnCCrossROut RebarOutput
        {
            get
            {
                return _combiner.Output;
            }
            set
            {
                if (_combiner.Output != value)
                {
                    _combiner.Output = value;
                    this.RaisePropertyChanged("RebarOutput");
                }
            }
        }

        /// <summary>
        /// 精细计算
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public AccurateCollection RAccurate { get; set; }

        #endregion

        #region ISegmentNeedRebar接口方法
        /// <summary>
        /// Explicit implementations let generic rebar code use base input and output types. The
        /// setters cast to the cross-column types, so passing a BaseInput of another subtype throws
        /// InvalidCastException, while null passes through the cast.
        /// </summary>
        BaseInput INeedRebar.RInput
        {
            get
            {
                return this.RebarInput;
            }
            set
            {
                this.RebarInput = (STColumnCCrossRIn)value;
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
                this.RebarInputOriginally = (STColumnCCrossRIn)value;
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
                this.RebarInputOriginallyOld = (STColumnCCrossRIn)value;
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
                this.RebarOutput = (STColumnCCrossROut)value;
            }
        }

        /// <summary>
        /// 创建配筋的上下文信息实例。
        /// </summary>
        /// <returns>配筋的上下文信息实例。</returns>
        BaseContext INeedRebar.CreateRebarContext()
        {
            // The context is built with SegmentContext as the type argument, whatever context type
            // the caller might expect.
            return this.CreateRebarContext<SegmentContext>();
        }

        /// <summary>
        /// 获取截面
        /// </summary>
        /// <returns>截面</returns>
        SectionBase INeedRebar.GetSection()
        {
            return this.Section;
        }

        /// <summary>
        /// 触发属性变更通知
        /// </summary>
        /// <param name="property">属性</param>
        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            // The text of property becomes the notified property name, so it must match a property
            // name for bound listeners to react.
            this.RaisePropertyChanged(property.ToString());
        }
        #endregion

        /// <summary>
        /// 截面尺寸,键为 CrossShapeSectionArgNames
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, double> Args { get; } = new System.Collections.Generic.Dictionary<string, double>();

        #region 方法
        /// <summary>
        /// 更新截面属性
        /// </summary>
        public void UpdateSectionProperty()
        {
            //清空现有的截面属性
            this.Args.Clear();

            //计算并获取单元的截面基本属性.
            double wh = 0;
            double wv = 0;
            double htop = 0;
            double hbot = 0;
            double hlet = 0;
            double hrit = 0;
            double h = 0;
            double b = 0;
            // Args has already been cleared at this point. With a null Section it stays empty, but
            // the six dimension fields keep their previous values.
            if (this.Section != null)
            {
                var compSegment = this.Section.CompositeSegments[this.Section.RootCompositeSegmentID];

                //由于根构件的变更而有可能变化
                this.Section.GetSectionInfo(ref wh, out wv, out hbot, out hlet, out htop, out hrit, out h, out b);

                // Only the six flange dimensions are cached in fields. The overall h and b are
                // kept only in Args.
                _wh = wh;
                _wv = wv;
                _hbot = hbot;
                _hlet = hlet;
                _htop = htop;
                _hrit = hrit;

                // The keys are the CrossShapeSectionArgNames constants, for example wh is stored
                // under WIDTH_TO and wv under WIDTH_VE. Each key is written once after the Clear
                // above.
                this.Args[CrossShapeSectionArgNames.WIDTH_TO] = wh;
                this.Args[CrossShapeSectionArgNames.WIDTH_VE] = wv;
                this.Args[CrossShapeSectionArgNames.HEIGHT_TO] = htop;
                this.Args[CrossShapeSectionArgNames.HEIGHT_BO] = hbot;
                this.Args[CrossShapeSectionArgNames.HEIGHT_LE] = hlet;
                this.Args[CrossShapeSectionArgNames.HEIGHT_RI] = hrit;
                this.Args[CrossShapeSectionArgNames.HEIGHT] = h;
                this.Args[CrossShapeSectionArgNames.WIDTH] = b;
            }
        }
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public STColumnCCross()
            : base()
        {
            // Creating the combiner here means the rebar properties can dereference it without a
            // null check on objects built through this constructor.
            _combiner = new STOutputData<STColumnCCrossRIn, STColumnCCrossROut>();
        }
    }
}
