using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Base of the add-in's commands: Revit calls Execute, which keeps the application, the active
    /// document and its model in the fields the commands read, hands the document and the
    /// application to the session state the windows read, and binds the program's parameters
    /// (Config/ParameterSetting.json) that the document lacks.
    /// </summary>
    public abstract class XcBaseApp : IExternalCommand
    {
        protected UIApplication _uiApp;
        protected UIDocument _uiDoc;
        protected Document _doc;

        public virtual Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            _uiApp = commandData.Application;
            _uiDoc = _uiApp.ActiveUIDocument;
            _doc = _uiDoc?.Document;
            RENLATIA.Common.Helper.XcRevitGlobleData.Document = _doc;
            RENLATIA.Rebar.UI.WpfProperties.TheAppliction = _uiApp;
            RENLATIA.Common.Revit.XcParameterUtilitys.AddParameters(commandData);
            return Result.Succeeded;
        }

        /// <summary>
        /// 选择一个导入的CAD；按 Esc 时为 null
        /// </summary>
        protected ImportInstance PickCadImport()
        {
            try
            {
                return RENLATIA.CADTools.Utils.XcRevitApiUtil.PickCadImport(_doc, out _, out _);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }
    }
}
