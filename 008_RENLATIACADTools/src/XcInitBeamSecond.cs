using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Part;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// Manual mode: Revit opens no transaction for this class, so any model change must run inside
    /// a transaction started here.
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
        /// <remarks>
        /// 在活动文档的每个CAD导入中，按已保存的梁标注图层识别集中标注（同 XcInitBeamFirst），每根梁得一行表格信息。
        /// </remarks>
        /// <returns>键值对</returns>
        public Dictionary<Element, XcBeamTableInfo> GetBeamRebarInfoSecond()
        {
            var doc = _uiApp.ActiveUIDocument.Document;
            var layers = XcBaseDataManager.ReadCadBeamRebarLayerNames();
            var beams = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance))
                .OfCategory(BuiltInCategory.OST_StructuralFraming).Cast<FamilyInstance>().ToList();
            var result = new Dictionary<Element, XcBeamTableInfo>();
            foreach (ImportInstance import in new FilteredElementCollector(doc).OfClass(typeof(ImportInstance)))
            {
                foreach (var item in new XcInitBeamFirst(doc).ReadBeamMarks(import, layers, new List<string>(), beams))
                {
                    if (result.ContainsKey(item.Key)) continue;
                    result.Add(item.Key, new XcBeamTableInfo
                    {
                        Name = item.Value.Code,
                        Level = item.Key.Level?.Name,
                        Section = item.Value.SectionSize,
                        Width = item.Value.b.ToString(),
                        Height = item.Value.h.ToString(),
                        BeamHeight = item.Value.h.ToString(),
                        UpBar = item.Value.UpLongRebar,
                        DownBar = item.Value.DownLongRebar,
                        Stirrups = item.Value.StirrupRebar,
                        SideBar = item.Value.SideRebar
                    });
                }
            }
            return result;
        }
    }
}
