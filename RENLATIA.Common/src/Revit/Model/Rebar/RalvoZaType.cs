using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// 钢筋类型
    /// </summary>
    public enum RalvoZaType
    {
        /// <summary>
        /// 承重筋
        /// </summary>
        BearingRod,

        /// <summary>
        /// 一般钢筋
        /// </summary>
        General
    }
}
