/*
 * Wraps a Revit element directly in an XcStripFoundation, with no subtype choice or element check.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Foundation;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 行筋基础工厂
    /// </summary>
    public class XcStripFactory : IXcStripFactory
    {
        public XcStripFoundation Create(Element elem)
        {
            return new XcStripFoundation(elem);
        }
    }
}
