/*
 * Lets the user pick an imported CAD in the active document, then opens a window with that file
 * path, the application and the document's levels sorted by rising elevation. The window reads the
 * column rebar table, and its element-to-row dictionary is returned only after a confirmed close;
 * otherwise the caller gets null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.CADTools
{
    public class XcInitColumnRebarByCad
    {
        private readonly UIApplication _uiApp;

        /// <summary>
        /// 通过CAD创建二次结构柱配筋构造类
        /// </summary>
        /// <param name="application">Revit应用程序</param>
        public XcInitColumnRebarByCad(UIApplication application)
        {
            _uiApp = application;
        }

        /// <summary>
        /// 通过CAD获取二次结构柱配筋相关数据
        /// </summary>
        /// <remarks>
        /// 选择一个导入的CAD，在 XcShowColumnRebarInfo 中读取其柱配筋表，确定时各层的柱按柱编号取表中的行。
        /// </remarks>
        /// <returns>通过CAD获取二次结构柱配筋相关数据；按 Esc 或退出窗口时为 null</returns>
        public Dictionary<Element, XcColumnTableInfo> GetColumnRebarInfoFirst()
        {
            // Needs a document open in the UI, since both the CAD and the levels come from this
            // one document.
            var doc = _uiApp.ActiveUIDocument.Document;
            var path = XcRevitApiUtil.PickCadFilePath(doc);
            // A null path skips the table window and is handed straight back as null.
            return path == null ? null : ShowTable(doc, path);
        }

        private Dictionary<Element, XcColumnTableInfo> ShowTable(Document doc, string path)
        {
            // Levels go in lowest first, so the window sees them in elevation order rather than
            // document order.
            var window = new XcShowColumnRebarInfo(path, _uiApp, doc.GetLevels().OrderBy(o => o.Elevation).ToList());
            // ShowDialog yields a nullable bool, so comparing with true maps both false and null
            // to a null result.
            return window.ShowDialog() == true ? window.DicColumnRebarInfo : null;
        }
    }
}
