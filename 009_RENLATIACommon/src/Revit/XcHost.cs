using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 主体-保存钢筋所归属构件的部分属性
    /// </summary>
    public class XcHost
    {
        /// <summary>
        /// 楼层名称
        /// </summary>
        public string LevelName { get; set; }
        /// <summary>
        /// 标高
        /// </summary>
        public double LevelElevation { get; set; }
        /// <summary>
        /// 主体-构件Id
        /// </summary>
        public int Etid { get; set; } //存储所属构件的 Id，匹配对应数据库键
        /// <summary>
        /// 主体-构件图号
        /// </summary>
        public string EtName { get; set; } //关联构件对应的Mark
        /// <summary>
        /// 主体-构件编号
        /// </summary>
        public string EtCode { get; set; } //关联构件对应的Number
        /// <summary>
        /// 主体-构件类别
        /// </summary>
        public string EtType { get; set; } //关联构件对应的Category
    }
}
