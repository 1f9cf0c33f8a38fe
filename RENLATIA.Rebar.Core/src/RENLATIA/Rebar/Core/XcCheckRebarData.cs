using Autodesk.Revit.DB;
using System;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// Static checks and bar counts for columns. The three count methods take an XcColumnKJ, while
    /// GetStangeVerticalBar reads JSON text instead. CheckColumnRebarData gets two ElementIds only.
    /// An ElementId identifies an element within one Revit document, so both ids must come from the
    /// same document.
    /// </summary>
    public class XcCheckRebarData
    {
        /// <summary>
        /// 判断保护层是否一样
        /// </summary>
        /// <param name="originId"></param>
        /// <param name="checkId"></param>
        /// <returns></returns>
        public static bool CheckColumnRebarData(ElementId originId, ElementId checkId)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 矩形柱角筋侧面筋
        /// </summary>
        /// <returns></returns>
        public static int GetRebarSideVerticalRebar(RENLATIA.Rebar.Model.Column.XcColumnKJ column)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 矩形角筋
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public static int GetHornVerticalRebar(RENLATIA.Rebar.Model.Column.XcColumnKJ column)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 矩形柱 边筋
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public static int GetRebarVerticalRebar(RENLATIA.Rebar.Model.Column.XcColumnKJ column)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 矩形柱 尤其异形柱
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static int GetStangeVerticalBar(string json)
        {
            throw new ApplicationException();
        }
    }
}
