using Autodesk.Revit.DB;


using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 大于导角边长的纵向钢筋的90°弯折锚固节点（纯偏心情况下）135度节点
    /// </summary>
    internal class Bend135Fitting
    {
    }
}
