using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.ElemData.Model.HorseSettings;
using RENLATIA.Rebar.UI.ElemData.Model;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Rebar.Model.Interface;
using RENLATIA.Rebar.Model.Geometry;
using RENLATIA.Common;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 钢筋算量基础板类
    /// </summary>
    public partial class XcBaseSlab : XcBaseElem, IXcSlab
    {
        #region 公共属性
        /// <summary>
        /// 板的标高
        /// </summary>
        public Level Level { get; set; }
        /// <summary>
        /// 类型（XcZhou:柱，XcBiLiangSlab:梁上部,XcDiLiang:梁下部,XcShouDong:手动布置,XcDunChuangCaoDup:洞口,XcQiangBan:墙板,XcAnBanFuJiBanFen,XcAnBanFuJiBanBu:门窗）
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// 板的几何信息
        /// </summary>
        public XcSlabGeometry Geometry { get; set; }
        //之前的坐标系不是以顶面为准，Revit的以顶面为准，为了简化，梁、墙、柱都是修改为Revit的顶面为准
        /// <summary>
        /// 板的厚度
        /// </summary>
        public double Thickness { get; set; }// 板的厚度
        /// <summary>
        /// 板的下方Offset
        /// </summary>
        public double DownOffset { get; set; }// 下方Offset
        /// <summary>
        /// 板的上方上部X筋
        /// </summary>
        public string UpXRebar { get; set; }// 上方上部X筋
        /// <summary>
        /// 板的上方上部Y筋
        /// </summary>
        public string UpYRebar { get; set; }
        /// <summary>
        /// 板的上方下部X筋
        /// </summary>
        public string DownXRebar { get; set; }// 下方下部X筋
        /// <summary>
        /// 板的上方下部Y筋
        /// </summary>
        public string DownYRebar { get; set; }
        /// <summary>
        /// 面积筋详细Json串
        /// </summary>
        public string MDJDetail { get; set; }
        /// <summary>
        /// 板的上方计算类型
        /// </summary>
        public string MDJCalType { get; set; }
        /// <summary>
        /// 板的面积筋计算类型
        /// </summary>
        public string PullBarCalType { get; set; }
        /// <summary>
        /// 板的上方面筋计算方向
        /// </summary>
        public string XXMDJDirection { get; set; }
        /// <summary>
        /// 板的上方拉接筋
        /// </summary>
        public string PullBar { get; set; }



        /// <summary>
        /// X方向板筋范围
        /// </summary>
        public XYZ RebarDirectionX { get; set; }
        /// <summary>
        /// Y方向板筋范围
        /// </summary>
        public XYZ RebarDirectionY { get; set; }

        /// <summary>
        /// 马凳类型
        /// </summary>
        public HorseSettingType HorseSettingType { get; set; }

        /// <summary>
        /// 板几何实体
        /// </summary>
        public Solid ElemSolid { get; set; }
        /// <summary>
        /// 是否有圆洞
        /// </summary>
        public bool HasRoundCave { get; set; }

        /// <summary>
        /// 错误消息头
        /// </summary>
        public string ErrorMsgHeader { get; set; }

        /// <summary>
        /// 板顶面曲面集合
        /// </summary>
        public List<PlanarFace> TopFaces { get; set; }

        /// <summary>
        /// 板顶面曲面
        /// </summary>
        public PlanarFace TopFace { get; set; }
        /// <summary>
        /// 板底面曲面集合
        /// </summary>
        public List<PlanarFace> BottomFaces { get; set; }

        /// <summary>
        /// 板底面曲面
        /// </summary>
        public PlanarFace BottomFace { get; set; }
        /// <summary>
        /// 板侧面曲面集合
        /// </summary>
        public List<PlanarFace> SideFaces { get; set; }

        /// <summary>
        /// 板圆柱面曲面
        /// </summary>
        public List<CylindricalFace> CylindricalFaces { get; set; }

        /// <summary>
        /// 板钢筋类型UI显示数据
        /// </summary>
        public XcUISlab XcUISlabInfo { get; set; }


        #endregion

        #region 构造函数

        /// <summary>
        /// 钢筋算量基础板类的构造函数
        /// </summary>
        public XcBaseSlab()
        { }
        /// <summary>
        /// 钢筋算量基础板类的构造函数
        /// </summary>
        /// <param name="elem">当前板</param>
        public XcBaseSlab(Element elem)
        {
            Doc = elem.Document;
            Id = elem.Id;
            Level = Doc.GetElement(elem.LevelId) as Level;
        }

        #endregion
    }
}
