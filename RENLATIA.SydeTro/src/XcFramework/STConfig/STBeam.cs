/*
 * Holds the beam design settings as one serializable object derived from STConfigBase. Fields are
 * grouped by prefix for the rebar, stirrup and hole options, and deflection and crack settings are
 * public properties. Stirrup leg-count rules sit in the nested StirrupLegconfig type, which STBeam
 * keeps two instances of.
 */
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Utils;
using System;
using System.Collections.ObjectModel;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// Binary serialization writes every private field by name and type, so renaming, removing or
    /// retyping a field can stop earlier saved data from deserializing.
    /// </summary>
    [Serializable]
    public class STBeam : STConfigBase
    {

        private double _zoomOfTop;
        private double _zoomOfTopXT;
        private double _zoomOfBottom;
        private double _zoomOfStirrup;
        private double _combinFactor;
        private Level _jlRebarType;
        private FpyAp _jlFpyAp;
        private bool _jlNoHole;
        private bool _jlFullHole;
        private bool _jlFullHoleCL;
        private Level _yjRebarType;
        private int _yjMinDiameter;
        private int _yjDoWhatIfNone;

        /// <summary>
        /// Two groups of three collections, ZL and CL, each with its own ZJ, YJ and GJ set. They
        /// have no initializer and stay null until assigned.
        /// </summary>
        private RebarCollection _rebarWhZLZJ;
        private RebarCollection _rebarWhZLYJ;
        private RebarCollection _rebarWhZLGJ;
        private RebarCollection _rebarWhCLZJ;
        private RebarCollection _rebarWhCLYJ;
        private RebarCollection _rebarWhCLGJ;
        private RebarWhPerfectD _rebarWhPerfectDTop;
        private RebarWhPerfectD _rebarWhPerfectDBot;
        private RebarWhPerfectD _rebarWhPerfectCLDTop;
        private RebarWhPerfectD _rebarWhPerfectCLDBot;
        private bool _rebarWhOnly;

        private bool _zhEnabled;
        private bool _zhTowLeast;
        private bool _zhEnabledMaxThenDisable;
        private int _zhMaxPoor;
        private int _zhMaxThenDiamter;

        /// <summary>
        /// Two separate instances, both null until assigned. Nothing here ties their BeamWidth to
        /// the numbers in the field names.
        /// </summary>
        private StirrupLegconfig _gjLegcountConfig300;
        private StirrupLegconfig _gjLegcountConfig350;
        private bool _gjLegcountCanOdd;
        private bool _gjLegcountAllthesame;
        private bool _gjCLNeedCompact;
        private int _gjLegcountCLWidthSmallerThen;
        private int _gjLegcountCLThen;
        private bool _useCLSpace;     //使用间隔表
        /// <summary>
        /// ObservableCollection raises notifications when items are added or removed, but not when
        /// the whole field is replaced.
        /// </summary>
        private ObservableCollection<int> _clSpaces;

        private int _gjEncipherSpace;
        private int _gjEncipherSpaceOfXT;
        private int _gjMaxSpace;
        /// <summary>
        /// Stored as a plain int, so values other than 0, 1 or 2 are not rejected here.
        /// </summary>
        private int _gjSpaceMode;     //0-偶数 ;1-5的倍数;2-10的倍数
        private bool _gjEncipherUseStandard;
        private int _gjWhenDiameterLagerThen;
        private Level _gjThenSetRebarTypeAs;
        private bool _gjLegSapceWithStandard;
        private double _gjSingleScale;

        private bool _tyHoleRebarKLMin2;  //坑表 梁长小于 2m
        private bool _tyHoleRebarEven;   //坑表 梁面筋平齐
        private bool _tyHoleRebarIsLarger;   //坑表 梁面筋大一号
        private bool _tyHoleRebarIsLargerCL;   //坑表 梁面筋大一号
        private bool _tyHoleRebarAllAtBeamBottom;   //坑表 梁侧面筋最终核查
        private bool _tyEvenRebarBeamKLSY;  //坑表 梁跨中钢筋深勾
        private bool _tyXTBeamRebarBottomSetAsCalculate;    // 悬挑梁 梁下筋设为计算配筋

        private bool _tyCBeamUseHoleRebar;
        private bool _tyHoleDWithSupport;
        private bool _tyAllowSingleOneLayer;
        private bool _tyChangeRebarTypeEnabled;
        private int _tyChangeRebarTypeWhenRebarSmallerThen;
        private bool _tryAllHoleBeamEnabled;
        private int _tyAllHoleBeamLengthSmallerThen;

        private int _topCountRate;
        private int _topLayerRate;
        private int _botCountRate;
        private int _botLayerRate;

        private double _perfectRate;
        private Level _tyHoleLevel;

        private bool _fjHoopFirst;
        private bool _fjHoopKLCLAlways;
        private int _fjHoopMinCountOneSide;
        private int _fjHoopKLCLCountOneSide;
        private Level _fjHangLevel;
        private RebarCollection _fjHangWh;

        private bool _fjHangSameWithHoop;

        /// <summary>
        /// 变形配筋
        /// </summary>
        public DeflectionConfig Deflection { get; set; }
        /// <summary>
        /// 裂缝配筋
        /// </summary>
        public CovercrackConfig Covercrack { get; set; }

        /// <summary>
        /// Must stay [Serializable], because serializing STBeam fails on a field whose type is not
        /// serializable.
        /// </summary>
        [Serializable]
        public class StirrupLegconfig : NotifyPropertyChangedBase
        {
            public int BeamWidth { get; set; }
            private int _legcountWhenFpyapUp1;   //FpyAp大于1：配筋计算值>此肢数，箍筋肢数从高肢数向低肢数依次降级 。若FpyAp小于1：配筋计算值>此肢数，箍筋肢数从低肢数向高肢数依次增级。直到满足配筋要求为止。

            /// <summary>
            /// Counterpart of the previous field for the FpyAp-below-1 case, where leg counts rise
            /// instead of fall.
            /// </summary>
            private int _legcountWhenFpyapBelow1;

        }

    }
}
