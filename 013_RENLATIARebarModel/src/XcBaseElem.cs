using Autodesk.Revit.DB;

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
        #endregion
    }
}
