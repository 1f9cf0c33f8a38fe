using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Foundation;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 独立基础
    /// </summary>
    public interface IXcIndenpendentFactory
    {
        /// <summary>
        /// 创建独立基础
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        XcIndependentFoundation Create(Element elem);
    }
}
