using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 梁工厂接口
    /// </summary>
    public interface IXcBeamFactory
    {
        /// <summary>
        /// 创建梁
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        XcBaseBeam Create(Element elem);
    }
}
