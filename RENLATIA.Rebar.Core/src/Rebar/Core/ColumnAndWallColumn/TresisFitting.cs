using Autodesk.Revit.DB;


using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 小于导角边长的纵向钢筋的三撑搭接节点(2根一绑)
    /// </summary>
    internal class TresisFitting
    {
    }
}
