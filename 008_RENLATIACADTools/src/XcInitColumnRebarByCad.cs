using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using System.Collections.Generic;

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
            // The application is stored as given, with no null check, so a null value is accepted
            // without error here.
            _uiApp = application;
        }

        /// <summary>
        /// 通过CAD获取二次结构柱配筋相关数据
        /// </summary>
        /// <returns>通过CAD获取二次结构柱配筋相关数据</returns>
        public Dictionary<Element, XcColumnTableInfo> GetColumnRebarInfoFirst()
        {
            return null;
        }
    }
}
