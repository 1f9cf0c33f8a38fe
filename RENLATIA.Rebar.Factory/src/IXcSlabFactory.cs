/*
 * Declares the single-element way to build an XcBaseSlab; both XcSlabFactory and XcRaftSlabFactory
 * implement it.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.Factory
{
    public interface IXcSlabFactory
    {
        /// <summary>
        /// 创建创建板
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        XcBaseSlab Create(Element elem);
    }
}
