using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// Gathers data for one slab element. The constructor reads only identity and parameter values.
    /// Geometry, faces, supports, rebar strings and settings stay null until other code assigns
    /// them.
    /// </summary>
    public class XcSlab2
    {
        /// <summary>
        /// 文档对象
        /// </summary>
        public Document Doc { get; set; }

        /// <summary>
        /// 楼板ID
        /// </summary>
        public ElementId Id { get; set; }

        /// <summary>
        /// 图纸钢筋标记
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string SymbolName { get; set; }

        /// <summary>
        /// 族名称
        /// </summary>
        public string FamilyName { get; set; }

        /// <summary>
        /// 砼强度
        /// </summary>
        public string Conc { get; set; }

        /// <summary>
        /// 保护层厚度
        /// </summary>
        public int Cover { get; set; }

        /// <summary>
        /// 抗震等级
        /// </summary>
        public string Seismic { get; set; }

        /// <summary>
        /// 标高  
        /// </summary>
        public Level Level { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 几何信息
        /// </summary>
        public XcSlabGeometry Geometry { get; set; }

        /// <summary>
        /// 板厚
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// 偏移量
        /// </summary>
        public double DownOffset { get; set; }

        /// <summary>
        /// 顶层面筋X方向
        /// </summary>
        public string UpXRebar { get; set; }

        /// <summary>
        /// 顶层面筋Y方向
        /// </summary>
        public string UpYRebar { get; set; }

        /// <summary>
        /// 底层面筋X方向
        /// </summary>
        public string DownXRebar { get; set; }

        /// <summary>
        /// 底层面筋Y方向
        /// </summary>
        public string DownYRebar { get; set; }

        /// <summary>
        /// 实际跨度-支座到支座的距离
        /// </summary>
        public string MDJDetail { get; set; }

        /// <summary>
        /// 马凳中钢筋沿着板的X方向或者以板的Y方向进行布置，默认是板的X方向。
        /// </summary>
        public string XXMDJDirection { get; set; }

        /// <summary>
        /// 拉筋的布置尺寸
        /// </summary>
        public string PullBar { get; set; }

        /// <summary>
        /// 马凳计算方式
        /// </summary>
        public string MDJCalType { get; set; }

        /// <summary>
        /// 拉筋计算方式
        /// </summary>
        public string PullBarCalType { get; set; }

        /// <summary>
        /// X方向钢筋布局
        /// </summary>
        public XYZ RebarDirectionX { get; set; }

        /// <summary>
        /// Y方向钢筋布局
        /// </summary>
        public XYZ RebarDirectionY { get; set; }

        //马凳信息
        /// <summary>
        /// 马凳筋设置类型及信息
        /// </summary>
        public RENLATIA.Rebar.UI.ElemData.Model.HorseSettings.HorseSettingType HorseSettingType { get; set; }

        /// <summary>
        /// 板实体
        /// </summary>
        public Solid ElemSolid { get; set; }

        /// <summary>
        /// 是否有圆洞
        /// </summary>
        public bool HasRoundCave { get; set; }

        /// <summary>
        /// 错误验证信息的头
        /// </summary>
        public string ErrorMsgHeader { get; set; }

        /// <summary>
        /// 顶面
        /// </summary>
        public List<PlanarFace> TopFaces { get; set; }

        /// <summary>
        /// 底面
        /// </summary>
        public List<PlanarFace> BottomFaces { get; set; }

        /// <summary>
        /// 侧面
        /// </summary>
        public List<PlanarFace> SideFaces { get; set; }

        /// <summary>
        /// 弧面
        /// </summary>
        public List<CylindricalFace> CylindricalFaces { get; set; }

        /// <summary>
        /// 楼板钢筋信息模型
        /// </summary>
        public XcUISlab XcUISlabInfo { get; set; }

        /// <summary>
        /// 图纸捕获楼板
        /// </summary>
        public Floor Slab { get; set; }

        /// <summary>
        /// 临时筋
        /// </summary>
        public string XTempRebar { get; set; }

        /// <summary>
        /// 临时筋
        /// </summary>
        public string YTempRebar { get; set; }

        /// <summary>
        /// 马凳信息
        /// </summary>
        public string HorseStool { get; set; }

        /// <summary>
        /// 楼板拉金信息
        /// </summary>
        public string SlabLaj { get; set; }

        /// <summary>
        /// 计算设置值
        /// </summary>
        public XcCalSlab CalSettingInfo { get; set; }

        /// <summary>
        /// 楼板支座集合
        /// </summary>
        public List<Element> SupportElements { get; set; }

        /// <summary>
        /// 所有支座顶面
        /// </summary>
        public List<PlanarFace> AllSupportTopFaces { get; set; }

        /// <summary>
        /// 节点配筋
        /// </summary>
        public XcNodeSlab NodeSettingInfo { get; set; }


        /// <summary>
        /// Reads parameters by their Chinese names, so the element's family must define them.
        /// Parameters guarded by HasValue fall back to an empty string, 25 or 0 instead of failing.
        /// </summary>
        public XcSlab2(Element elem)
        {
            this.Id = elem.Id;
            this.Doc = elem.Document;

            #region 已知信息获取
            // Unlike the lines below, this is read with no existence or HasValue check, so the
            // parameter must be present on the element.
            Name = elem.LookupParameter("图纸钢筋标记").AsString();
            // SymbolName and FamilyName both come from the element's type. The element must have a
            // type, and for FamilyName that type must be an ElementType, or the cast yields null
            // and the property access throws.
            SymbolName = elem.Document.GetElement(elem.GetTypeId()).Name;
            FamilyName = (elem.Document.GetElement(elem.GetTypeId()) as ElementType).FamilyName;
            // Checks HasValue but not null, so the parameter must exist. AsValueString gives the
            // formatted display text, not the raw value.
            Conc = elem.LookupParameter("混凝土强度等级").HasValue ? elem.LookupParameter("混凝土强度等级").AsValueString() : string.Empty;
            // Cover defaults to 25 when the parameter is empty. Like Conc, it assumes the
            // parameter exists.
            Cover = elem.LookupParameter("保护层厚度").HasValue ? elem.LookupParameter("保护层厚度").AsInteger() : 25;
            // Seismic and DownOffset accept a missing parameter as well as an empty one.
            Seismic = elem.LookupParameter("抗震等级") != null && elem.LookupParameter("抗震等级").HasValue ? elem.LookupParameter("抗震等级").AsValueString() : string.Empty;
            // AsDouble gives Revit internal units (feet), and they are not converted here. An
            // absent value gives an offset of 0.
            DownOffset = elem.LookupParameter("结构标高偏移") != null && elem.LookupParameter("结构标高偏移").HasValue ? elem.LookupParameter("结构标高偏移").AsDouble() : 0;

            // Level stays null when the parameter is missing, empty or holds an invalid id, or
            // when the id does not resolve to a Level. Callers must handle a null Level.
            ElementId levelId = elem.LookupParameter("标高") != null && elem.LookupParameter("标高").HasValue ? elem.LookupParameter("标高").AsElementId() : ElementId.InvalidElementId;
            if (levelId != ElementId.InvalidElementId)
            {
                Level = elem.Document.GetElement(levelId) as Level;
            }

            // These three are read through ParametersMap by the name constants in ElemHelper. An
            // empty value becomes an empty string.
            XTempRebar = elem.ParametersMap.get_Item(ElemHelper.RENLATIA_SlabXTempRebar).HasValue ? elem.ParametersMap.get_Item(ElemHelper.RENLATIA_SlabXTempRebar).AsString() : string.Empty;
            YTempRebar = elem.ParametersMap.get_Item(ElemHelper.RENLATIA_SlabYTempRebar).HasValue ? elem.ParametersMap.get_Item(ElemHelper.RENLATIA_SlabYTempRebar).AsString() : string.Empty;
            HorseStool = elem.ParametersMap.get_Item(ElemHelper.RENLATIA_HorseStool).HasValue ? elem.ParametersMap.get_Item(ElemHelper.RENLATIA_HorseStool).AsString() : string.Empty;
            #endregion


            // The element must have a category, or this line throws.
            Category = elem.Category.Name;
        }
    }

    /// <summary>
    /// 楼板几何信息
    /// </summary>
    public class XcSlabGeometry
    {
        /// <summary>
        /// 厚度
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// 轮廓
        /// </summary>
        public List<Curve> Profile { get; set; }

        /// <summary>
        /// 面
        /// </summary>
        public List<PlanarFace> Faces { get; set; }
        /// <summary>
        /// The whole slab solid, while Faces lists only planar faces.
        /// </summary>
        public Solid Solid { get; set; }
    }

    /// <summary>
    /// 板底负筋保存信息
    /// </summary>
    [Serializable]
    public class XcSlabNegativeRebarInfo
    {
        /// <summary>
        /// 钢筋信息
        /// </summary>
        public string RebarInfo { get; set; }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public int RebarDiameter { get; set; }

        /// <summary>
        /// 钢筋间距
        /// </summary>
        public int RebarSpace { get; set; }

        /// <summary>
        /// 负筋长度
        /// </summary>
        public int SingleLenth { get; set; }

        /// <summary>
        /// 右上负筋长度
        /// </summary>
        public int UpRightLength { get; set; }

        /// <summary>
        /// 左下负筋长度
        /// </summary>
        public int DownLeftLength { get; set; }

        /// <summary>
        /// 右上跳板负筋长度
        /// </summary>
        public int CrossSlabUpRightLength { get; set; }

        /// <summary>
        /// 左下跳板负筋长度
        /// </summary>
        public int CrossSlabDownLeftLength { get; set; }

        /// <summary>
        /// 向左边布置
        /// </summary>
        public bool ToLeft { get; set; }

        /// <summary>
        /// 向右边布置
        /// </summary>
        public bool ToRight { get; set; }

        /// <summary>
        /// 向上边布置
        /// </summary>
        public bool ToUp { get; set; }

        /// <summary>
        /// 向下边布置
        /// </summary>
        public bool ToDown { get; set; }

        /// <summary>
        ///单边标注
        /// </summary>
        public bool IsSingleSideMark { get; set; }

        /// <summary>
        /// 双边标注
        /// </summary>
        public bool IsDoubleSideMark { get; set; }

        /// <summary>
        /// 跨板标注
        /// </summary>
        public bool IsCrossSlabMark { get; set; }

        /// <summary>
        /// 钢筋信息无法识别
        /// </summary>
        public bool IsInvalid { get; private set; }

        /// <summary>
        /// 由钢筋信息文字（如 N12@200：等级字母、直径@间距）设置钢筋信息、直径与间距；无法识别时 IsInvalid 为 true，直径与间距不变
        /// </summary>
        public void ChangeRebarInfoParam(string rebarInfo)
        {
            RebarInfo = rebarInfo;
            var match = System.Text.RegularExpressions.Regex.Match(rebarInfo?.Trim() ?? string.Empty, @"^[A-Za-zΦφФфɸ∅]+(\d+)@(\d+)$");
            IsInvalid = !match.Success;
            if (IsInvalid) return;
            RebarDiameter = int.Parse(match.Groups[1].Value);
            RebarSpace = int.Parse(match.Groups[2].Value);
        }
    }

    /// <summary>
    /// 墙身钢筋信息
    /// </summary>
    [Serializable]
    public class XcWallRebarInfo
    {
        public XcWallRebarInfo()
        {
        }

        public XcWallRebarInfo(string wallNum, string hDisRebar, string vDisRebar, string pullBar)
        {
            WallNum = wallNum;
            HDisRebar = hDisRebar;
            VDisRebar = vDisRebar;
            PullBar = pullBar;
        }

        /// <summary>
        /// 墙体开始标高
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        /// 整个标高集合（只为表示结束标准用）
        /// </summary>
        public List<string> ListLevelName { get; set; }

        /// <summary>
        /// 墙体宽度
        /// </summary>
        public string WallWidth { get; set; }

        /// <summary>
        /// 墙体高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 墙体开始标高高度
        /// </summary>
        public double StartLevelElevation { get; set; }

        /// <summary>
        /// 墙体结束标高高度
        /// </summary>
        public double EndLevelElevation { get; set; }

        /// <summary>
        /// 排数
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// 墙编号
        /// </summary>
        public string WallNum { get; set; }

        /// <summary>
        /// 横向钢筋信息
        /// </summary>
        public string HDisRebar { get; set; }

        /// <summary>
        /// 纵向钢筋信息
        /// </summary>
        public string VDisRebar { get; set; }

        /// <summary>
        /// 拉结筋
        /// </summary>
        public string PullBar { get; set; }

        /// <summary>
        /// 不平齐系数
        /// </summary>
        public string KglAdjust { get; set; }

        /// <summary>
        /// 顶部标高调整(mm)
        /// </summary>
        public string TopAdjust { get; set; }

        /// <summary>
        /// 底部标高调整(mm)
        /// </summary>
        public string BottomAdjust { get; set; }

        /// <summary>
        /// 呼び
        /// </summary>
        public string StrekBarShortName { get; set; }

        /// <summary>
        /// 呼び2
        /// </summary>
        public string StrekBarShortName2 { get; set; }

        /// <summary>
        /// 壁端 始端
        /// </summary>
        public string WalEndNumOfStart { get; set; }

        /// <summary>
        /// 壁端 終端
        /// </summary>
        public string WalEndNumOfEnd { get; set; }

        /// <summary>
        /// 起点
        /// </summary>
        public string StartRebarLength { get; set; }

        /// <summary>
        /// 終点
        /// </summary>
        public string EndRebarLength { get; set; }

        /// <summary>
        /// 屈折1
        /// </summary>
        public string Bent90Degree1 { get; set; }

        /// <summary>
        /// 屈折2
        /// </summary>
        public string Bent90Degree2 { get; set; }

        /// <summary>
        /// 逆屈折
        /// </summary>
        public string ContraryBent90Degree { get; set; }

        /// <summary>
        /// 定着筋(上)
        /// </summary>
        public string FixRebar_Top { get; set; }

        /// <summary>
        /// 定着筋(下)
        /// </summary>
        public string FixRebar_Bottom { get; set; }

        /// <summary>
        /// ｱﾝｶｰ(始部)
        /// </summary>
        public string Anchor_Start { get; set; }

        /// <summary>
        /// ｱﾝｶｰ(終部)
        /// </summary>
        public string Anchor_End { get; set; }

        /// <summary>
        /// 幕板
        /// </summary>
        public string EndPlate { get; set; }

        /// <summary>
        /// 幕板の取合い (Top detail)
        /// </summary>
        public string UnionOfEndPlateAndTop { get; set; }

        /// <summary>
        /// 登端補強
        /// </summary>
        public string CrestRebar { get; set; }

        /// <summary>
        /// 段違い部補強筋
        /// </summary>
        public string HeightDiffReinforceRebar { get; set; }

        /// <summary>
        /// 段差部補強筋
        /// </summary>
        public string LevDiffReinforceRebar { get; set; }

        /// <summary>
        /// 縦筋
        /// </summary>
        public string VerticalReinforcement { get; set; }

        /// <summary>
        /// 横筋
        /// </summary>
        public string HorizontalMuscle { get; set; }
    }

}
