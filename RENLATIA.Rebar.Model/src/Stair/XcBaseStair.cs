/*
 * Wraps a Revit stairs element for rebar quantity work. Both constructors hand the element to
 * InitData, which records the element, its solid and its document. Only when the element is a
 * Stairs does InitData also set the Id and map four text parameters onto the base fields. The
 * stair-specific properties have internal setters, so code elsewhere in the assembly fills them.
 * XcUiStair can be set only by the two-argument constructor.
 */
using Autodesk.Revit.DB;
using DbStructure = Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Common;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model.HorseSettings;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 钢筋算量基础楼梯类
    /// </summary>
    public class XcBaseStair : XcBaseElem
    {
        #region 公共属性

        /// <summary>
        /// 楼梯梯段上端钢筋
        /// </summary>
        public string UpLongBar { get; internal set; }
        /// <summary>
        /// 楼梯梯段下端纵筋
        /// </summary>
        public string DownLongBar { get; internal set; }
        /// <summary>
        /// 板中分布筋
        /// </summary>
        public string StairsSpread { get; internal set; }
        /// <summary>
        /// 其他箍筋
        /// </summary>
        public string OtherStirrup { get; internal set; }

        /// <summary>
        /// 当前图元
        /// </summary>
        public Element CurrentElement { get; internal set; }

        /// <summary>
        /// 当前几何体
        /// </summary>
        public Solid CurrentSolid { get; internal set; }

        /// <summary>
        /// 错误信息头
        /// </summary>
        public string ErrorMsgHeader { get; internal set; }

        /// <summary>
        /// 楼梯类型
        /// </summary>
        public XcStairType StairType { get; internal set; }

        /// <summary>
        /// 楼梯厚度
        /// </summary>
        public double Thickness { get; internal set; }

        /// <summary>
        /// 楼梯梯段宽度
        /// </summary>
        public double RunWidth { get; internal set; }

        /// <summary>
        /// 梯段上休息平台
        /// </summary>
        public XcRestPlatform UpRestPlatform { get; internal set; }


        /// <summary>
        /// 梯段下休息平台
        /// </summary>
        public XcRestPlatform DownRestPlatform { get; internal set; }

        /// <summary>
        /// 楼梯梯段与基准路径的夹角
        /// </summary>
        public double StairPathAngleToBasePath { get; internal set; }

        /// <summary>
        /// 楼梯向上的向量
        /// </summary>
        public XYZ VDirection { get; internal set; }

        /// <summary>
        /// 楼梯UI信息
        /// </summary>
        public XcUIStairs XcUiStair { get; }
        #endregion

        #region 构造方法

        /// <summary>
        /// 钢筋算量基础楼梯类的构造函数
        /// </summary>
        /// <param name="element">当前图元</param>
        public XcBaseStair(Element element)
        {
            // With this overload XcUiStair stays null, because that get-only property can be
            // assigned only in a constructor.
            InitData(element);
        }
        /// <summary>
        /// 钢筋算量基础楼梯类带参的构造函数
        /// </summary>
        /// <param name="element">当前图元</param>
        /// <param name="xcUiStair">楼梯UI信息</param>
        public XcBaseStair(Element element, XcUIStairs xcUiStair)
        {
            InitData(element);
            // Assigned after InitData runs, so InitData never sees the UI info.
            XcUiStair = xcUiStair;
        }

        /// <summary>
        /// 钢筋算量基础楼梯类的初始化数据方法
        /// </summary>
        /// <param name="element">当前图元</param>
        private void InitData(Element element)
        {
            CurrentElement = element;
            // This runs before the type check, so CurrentElement and CurrentSolid are filled even
            // for elements that are not stairs.
            CurrentSolid = XcPublicUtilitys.GetSolid(element);

            Doc = element.Document;
            // For any other element the method returns with Id unset. The inherited Value property
            // then yields null, and Name, Conc, Cover and Seismic keep their defaults.
            if (element is Autodesk.Revit.DB.Architecture.Stairs)
            {
                Id = element.Id;
                Autodesk.Revit.DB.Architecture.Stairs currentStair = (Autodesk.Revit.DB.Architecture.Stairs)element;

                // The built-in parameters here and the names in the next array are paired by
                // position. The results are read back by position below.
                var bbParamName = new BuiltInParameter[] { BuiltInParameter.DOOR_NUMBER, BuiltInParameter.EDITED_BY, BuiltInParameter.STRUCT_USAGE_TEXT, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS };
                var strParamName = new string[] { "分区", "编辑者", "碱钢比", "保温系数" };
                var result = element.GetStringParametersValue(bbParamName, strParamName);

                // The four results fill Name, Conc, Cover and Seismic in that order, so reordering
                // either array changes which parameter lands in which field. The third value
                // passes through ReplaceDanweiSize before it is converted to the integer Cover.
                Name = result[0];
                Conc = result[1];
                Cover = XcValidateEx.ToInt(XcValidateEx.ReplaceDanweiSize(result[2]));
                Seismic = result[3];
            }
            else { return; }
        }
        #endregion
    }
}
