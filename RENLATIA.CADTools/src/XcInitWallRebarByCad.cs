/*
 * Lets the user pick an imported CAD file and edit a wall-rebar table in XcShowWallRebarInfo,
 * reopening the dialog after each drawing read. The loop in ShowTable carries the rows read from
 * the drawing into each new window until the user leaves without asking to read.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Read;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    public class XcInitWallRebarByCad
    {
        /// <summary>
        /// Holds the UIApplication, not a Document; readonly, so it stays fixed per instance.
        /// </summary>
        private readonly UIApplication _uiApp;

        /// <summary>
        /// 通过CAD设置墙配筋构造类
        /// </summary>
        /// <param name="application">Revit应用程序</param>
        public XcInitWallRebarByCad(UIApplication application)
        {
            _uiApp = application;
        }

        /// <summary>
        /// 通过CAD获取墙配筋数据：选择一个导入的CAD，打开 XcShowWallRebarInfo；“读CAD”关闭窗口，读入图纸中的墙配筋表后
        /// 窗口带着这些行重新打开；确认时各层的墙按墙编号与标高取表中的行
        /// </summary>
        /// <returns>各墙与其行；按 Esc、关闭窗口或没有墙取到行时为 null</returns>
        public Dictionary<Element, XcWallRebarInfo> GetWallRebarInfo()
        {
            var doc = _uiApp.ActiveUIDocument.Document;
            var path = XcRevitApiUtil.PickCadFilePath(doc);
            // A cancelled pick returns null without opening a window.
            return path == null ? null : ShowTable(doc, path);
        }

        private Dictionary<Element, XcWallRebarInfo> ShowTable(Document doc, string path)
        {
            // Levels go to the window ordered from lowest to highest elevation.
            var levels = doc.GetLevels().OrderBy(o => o.Elevation).ToList();
            DataTable table = null;
            while (true)
            {
                var window = new XcShowWallRebarInfo(path, _uiApp, levels);
                if (table != null)
                {
                    // Rows read in the previous round are merged into the new window's source
                    // table.
                    window.DataSource.Merge(table);
                }
                window.ShowDialog();
                if (!window.ReadCad)
                {
                    // An empty result is turned into null.
                    return window.DicWallRebarInfo.Count > 0 ? window.DicWallRebarInfo : null;
                }
                // Each read starts from the drawing's table; earlier edits go.
                table = window.DataSource.Clone();
                // Clone copies only the columns, so the reader fills an empty table with the same
                // schema.
                new XcReadCadContentCmd(path).ExcuteReadWallContent(table);
            }
        }
    }
}
