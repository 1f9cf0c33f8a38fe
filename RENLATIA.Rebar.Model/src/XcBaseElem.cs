using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量基础元素类（墙、梁、板、柱、梯类）
    /// </summary>
    public class XcBaseElem
    {
        #region 公共属性

        /// <summary>
        /// 工程文件
        /// </summary>
        public Document Doc { get; set; }
        /// <summary>
        /// 元素Id
        /// </summary>
        public ElementId Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        public string Conc { get; set; }
        /// <summary>
        /// 碱钢比
        /// </summary>
        public int Cover { get; set; }
        /// <summary>
        /// 抗震等级
        /// </summary>
        public string Seismic { get; set; }
        /// <summary>
        /// 元素本身
        /// </summary>
        public Element Value => Doc != null && Id != null ? Doc.GetElement(Id) : null;
        /// <summary>
        /// 构件的支座等结构数据
        /// </summary>
        public object ForStruct { get; set; }
        /// <summary>
        /// 构件的钢筋数据
        /// </summary>
        public List<XcBaseRebarData> RebarDatas { get; set; } = new List<XcBaseRebarData>();
        #endregion

        /// <summary>
        /// 按条件取构件的钢筋数据（第一条符合的，没有则为 null）
        /// </summary>
        public XcBaseRebarData GetBaseRebarData(Func<XcBaseRebarData, bool> predicate)
        {
            return RebarDatas.FirstOrDefault(predicate);
        }
    }
}
