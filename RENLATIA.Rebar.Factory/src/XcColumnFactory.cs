using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 柱工厂
    /// </summary>
    public class XcColumnFactory : IXcColumnFactory
    {
        /// <summary>
        /// 创建柱
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public XcBaseColumn Create(Element column)
        {
            // Builds a structural column from the element alone, without settings from the UI data
            // model.
            return new XcStructColumn(column);
        }
        /// <summary>
        /// 创建柱
        /// </summary>
        /// <param name="column"></param>
        /// <param name="xcElem"></param>
        /// <returns></returns>
        public XcBaseColumn Create(Element column, XcUIBaseColumn xcElem)
        {
            // Builds a structural column using the settings held in the given UI data model.
            return new XcStructColumn(column, xcElem);
        }
    }
}
