using System.IO;
using System.Reflection;
using Autodesk.Revit.UI;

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
        };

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

        private static readonly string[,] AuthorizeCommands =
        {
            { "RENLATIA.SoftAuthorize.AuthorizeCommand", "授权" },
            { "RENLATIA.SoftAuthorize.TestLoginCommand", "登录" },
        };

        private static readonly string[,] YjkCommands =
        {
            { "TransYJK.Main", "YJK导入" },
        };

        public Result OnStartup(UIControlledApplication application)
        {
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            application.CreateRibbonTab(TabName);
            AddPanel(application, "钢筋", Path.Combine(folder, "RENLATIA.Rebar.App.dll"), RebarCommands);
            AddPanel(application, "CAD识别", Path.Combine(folder, "RENLATIA.Rebar.App.dll"), CadCommands);
            AddPanel(application, "授权", Path.Combine(folder, "RENLATIA.SoftAuthorize.UI.dll"), AuthorizeCommands);
            AddPanel(application, "YJK", Path.Combine(folder, "RENLATIA.SydeTro.dll"), YjkCommands);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        private static void AddPanel(UIControlledApplication application, string panelName, string assemblyPath, string[,] commands)
        {
            RibbonPanel panel = application.CreateRibbonPanel(TabName, panelName);
            for (int i = 0; i < commands.GetLength(0); i++)
            {
                string className = commands[i, 0];
                panel.AddItem(new PushButtonData(className, commands[i, 1], assemblyPath, className));
            }
        }
    }
}
