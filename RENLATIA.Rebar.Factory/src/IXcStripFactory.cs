using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Foundation;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 条形基础
    /// </summary>
    public interface IXcStripFactory
    {
        /// <summary>
        /// 创建条形基础
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        XcStripFoundation Create(Element elem);
    }
}
