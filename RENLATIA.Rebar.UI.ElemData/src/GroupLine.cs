#region

using Autodesk.Revit.DB;

#endregion

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 用于分组的线
    /// </summary>
    internal class GroupLine
    {
        /// <summary>
        /// line1
        /// </summary>
        public Line m_line1 { get; set; }

        /// <summary>
        /// line2
        /// </summary>
        public Line m_line2 { get; set; }

        /// <summary>
        /// 计数
        /// </summary>
        public int m_Count { get; set; }
    }
}
