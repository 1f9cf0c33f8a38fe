/*
 * Keeps the Revit UI application passed at construction so a later call can gather
 * secondary-structure beam table data keyed by Revit element.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using System.Collections.Generic;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for this class, so any model change must run in
    /// a transaction the code starts itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class XcInitBeamSecond
    {
        private readonly UIApplication _uiApp;

        /// <summary>
        /// 二次结构梁构造类
        /// </summary>
        /// <param name="application">Revit应用程序</param>
        public XcInitBeamSecond(UIApplication application)
        {
            _uiApp = application;
        }

        /// <summary>
        /// 获取二次结构梁构件信息
        /// </summary>
        /// <returns>键值对</returns>
        public Dictionary<Element, XcBeamTableInfo> GetBeamRebarInfoSecond()
        {
            return null;
        }
    }
}
