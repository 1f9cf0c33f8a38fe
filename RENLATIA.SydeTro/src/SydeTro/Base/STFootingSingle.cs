/*
 * Models a single stepped footing that takes part in rebar handling through the segment and rebar
 * interfaces. Its step geometry comes from the Parts collection and LastSegmentThick inherited
 * from STFootingWithStepSection, and the thickness properties are derived from them. Its axis
 * geometry comes from the inherited ReferencedLine. Rebar input and output live in one STInputData
 * holder created in the constructor, and both the typed RebarInput/RebarOutput properties and the
 * interface RInput/ROutput read and write that same holder. InvokePropertyChanged clears the
 * holder's entry for a changed property, and CreateRebarContext wraps this footing in a new
 * STFootingSingleBaseContext.
 */
namespace RENLATIA.SydeTro.Base
{
    using Base.Rebar;
    using RENLATIA.SydeTro.Specialized;
    using Framework;
    using RENLATIA.SydeTro.Rebar;
    using Section;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using XcGeometry;


    /// <summary>
    ///
    /// </summary>
    public class STFootingSingle : STFootingWithStepSection, ISegmentNeedRebar, ISTSegment, IElement, ISectionElement, INeedRebar
    {
        /// <summary>
        /// Holds the SIDs of the columns seated on this footing; a new footing starts with an empty
        /// list, so HasColumnCup is then false.
        /// </summary>
        private List<string> _ColumnSIDs = new List<string>();

        /// <summary>
        /// Read and written only through the explicit INeedRebar.IsLocked property.
        /// </summary>
        private bool _IsLocked;

        /// <summary>
        /// Holds this footing's rebar input and output. It is readonly and set once in the
        /// constructor, so every accessor below works on the same holder.
        /// </summary>
        private readonly STInputData<STFootingSingleRInput, STFootingSingleROutput> _objSTInputData;

        private int _BPT;
        #region 属性

        /// <summary>
        /// 
        /// </summary>
        public override Category Category
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return Category.Strip;
            }
        }

        /// <summary>
        /// 柱子
        /// </summary>
        public List<string> ColumnSIDs
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Returns the live list, not a copy, so a caller that adds SIDs changes
                // HasColumnCup.
                return _ColumnSIDs;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // The value is stored as given; if it is null, HasColumnCup's Any() call throws
                // ArgumentNullException.
                _ColumnSIDs = value;
            }
        }

        /// <summary>
        /// 梯型数量
        /// </summary>
        public int LadderCount
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // One fewer than the number of steps: three parts give 2, and an empty Parts gives
                // -1.
                return Parts.Count - 1;
            }
        }

        /// <summary>
        /// 阶数厚度
        /// </summary>
        public int[] Thick
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                int[] result;
                // A single step takes its thickness from the section height, truncated to int and
                // 0 with no section, rather than from LastSegmentThick.
                if (Parts.Count == 1)
                    result = new[] { (int)Height };
                else
                {
                    // With no parts this branch allocates an empty array, and the write at index
                    // Parts.Count - 1 then throws IndexOutOfRangeException.
                    result = new int[Parts.Count];
                    for (var i = 0; i < Parts.Count - 1; i++)
                    {
                        // Each step below the last takes its own height, truncated toward zero.
                        // For example, heights 300.6 and 250 with LastSegmentThick 200 give {300,
                        // 250, 200}.
                        result[i] = (int)Parts[i].Height;
                    }
                    // The last slot comes from LastSegmentThick, not from the last part's Height.
                    result[Parts.Count - 1] = LastSegmentThick;
                }

                return result;
            }
        }

        /// <summary>
        /// 总厚度
        /// </summary>
        public int TotalThick
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Sums the heights of every part but the last as doubles, truncates once, then
                // adds LastSegmentThick. Heights 300.6 and 250.6 with 200 give 551 + 200 = 751,
                // while Thick's entries add to 750. With one part or none, Take yields nothing and
                // the result is LastSegmentThick alone.
                return LastSegmentThick + (int)Parts.Take(Parts.Count - 1).Sum(m => m.Height);
            }
        }

        /// <summary>
        /// 有柱杯
        /// </summary>
        public bool HasColumnCup
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // This is true as soon as any column SID is present.
                return ColumnSIDs.Any();
            }
        }

        /// <summary>
        /// 是否有分段(已声明，不用管)
        /// </summary>
        public bool IsStepped
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Always false, whatever Parts holds.
                return false;
            }
        }

        /// <summary>
        /// 基底处理
        /// </summary>
        public int BPT
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _BPT;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _BPT = value;
            }
        }
        #endregion

        #region ISTSegment 成员

        double ISTSegment.Angle
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // The axis angle in radians, computed with Atan2 in the base class.
                return AngleReferenced;
            }
        }

        bool INeedRebar.IsLocked
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _IsLocked;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _IsLocked = value;
            }
        }

        /// <summary>
        /// Exposes the typed RebarInput as the base input type; it reads the same holder.
        /// </summary>
        RENLATIA.SydeTro.Rebar.BaseInput ISTSegment.RebarInput { get { return RebarInput; } }

        STComponent ISTSegment.Owner
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // The component of the member the footing stands under.
                return Owner?.Owner;
            }
        }

        Utils.ControledObservableCollection<STSegment> ISTSegment.Parts
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Returns the inherited collection itself, so changes made through the interface
                // alter this footing's steps.
                return Parts;
            }
        }

        /// <summary>
        /// A plain stored value with no link to the input holder.
        /// </summary>
        AccurateCollection INeedRebar.RAccurate { get; set; }

        /// <summary>
        /// 钢筋输入
        /// </summary>
        public STFootingSingleRInput RebarInput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _objSTInputData.Input;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _objSTInputData.Input = value;
            }
        }

        /// <summary>
        /// 钢筋输出
        /// </summary>
        public STFootingSingleROutput RebarOutput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _objSTInputData.Output;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _objSTInputData.Output = value;
            }
        }

        BaseInput INeedRebar.RInput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return RebarInput;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // The cast throws InvalidCastException for any other BaseInput type; null passes
                // through.
                RebarInput = (STFootingSingleRInput)value;
            }
        }

        /// <summary>
        /// A plain stored value, kept apart from _objSTInputData.
        /// </summary>
        BaseInput INeedRebar.RInputOriginally { get; set; }

        BaseInput INeedRebar.RInputOriginallyOld { get; set; }

        BaseOutput INeedRebar.ROutput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return RebarOutput;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // Same cast rule as RInput: only an STFootingSingleROutput or null is accepted.
                RebarOutput = (STFootingSingleROutput)value;
            }
        }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public STFootingSingle()
        {
            // Created before any accessor can run, and handed this footing.
            _objSTInputData = new STInputData<STFootingSingleRInput, STFootingSingleROutput>(this);
        }

        #region 方法

        BaseContext INeedRebar.CreateRebarContext()
        {
            // A new context is built on each call; none is cached.
            return new STFootingSingleBaseContext(this);
        }

        GePoint3d ISTSegment.GetEndPoint(int index)
        {
            // Passes 0.0 as the second argument for index 0 and Length for any other index; the
            // last two arguments stay 0.0.
            return GeometryFactory.InstanceSTBeamAnalysisService.GetLineSegment(this, index == 0 ? 0.0 : Length, 0.0, 0.0);
        }

        GePoint3d ISTSegment.GetEndPointPure(int index)
        {
            // Index 0 gives the start of the referenced line and any other index its end; Z is
            // left at its default.
            var point = index == 0 ? ReferencedLine.StartPoint : ReferencedLine.EndPoint;
            return new GePoint3d(point.X, point.Y);
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            // Assigns null to the holder's entry for the property that changed.
            _objSTInputData[property] = null;
        }

        SectionBase INeedRebar.GetSection()
        {
            // Returns the inherited Section, which can be null.
            return Section;
        }
        #endregion
    }
}
