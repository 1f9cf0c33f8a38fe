using System.ComponentModel;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// Section kinds are grouped by hundreds: I/H shapes below 100, angles at 100, round shapes at
    /// 200, channels at 300, cold-formed shapes at 400 and 500, rectangles at 600, boxes at 700,
    /// crosses at 800, tees at 900, Z shapes at 1100, polygons at 1200, and walls, floors and
    /// foundations from 1500. Several names share one value. Enum.ToString and Enum.GetName may
    /// return any of the names that share a value, so compare values, not names.
    /// </summary>
    public enum XcSectionType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知类型截面")]
        Unkown = 0,

        /// <summary>
        /// IH型截面
        /// </summary>
        [Description("IH型截面")] //STDI用 
        IH = 1,

        /// <summary>
        /// I
        /// </summary>
        [Description("I型截面")]//PKPM用
        I = 2,


        /// <summary>
        /// H
        /// </summary>
        [Description("H型截面")]
        H = 3,


        /// <summary>
        /// 工形
        /// </summary>
        [Description("工形截面")]
        工形 = 4,


        /// <summary>
        /// 工形劲
        /// </summary>
        [Description("工形劲截面")]
        HInFrame = 工形劲,
        /// <summary>
        /// 工形劲 is declared after HInFrame but referenced by it. Both names equal 5.
        /// </summary>
        工形劲 = 5,


        /// <summary>
        /// 对称焊接工形
        /// </summary>
        [Description("对称焊接工形")]
        SpliceH = 6,


        /// <summary>
        /// 角钢
        /// </summary>
        [Description("角钢")]
        L = 100,


        /// <summary>
        /// L型
        /// </summary>
        [Description("L型")]
        L形 = 101,


        /// <summary>
        /// 等边角钢组合
        /// </summary>
        [Description("等边角钢组合")]
        等边角钢组合 = 102,


        /// <summary>
        /// 双角钢
        /// </summary>
        [Description("双角钢")]
        DoubleAngle = 双L形,
        /// <summary>
        /// DoubleAngle and 双L形 are the same value, 103.
        /// </summary>
        双L形 = 103,  /*支撑截面双角钢*/


        /// <summary>
        /// 焊接L形
        /// </summary>
        [Description("焊接L形")]
        焊接L形 = 104,


        /// <summary>
        /// Angle
        /// </summary>
        [Description("Angle截面")]
        Angle形 = 105,


        /*圆形钢构件*/
        /// <summary>
        /// 圆形
        /// </summary>
        [Description("圆形截面")]
        Circle = 200,


        /// <summary>
        /// Ring截面
        /// </summary>
        [Description("Ring型截面")]//STDL ring
        Ring = 201, ///普通钢圆管
        /// <summary>
        /// Ring and 圆管 are separate values, 201 and 202.
        /// </summary>
        圆管 = 202,


        /// <summary>
        /// 圆形内工字型钢
        /// </summary>
        [Description("圆形内工字型钢截面")]
        HInCircle = 203,
        /// <summary>
        /// Same value as HInCircle (203). The Chinese name is an alias.
        /// </summary>
        圆形柱内工字型钢 = 203,

        /// <summary>
        /// 圆形柱内十字工
        /// </summary>
        [Description("圆形柱内十字工截面")]
        CrossInCircle = 204,
        /// <summary>
        /// Same value as CrossInCircle (204).
        /// </summary>
        圆形工字钢骨 = 204,

        /// <summary>
        /// 圆形柱内箱形钢骨
        /// </summary>
        [Description("圆形柱内箱形钢骨")]
        SectionFrameInCircle = 205,
        /// <summary>
        /// Same value as SectionFrameInCircle (205).
        /// </summary>
        圆形内箱形钢骨 = 205,


        /// <summary>
        /// 圆形内圆钢管钢
        /// </summary>
        [Description("圆形内圆钢管钢截面")]
        PipeInCircle = 206,
        /// <summary>
        /// Same value as PipeInCircle (206).
        /// </summary>
        圆形圆柱钢骨 = 206,


        /// <summary>
        /// 圆形内圆钢管钢空心
        /// </summary>
        [Description("圆形内圆钢管钢空心截面")]
        PipeInCircleHollow = 207,

        /// <summary>
        /// 钢管砼截面
        /// </summary>
        [Description("钢管砼截面")]
        SteelPipeConcrete = 208,
        /// <summary>
        /// Same value as SteelPipeConcrete (208).
        /// </summary>
        钢管砼 = 208,
        
        /// <summary>
        /// 圆形柱内箱形钢骨空心
        /// </summary>
        [Description("圆形柱内箱形钢骨空心")]
        SectionFrameInCircleHollow = 209,
        /// <summary>
        /// Same value as SectionFrameInCircleHollow (209).
        /// </summary>
        圆形内箱形钢骨空心 = 209,


        /// <summary>
        /// 同心管
        /// </summary>
        [Description("同心管")]
        ConcentricTubular = 65,


        /// <summary>
        /// 圆形柱内钢管-空心
        /// </summary>
        [Description("圆形柱内钢管-空心")]
        SectionMutiCircleInCircleHollow = 67,


        /*槽钢类*/

        /// <summary>
        /// U型截面
        /// </summary>
        [Description("槽钢截面")]
        U = 300,


        /// <summary>
        /// U型槽形截面
        /// </summary>
        [Description("槽形截面")]
        槽形 = 301,


        /// <summary>
        /// 槽钢][组合
        /// </summary>
        [Description("槽钢][组合")]
        槽钢背向组合 = 302,


        /// <summary>
        /// 槽钢[]组合
        /// </summary>
        [Description("槽钢[]组合")]
        槽钢面向组合 = 303,


        /// <summary>
        /// 双槽钢
        /// </summary>
        [Description("双槽钢")]
        DoubleChannels = 304,


        /// <summary>
        /// 双U型截面
        /// </summary>
        [Description("双U型截面")]
        DoubleU = 双槽,
        /// <summary>
        /// DoubleU and 双槽 both equal 305. DoubleChannels is a different value, 304.
        /// </summary>
        双槽 = 305,


        /// <summary>
        /// 焊接槽形
        /// </summary>
        [Description("焊接槽形")]
        WeldU = 306,


        /// <summary>
        /// 对称槽钢
        /// </summary>
        [Description("对称槽钢")]
        SymmetricU = 307,


        /*冷弯薄壁型钢*/

        /// <summary>
        /// 卷边角钢
        /// </summary>
        [Description("卷边角钢")]
        卷边角钢 = 400,


        /// <summary>
        /// 卷边槽钢
        /// </summary>
        [Description("卷边槽钢")]
        卷边槽钢 = 401,


        /// <summary>
        /// 卷边Z型钢
        /// </summary>
        [Description("卷边Z型钢")]
        卷边Z型钢 = 402,


        /// <summary>
        /// 卷边外Z型钢
        /// </summary>
        [Description("卷边外Z型钢")]
        卷边外Z型钢 = 403,


        /// <summary>
        /// 卷边槽钢][组合
        /// </summary>
        [Description("卷边槽钢][组合")]
        卷边槽钢背向组合 = 404,


        /// <summary>
        /// 卷边槽钢[]组合
        /// </summary>
        [Description("卷边槽钢[]组合")]
        卷边槽钢面向组合 = 405,


        /// <summary>
        /// 卷边角钢组合
        /// </summary>
        [Description("卷边角钢组合")]
        卷边角钢组合 = 406,


        /// <summary>
        /// 双内卷边槽钢
        /// </summary>
        [Description("双内卷边槽钢")]
        双内卷边槽钢 = 407,


        /*薄壁型冷弯型钢*/

        /// <summary>
        /// 薄壁组合1
        /// </summary>
        [Description("薄壁组合1")]
        薄壁组合1 = 500,


        /// <summary>
        /// 薄壁组合2
        /// </summary>
        [Description("薄壁组合2")]
        薄壁组合2 = 501,


        /// <summary>
        /// 薄壁组合3
        /// </summary>
        [Description("薄壁组合3")]
        薄壁组合3 = 502,


        /// <summary>
        /// 薄壁组合4
        /// </summary>
        [Description("薄壁组合4")]
        薄壁组合4 = 503,


        /// <summary>
        /// 薄壁组合5
        /// </summary>
        [Description("薄壁组合5")]
        薄壁组合5 = 504,


        /// <summary>
        /// 薄壁组合6
        /// </summary>
        [Description("薄壁组合6")]
        薄壁组合6 = 505,


        /// <summary>
        /// 薄壁组合7
        /// </summary>
        [Description("薄壁组合7")]
        薄壁组合7 = 506,


        /// <summary>
        /// 薄壁组合8
        /// </summary>
        [Description("薄壁组合8")]
        薄壁组合8 = 507,


        /// <summary>
        /// 双焊接工字钢组合
        /// </summary>
        [Description("双焊接工字钢组合")]
        双焊接工字钢组合 = 555,


        /*矩形截面钢*/

        /// <summary>
        /// 矩形
        /// </summary>
        [Description("矩形截面")]
        Rectangle = 600,
        /// <summary>
        /// Rectangle, Rect and 矩形 all equal 600 and are interchangeable.
        /// </summary>
        Rect = 600,
        矩形 = 600,

        /// <summary>
        /// 矩形内绞接焊接圆钢管
        /// </summary>
        [Description("矩形柱内圆钢管截面")]
        CircleInFrame = 601,
        /// <summary>
        /// Same value as CircleInFrame (601).
        /// </summary>
        圆形劲 = 601,


        /// <summary>
        /// 矩形内绞接焊接箱型钢管
        /// </summary>
        [Description("矩形柱内箱形钢管截面")]
        FrameInRectangle = 602,


        /// <summary>
        /// 矩形内绞接焊接圆钢管空心
        /// </summary>
        [Description("矩形柱内圆钢管空心截面")]
        CircleInFrameHollow = 603,

        /// <summary>
        /// 箱型劲截面
        /// </summary>
        [Description("箱型劲截面")]
        DoubleFrame = 700,
        /// <summary>
        /// Same value as DoubleFrame (700).
        /// </summary>
        箱形劲 = 700,


        /// <summary>
        /// 箱型砼劲截面
        /// </summary>
        [Description("箱形管砼")]
        SectionSteelFrameConcrete = 701,


        /// <summary>
        /// 箱型劲空心
        /// </summary>
        [Description("箱型劲空心截面")]
        DoubleFrameHollow = 702,


        /// <summary>
        /// 箱型钢管
        /// </summary>
        [Description("矩形管")]
        SectionBoxSquare = 703,


        /// <summary>
        /// 箱型钢管
        /// </summary>
        [Description("正方管")]
        SectionBoxRect = 704,


        /// <summary>
        /// 对称盒式拼接
        /// </summary>
        [Description("对称盒式拼接")]
        LineDoubleH = 705,


        /// <summary>
        /// 非对称盒式拼接
        /// </summary>
        [Description("非对称盒式拼接")]
        BoxAsymmetricWeld = 706,


        /// <summary>
        /// 十字型钢
        /// </summary>
        [Description("十字形截面")]
        Cross = 800,
        /// <summary>
        /// Same value as Cross (800).
        /// </summary>
        十字 = 800,


        /// <summary>
        /// 双i工
        /// </summary>
        [Description("双I型截面")]
        DoubleI = 801,
        /// <summary>
        /// Same value as DoubleI (801).
        /// </summary>
        十字工 = 801,


        /// <summary>
        /// 十工劲
        /// </summary>
        [Description("十工劲截面")]
        R_ICross = 802,
        /// <summary>
        /// Same value as R_ICross (802).
        /// </summary>
        十工劲 = 802,


        /// <summary>
        /// T型钢
        /// </summary>
        [Description("T型钢")]
        Tee = 900,
        /// <summary>
        /// Tee and T both equal 900. T形 is a different value, 903.
        /// </summary>
        T = 900,
        T形 = 903,

        /// <summary>
        /// T型钢
        /// </summary>
        [Description("T型钢")]
        Ttypesteel = 901,
        /// <summary>
        /// Same value as Ttypesteel (901).
        /// </summary>
        T型钢 = 901,


        /// <summary>
        /// 梯形钢
        /// </summary>
        [Description("梯形钢")]
        Trapezoid = 902,
        /// <summary>
        /// Same value as Trapezoid (902).
        /// </summary>
        梯形 = 902,


        /// <summary>
        /// Z型钢
        /// </summary>
        [Description("Z型截面")]
        Z = 1100,
        /// <summary>
        /// Same value as Z (1100).
        /// </summary>
        Z形 = 1100,


        /// <summary>
        /// 焊接Z形
        /// </summary>
        [Description("焊接Z形")]
        焊接Z形 = 1101,


        /*多边形钢构件*/
        /// <summary>
        /// 正五边形
        /// </summary>
        [Description("正五边形截面")]
        RegularPentagon = 1200,
        /// <summary>
        /// Same value as RegularPentagon (1200).
        /// </summary>
        正五边形 = 1200,


        /// <summary>
        /// 正六边形
        /// </summary>
        [Description("正六边形截面")]
        RegularHexagon = 1201,
        /// <summary>
        /// Same value as RegularHexagon (1201).
        /// </summary>
        正六边形 = 1201,


        /// <summary>
        /// 正八边形
        /// </summary>
        [Description("正八边形截面")]
        RegularOctagon = 1202,
        /// <summary>
        /// Same value as RegularOctagon (1202).
        /// </summary>
        正八边形 = 1202,

        /// <summary>
        /// 箱形
        /// </summary>
        Frame = 1204,
        /// <summary>
        /// Frame (1204) and 箱形 (1205) are different values despite the shared meaning.
        /// </summary>
        箱形 = 1205,

        /// <summary>
        /// Both of these names equal 1202, the same as RegularOctagon and 正八边形. A stored 1202
        /// cannot tell these four names apart.
        /// </summary>
        井字型 = 1202,
        双工加盖型钢 = 1202,

        /// <summary>
        /// 非对称四边行
        /// </summary>
        [Description("非对称四边行截面")]
        RegularPolygon = 1203,
        /// <summary>
        /// Same value as RegularPolygon (1203).
        /// </summary>
        多边形 = 1203,


        /// <summary>
        /// 变截面
        /// </summary>
        [Description("变截面")]
        VariableSection = 1300,
        /// <summary>
        /// VariableSectionRect follows VariableSection at 1301.
        /// </summary>
        [Description("变截面矩形")]
        VariableSectionRect = 1301,
       
        /// <summary>
        /// 面截面
        /// </summary>
        [Description("面截面")]
        Area = 1400,
        /// <summary>
        /// Steel is 1401, next to Area.
        /// </summary>
        Steel = 1401,

        /// <summary>
        /// 墙截面
        /// </summary>
        [Description("墙截面")]
        Wall = 1500,    

        /// <summary>
        /// 牛腿
        /// </summary>
        [Description("牛腿")]
        Bracket = 1501,

        /// <summary>
        /// 方孔截面
        /// </summary>
        [Description("方孔")]
        RectHole = 1502,

        /// <summary>
        /// 圆孔截面
        /// </summary>
        [Description("圆孔")]
        CircleHole = 1503,

        /// <summary>
        /// 多边形孔截面
        /// </summary>
        [Description("多边形孔")]
        PolygonHole = 1504,

        /// <summary>
        /// 悬挑截面
        /// </summary>
        [Description("悬挑")]
        Slab = 1505,

        /// <summary>
        /// 异形截面
        /// </summary>
        [Description("异形截面")]
        BarPolygon = 1506,

        /// <summary>
        /// 异形截面
        /// </summary>
        [Description("异形截面")]
        Empty = 1507,

        /// <summary>
        /// 板
        /// </summary>
        [Description("板")]
        CommonFloor = 1600,

        /// <summary>
        /// 悬挑板
        /// </summary>
        [Description("悬挑板")]
        SlabFloor = 1601,

        /// <summary>
        /// 雨棚板
        /// </summary>
        [Description("雨棚板")]
        CanpyFloor = 1602,

        /// <summary>
        /// 全房间洞板
        /// </summary>
        [Description("全房间洞板")]
        FloorHole = 1603,

        /// <summary>
        /// 门窗
        /// </summary>
        [Description("门窗")]
        DoorWindow = 1604,

        /// <summary>
        /// 一级矩形承台钢筋
        /// </summary>
        [Description("一级矩形承台")]
        RectCap = 1700,

        /// <summary>
        /// 一级圆形承台
        /// </summary>
        [Description("一级圆形承台")]
        CircleCap = 1701,

        /// <summary>
        /// 二级圆形承台
        /// </summary>
        [Description("二级圆形承台")]
        CircleTwoCap = 1702,

        /// <summary>
        /// 二级阶形矩形承台
        /// </summary>
        [Description("二级阶形矩形承台")]
        RectOrderCap = 1703,

        /// <summary>
        /// 二级锥形矩形承台
        /// </summary>
        [Description("二级锥形矩形承台")]
        RectConeCap = 1704,

        /// <summary>
        /// 一级正多边形承台
        /// </summary>
        [Description("一级正多边形承台")]
        RegularPolygonCap = 1705,

        /// <summary>
        /// 二级阶形正多边形承台
        /// </summary>
        [Description("二级阶形正多边形承台")]
        RegularTPolygonCap = 1706,

        /// <summary>
        /// 二级锥形正多边形承台
        /// </summary>
        [Description("二级锥形正多边形承台")]
        RegularTPolygonConeCap = 1711,

        /// <summary>
        /// 多边形承台
        /// </summary>
        [Description("多边形承台")]
        PolygonCap = 1707,

        /// <summary>
        /// 多边形锥形承台
        /// </summary>
        [Description("多边形锥形承台")]
        PolygonConeCap = 1708,

        /// <summary>
        /// 一阶等边三桩承台
        /// </summary>
        [Description("一阶等边三桩承台")]
        RegularTriangleCap = 1709,

        /// <summary>
        /// 一阶等腰三桩承台
        /// </summary>
        [Description("一阶等腰三桩承台")]
        IsoscelesTriangleCap = 1710,

        /// <summary>
        /// 矩形桩
        /// </summary>
        [Description("矩形桩")]
        RectPile = 1800,

        /// <summary>
        /// 圆形桩
        /// </summary>
        [Description("圆形桩")]
        CirclPile = 1801,

        /// <summary>
        /// 钢圆桩
        /// </summary>
        [Description("钢圆桩")]
        SteelCirclPile = 1802,

        /// <summary>
        /// 管桩
        /// </summary>
        [Description("管桩")]
        TubePile = 1803,

        /// <summary>
        /// 钢管桩
        /// </summary>
        [Description("钢管桩")]
        SteelTubePile = 1804,

        /// <summary>
        /// 双圆桩
        /// </summary>
        [Description("双圆桩")]
        HalfPile = 1805,

        /// <summary>
        /// 一阶锥形独基
        /// </summary>
        [Description("一阶锥形独基")]
        ConeSingleBasic = 1900,

        /// <summary>
        /// 二阶锥形独基
        /// </summary>
        [Description("二阶锥形独基")]
        ConeTwoSingleBasic = 1901,

        /// <summary>
        /// 三阶锥形独基
        /// </summary>
        [Description("三阶锥形独基")]
        ConeThreeSingleBasic = 1902,

        /// <summary>
        /// 一阶阶形独基
        /// </summary>
        [Description("一阶阶形独基")]
        LadderSingleBasic = 1903,

        /// <summary>
        /// 二阶阶形独基
        /// </summary>
        [Description("二阶阶形独基")]
        LadderTwoSingleBasic = 1904,

        /// <summary>
        /// 三阶阶形独基
        /// </summary>
        [Description("三阶阶形独基")]
        LadderThreeSingleBasic = 1905,

        /// <summary>
        /// 一阶阶形杯口
        /// </summary>
        [Description("一阶阶形杯口独基")]
        LadderCupeSingleBasic = 1906,

        /// <summary>
        /// 二阶阶形杯口独基
        /// </summary>
        [Description("二阶阶形杯口独基")]
        LadderTwoCupeSingleBasic = 1907,

        /// <summary>
        /// 三阶阶形杯口
        /// </summary>
        [Description("三阶阶形杯口独基")]
        LadderThreeCupeSingleBasic = 1908,

        /// <summary>
        /// 一阶锥形杯口独基
        /// </summary>
        [Description("一阶锥形杯口独基")]
        ConeCupeSingleBasic = 1909,

        /// <summary>
        /// 二阶锥形杯口
        /// </summary>
        [Description("二阶锥形杯口独基")]
        ConeTwoCupeSingleBasic = 1910,

        /// <summary>
        /// 三阶锥形杯口独基
        /// </summary>
        [Description("三阶锥形杯口独基")]
        ConeThreeCupeSingleBasic = 1911,

        /// <summary>
        /// 双柱独基(长方向)
        /// </summary>
        [Description("双柱独基_长方向")]
        TwoSingleBasicLength = 1920,

        /// <summary>
        /// 双柱独基(宽方向)
        /// </summary>
        [Description("双柱独基_宽方向")]
        TwoSingleBasicWidth = 1921,

        /// <summary>
        /// 四柱独基(长方向)
        /// </summary>
        [Description("四柱独基_长方向")]
        FourSingleBasicLength = 1922,

        /// <summary>
        /// 四柱独基(宽方向)
        /// </summary>
        [Description("四柱独基_宽方向")]
        FourSingleBasicWidth = 1923,

        /// <summary>
        /// 筏板
        /// </summary>
        [Description("筏板")]
        RaftFloor = 1914,

        /// <summary>
        /// 拉梁
        /// </summary>
        [Description("拉梁")]
        PullBeam = 1915,

        /// <summary>
        /// T形地基梁
        /// </summary>
        [Description("T形地基梁")]
        TFoundationBeam = 1912,

        /// <summary>
        /// 矩形地基梁
        /// </summary>
        [Description("矩形地基梁")]
        RectFoundationBeam = 1913,

        /// <summary>
        /// 上柱墩
        /// </summary>
        [Description("上柱墩")]
        TPier = 19020,

        /// <summary>
        /// 下柱墩
        /// </summary>
        [Description("下柱墩")]
        BPier = 19022,

        /// <summary>
        /// 锥形条基
        /// </summary>
        [Description("锥形条基")]
        ConeStripFoundation = 2000,

        /// <summary>
        /// T形条基
        /// </summary>
        [Description("T形条基")]
        TStripFoundation = 2001,

        /// <summary>
        /// 卧梁条基
        /// </summary>
        [Description("卧梁条基")]
        LieBeamStripFoundation = 2002,

        /// <summary>
        /// 梯形条基
        /// </summary>
        [Description("梯形条基")]
        TrapezoidStripFoundation = 2003,

        /// <summary>
        /// 钢混条基
        /// </summary>
        [Description("钢混条基")]
        BlendStripFoundation = 2004,

        /// <summary>
        /// 通用截面
        /// </summary>
        [Description("通用截面")]
        Flex = 2200,

        /// <summary>
        /// 参数截面
        /// </summary>
        [Description("参数截面")]
        SectionParam = 2300,

        /// <summary>
        /// 圆锥柱帽
        /// </summary>
        [Description("圆锥柱帽")]
        ConeColumnCap = 2400,

        /// <summary>
        /// 方锥柱帽
        /// </summary>
        [Description("方锥柱帽")]
        RectColumnCap = 2401,

        /// <summary>
        /// 圆形托板
        /// </summary>
        [Description("圆形托板")]
        CirclePlate = 2402,

        /// <summary>
        /// 方形托板
        /// </summary>
        [Description("方形托板")]
        RectPlate = 2403,

        /// <summary>
        /// 多边形托板柱帽
        /// </summary>
        [Description("多边形托板柱帽")]
        PolygonPlateCap = 2404,

        /// <summary>
        /// p形
        /// </summary>
        [Description("P形")]
        SectionP = 2501,

        /*以下名称与上面的值相同*/
        /// <summary>
        /// Names the section classes use for the kinds above; each has the value of the name it
        /// follows.
        /// </summary>
        热轧I型钢 = I,
        热轧H型钢 = H,
        角钢 = L,
        LippedAngle = 卷边角钢,
        SectionLippedAngleGroup = 卷边角钢组合,
        圆形钢管 = 圆管,
        CorssInCircle = CrossInCircle,
        CircleGangGen = PipeInCircle,
        CircleGangGenHollow = PipeInCircleHollow,
        槽钢 = U,
        Channel = 槽形,
        槽钢背对背组合 = 槽钢背向组合,
        槽钢面对面组合 = 槽钢面向组合,
        DoubleChannelBase = DoubleChannels,
        SectionWeldU = WeldU,
        SectionLippedU = 卷边槽钢,
        SectionLippedZ = 卷边Z型钢,
        SectionLippedOutZ = 卷边外Z型钢,
        SectionLippedChannelBackGroup = 卷边槽钢背向组合,
        SectionLippedChannelFaceGroup = 卷边槽钢面向组合,
        矩形钢管 = SectionBoxSquare,
        BoxSquare = SectionBoxSquare,
        BoxRectangle = SectionBoxRect,
        箱形管砼 = SectionSteelFrameConcrete,
        DoubleH = LineDoubleH,
        CassionSteelHash = 井字型,
        CassionStampingSteelHash = 双工加盖型钢,
        SectionZ = Z,
        SectionWeldZ = 焊接Z形,
        正多边形 = RegularPolygon,
        SectionOfPolygon = BarPolygon,
        NonprismaticSection = VariableSection,
        SectionArea = Area,
        悬挑 = Slab,
        Hole = CircleHole,
        SectionAreaCanpyFloor = CanpyFloor,
        Door = DoorWindow,
        SectionWindow = DoorWindow,
        ColumnCapTRectangle = RectCap,
        ColumnCapTCircleOrder = CircleTwoCap,
        SectionTRectangleCap = RectOrderCap,
        SectionTRectangleConeCap = RectConeCap,
        Type020 = RegularPolygonCap,
        SectionTRegularPolygonCap = RegularTPolygonCap,
        SectionTRegularPolygonConeCap = RegularTPolygonConeCap,
        ColumnCapTRegularPolygonCone = RegularTPolygonConeCap,
        Type019 = RectPile,
        Type017 = SteelCirclPile,
        SectionTubePile = TubePile,
        Type018 = SteelTubePile,
        SectionBasicCone = ConeSingleBasic,
        SectionBasicConeTwo = ConeTwoSingleBasic,
        SectionBasicConeThree = ConeThreeSingleBasic,
        SectionTwoBasicLength = TwoSingleBasicLength,
        SectionTwoBasicWidth = TwoSingleBasicWidth,
        SectionBasicFourByLength = FourSingleBasicLength,
        FoundationTap = RaftFloor,
        FoundationBeamRectT = TFoundationBeam,
        FoundationBeamRect = RectFoundationBeam,
        SectionTopColumnPier = TPier,
        WallFoundationStripCone = ConeStripFoundation,
        SectionTStripFoundation = TStripFoundation,
        WallFoundationStripT = TStripFoundation,
        WallFoundationStripAt = LieBeamStripFoundation,
        SectionTrapezoidStripFoundation = TrapezoidStripFoundation,
        WallFoundationStripTrapezoid = TrapezoidStripFoundation,
        WallFoundationStripBlend = BlendStripFoundation,
        Parameterize = SectionParam,
        ColumnCap = ConeColumnCap,
        方形托板 = RectPlate,
        PolygonColumnCap = PolygonPlateCap,
        P = SectionP,

        /*通用类型*/
        /// <summary>
        /// 基础
        /// </summary>
        [Description("基础")]
        Foundation = 3000,

        /// <summary>
        /// 桩
        /// </summary>
        [Description("桩")]
        Pile = 3001,

        /// <summary>
        /// 钢桩
        /// </summary>
        [Description("钢桩")]
        PileSteel = 3002,

        /// <summary>
        /// 地基梁
        /// </summary>
        [Description("地基梁")]
        BeamFoundation = 3003,

        /// <summary>
        /// 二级阶形多边形承台
        /// </summary>
        [Description("二级阶形多边形承台")]
        SectionTPileCap = 3004,

        /// <summary>
        /// 混凝土截面
        /// </summary>
        [Description("混凝土截面")]
        Concrete = 3005,

        /// <summary>
        /// 圆形砼
        /// </summary>
        [Description("圆形砼")]
        圆形砼 = 3006,

        /// <summary>
        /// 矩形砼
        /// </summary>
        [Description("矩形砼")]
        矩形砼 = 3007,

        /// <summary>
        /// 钢型材
        /// </summary>
        [Description("钢型材")]
        SteelProfile = 3008,

        /// <summary>
        /// 方形埋件
        /// </summary>
        [Description("方形埋件")]
        RectEmbe = 3011,

        /// <summary>
        /// 双槽钢加二卷边C形钢
        /// </summary>
        [Description("双槽钢加二卷边C形钢")]
        双槽钢加二卷边C形钢 = 3012,

        /// <summary>
        /// 双槽钢加异形C形钢
        /// </summary>
        [Description("双槽钢加异形C形钢")]
        双槽钢加异形C形钢 = 3013,

        /// <summary>
        /// 二级锥形多边形承台
        /// </summary>
        [Description("二级锥形多边形承台")]
        SectionTPileConeCap = 3014,
    }
}
