/*
 * Builds the add-in's ribbon when Revit starts. OnStartup creates one tab, then calls AddPanel
 * once per command table, passing the assembly whose classes that table's rows name: two tables
 * use RENLATIA.Rebar.App.dll, and the other two use the authorization and YJK assemblies in the
 * same folder. Each row becomes a push button that Revit runs by the row's class name. The bar
 * pane is then registered under DockableDialogId, which XcShowDockableDialog later shows, but only
 * when WPF's Page type resolves. OnShutdown does nothing.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI.FenleVio;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// The add-in's application class, named in the manifest: on start-up it puts one push button
    /// per command on the add-in's ribbon tab; Revit runs a button's command by its full class
    /// name from the assembly the button names.
    /// </summary>
    public class XcRebarApplication : IExternalApplication
    {
        public const string TabName = "RENLATIA";

        /// <summary>
        /// Each row pairs a command's full class name (column 0) with its button caption (column
        /// 1), and the row order is the button order on the panel.
        /// </summary>
        private static readonly string[,] RebarCommands =
        {
            { "RENLATIA.Rebar.App.RalvoZaLay", "布置钢筋" },
            { "RENLATIA.Rebar.App.XcDeleteRebar", "删除钢筋" },
            { "RENLATIA.Rebar.App.RalvoZaShowHide", "钢筋显隐" },
            { "RENLATIA.Rebar.App.XcWallConvertColumn", "墙转柱" },
            { "RENLATIA.Rebar.App.Xc3dRebarBasementWall", "地下室外墙" },
            { "RENLATIA.Rebar.App.Xc3dFloorCornerRebar", "板角钢筋" },
            { "RENLATIA.Rebar.App.Xc3dBreakFloorRebar", "板断筋" },
            { "RENLATIA.Rebar.App.Xc3dHoleStrenthen", "洞口加强筋" },
            { "RENLATIA.Rebar.App.XcRebarLibrary", "钢筋库" },
            { "RENLATIA.Rebar.App.XcRebarSetting", "钢筋设置" },
            { "RENLATIA.Rebar.App.XcAboutUs", "关于" },
            { "RENLATIA.Rebar.App.XcProgramLog", "程序日志" },
            { "RENLATIA.Rebar.App.XcShowDockableDialog", "钢筋明细" },
        };

        /// <summary>
        /// Revit finds each command by this exact string, including the Chinese namespace segment.
        /// </summary>
        private static readonly string[,] CadCommands =
        {
            { "RENLATIA.Rebar.App.CAD识别.XcInitColumnNum", "柱编号" },
            { "RENLATIA.Rebar.App.CAD识别.XcInitWallNum", "墙编号" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetWallNumByManual", "手动墙编号" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetWallRebarByManual", "手动墙配筋" },
            { "RENLATIA.Rebar.App.CAD识别.XcDiscemBeamMark", "识别梁标注" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetBeamRebarHooping", "梁箍筋" },
            { "RENLATIA.Rebar.App.CAD识别.XcDiscemSlab", "识别板" },
            { "RENLATIA.Rebar.App.CAD识别.XcInitSlabNum", "板编号" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetSlabRebarByManual", "手动板配筋" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetBeamRebarByTable", "梁配筋表" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetColumnRebarByTable", "柱配筋表" },
            { "RENLATIA.Rebar.App.CAD识别.XcSetWallRebarByTable", "墙配筋表" },
        };

        /// <summary>
        /// These rows name classes in RENLATIA.SoftAuthorize.UI.dll, which OnStartup passes as the
        /// assembly for this panel.
        /// </summary>
        private static readonly string[,] AuthorizeCommands =
        {
            { "RENLATIA.SoftAuthorize.AuthorizeCommand", "授权" },
            { "RENLATIA.SoftAuthorize.TestLoginCommand", "登录" },
        };

        /// <summary>
        /// One button on its own panel; TransYJK.Main is looked up in RENLATIA.SydeTro.dll.
        /// </summary>
        private static readonly string[,] YjkCommands =
        {
            { "TransYJK.Main", "YJK导入" },
        };

        /// <summary>
        /// The bar pane (DockableDialog), registered at start-up and shown by XcShowDockableDialog.
        /// </summary>
        public static readonly DockablePaneId DockableDialogId = new DockablePaneId(new Guid("6F0D3A52-8B1E-4C7A-9E25-3D4B1C2A7E90"));

        /// <summary>
        /// Assembly-qualified, so Type.GetType can load PresentationFramework itself; it returns
        /// null rather than throwing when the type cannot be resolved.
        /// </summary>
        private const string WpfPage = "System.Windows.Controls.Page, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";

        public Result OnStartup(UIControlledApplication application)
        {
            // Every assembly path below is joined to this folder, so the other DLLs must sit
            // beside this one.
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The tab must exist before CreateRibbonPanel can put panels on it under TabName.
            application.CreateRibbonTab(TabName);
            AddPanel(application, "钢筋", Path.Combine(folder, "RENLATIA.Rebar.App.dll"), RebarCommands);
            AddPanel(application, "CAD识别", Path.Combine(folder, "RENLATIA.Rebar.App.dll"), CadCommands);
            AddPanel(application, "授权", Path.Combine(folder, "RENLATIA.SoftAuthorize.UI.dll"), AuthorizeCommands);
            AddPanel(application, "YJK", Path.Combine(folder, "RENLATIA.SydeTro.dll"), YjkCommands);
            // The pane is a WPF page: where WPF is missing (the host example under Mono) the add-in
            // starts without it.
            if (Type.GetType(WpfPage) != null)
            {
                RegisterDockableDialog(application);
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Registers the bar pane, the page its own provider; it follows the selection while Revit idles.
        /// </summary>
        private static void RegisterDockableDialog(UIControlledApplication application)
        {
            // Revit accepts pane registration only during start-up, which is why this runs from
            // OnStartup and not from XcShowDockableDialog.
            application.RegisterDockablePane(DockableDialogId, "钢筋明细", new DockableDialog(application));
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        private static void AddPanel(UIControlledApplication application, string panelName, string assemblyPath, string[,] commands)
        {
            RibbonPanel panel = application.CreateRibbonPanel(TabName, panelName);
            // GetLength(0) counts rows, not cells: the 13-row RebarCommands gives 13 buttons,
            // where Length would give 26.
            for (int i = 0; i < commands.GetLength(0); i++)
            {
                string className = commands[i, 0];
                // The class name doubles as the button's internal name, which must be unique
                // within the panel; column 1 is the label the user sees.
                panel.AddItem(new PushButtonData(className, commands[i, 1], assemblyPath, className));
            }
        }
    }
}
