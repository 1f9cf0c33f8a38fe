/*
 * Drives the rebar settings window: it reads one settings object from the project settings file,
 * gives each part of it to a page of grids, property grids or node-picture controls, and copies
 * every page back into that object before writing it to the file. Construction runs
 * InitUIControlsData, which fills the page array and then calls one Init method per page. The
 * calculation pages turn named sub-objects into RichItemViewModel lists by reflection, and the
 * Save methods walk the same sub-objects and copy values back by property name. The node tabs
 * share currentInfos and keep one last-selected item each, and the stirrup page rebuilds its row
 * style around the selected Number. The lap and seismic handlers read and write SQLite tables and
 * the shared DBSetting caches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Xceed.Wpf.Toolkit.PropertyGrid;
using MoreLinq;
using RENLATIA.DBHelper;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Model.DataModel;
using RENLATIA.Rebar.UI.Model.损耗设置;
using RENLATIA.Rebar.UI.Model.节点设置;
using RENLATIA.Rebar.UI.Utils;
using RENLATIA.Rebar.UI.FenleVio;
using Application = System.Windows.Application;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using TabControl = System.Windows.Controls.TabControl;
using PropertyInfo = System.Reflection.PropertyInfo;
using Binding = System.Windows.Data.Binding;

namespace RENLATIA.Rebar.UI
{
    public partial class MainWindow : MetroWindow
    {
        private int test = 0;
        /// <summary>
        /// The Revit document the window works against. Level lists and the stirrup dialog both
        /// take it from here, and it is set once in whichever constructor runs.
        /// </summary>
        private Document doc;

        /// <summary>
        /// The settings object every page is bound to. Each Save method writes into it,
        /// SaveSettings then serializes it, and btn_SaveAndClose_Click replaces it with a fresh
        /// read of the file just before the window closes.
        /// </summary>
        private XcSettingInfo xcSettingInfo;
        /// <summary>
        /// The drawing settings object. The view models built from it hold their own copies of its
        /// values until SaveGraveSettingValue copies them back by property name. Its SafetyLayer
        /// also sets the ranges shown in the stirrup dialog.
        /// </summary>
        private XcProportion xcProportion;
        /// <summary>
        /// The hook settings object the hook page was built from. SaveHookSetting passes it,
        /// together with the current grid rows, back to the hook converter.
        /// </summary>
        private XcHook xcHook;
        /// <summary>
        /// The navigation pages in the order of the left list. SettabControlIsEnabled leaves
        /// exactly one of them enabled, matched by name, and the navigation handler does nothing
        /// while this array is still null.
        /// </summary>
        private TabControl[] tabControls;

        /// <summary>
        /// The project-level drawing rows. SaveGraveSettingValue reads only this collection and the
        /// three graSetings collections, so a drawing row kept anywhere else would never be saved.
        /// </summary>
        private ObservableCollection<RichItemViewModel> proSetingsItemsSources;
        private ObservableCollection<RichItemViewModel> graSetingsDefItemsSources;
        private ObservableCollection<RichItemViewModel> graSetingsTwiItemsSources;
        private ObservableCollection<RichItemViewModel> graSetingsGeneralItemsSources;
        /// <summary>
        /// The hook grid rows. SaveHookSetting rebuilds the hook object from them in grid order, so
        /// row edits stay local to the window until a save.
        /// </summary>
        private ObservableCollection<HookSettingDataModel> hookSettingsItemsSources;
        /// <summary>
        /// One view-model list per calculation page, each the concatenation of that page's
        /// sub-object groups. The page's Save method searches this same list by property name, so a
        /// page's list must have been built before the page is saved.
        /// </summary>
        private ObservableCollection<RichItemViewModel> columnAndWallColumnItemsSources;
        private ObservableCollection<RichItemViewModel> xcCalWallItemsSources;
        private ObservableCollection<RichItemViewModel> framBeamItemsSources;
        private ObservableCollection<RichItemViewModel> noFramBeamItemsSources;
        private ObservableCollection<RichItemViewModel> xcFloorItemsSources;
        private ObservableCollection<RichItemViewModel> xcBaseItemsSources;
        private ObservableCollection<RichItemViewModel> xcBaseMainBeamItemsSources;
        private ObservableCollection<RichItemViewModel> xcNextItemsSources;
        private ObservableCollection<RichItemViewModel> xcConnectBeamItemsSources;
        private ObservableCollection<RichItemViewModel> xcCalMasonryStrItemsSources;
        /// <summary>
        /// The calculation settings root. calTabControSelectedChanged rebuilds pages from it and
        /// SaveCalProperty writes every page back into its sub-objects.
        /// </summary>
        private XcCalProperty xcCalProperty;

        /// <summary>
        /// Shared by every node tab: it holds the node list of whichever tab's list was switched
        /// last. The image combo handlers read it from there.
        /// </summary>
        private XcNodeItems currentInfos;
        /// <summary>
        /// The last chosen picture item of each node tab. When a tab's list loses its selection,
        /// its handler selects this item again, so every tab remembers its own choice independently
        /// of the others.
        /// </summary>
        private ListBoxItem columnWalllastItem;
        private ListBoxItem WalllastItem;
        private ListBoxItem FramelastItem;
        private ListBoxItem noFramelastItem;
        private ListBoxItem slablastItem;
        private ListBoxItem nextBeamstItem;
        private ListBoxItem mainBeamstItem;
        private ListBoxItem basestItem;

        /// <summary>
        /// The stirrup rows in display order. Add, delete and modify all rebuild it and hand it to
        /// the stirrup control, so this field and the control's StirrupSettings are kept pointing
        /// at the same collection.
        /// </summary>
        private ObservableCollection<XcColumnStirrup> xcColumnStirrupItemssource;
        /// <summary>
        /// The lap rows sorted by name and bound to dg_Lap. The save reads the rows back from
        /// dg_Lap.ItemsSource rather than from this field.
        /// </summary>
        private ObservableCollection<XcLapSetting> xcLapItemsSource;
        /// <summary>
        /// Load flags for the calculation pages. calTabControSelectedChanged sets a flag after
        /// rebuilding that page, and when the selected tab is one of the checked tabs whose flag is
        /// still false it returns before any rebuild.
        /// </summary>
        private bool calColumnIsLoaded = false;
        private bool calWallIsLoaded = false;
        private bool calFrameBeamIsLoaded = false;
        private bool calNoFrameBeamIsLoaded = false;
        private bool calSlabIsLoaded = false;
        private bool calBaseMainBeamIsLoaded = false;
        private bool calBaseNextBeamIsLoaded = false;
        private bool calBaseIsLoaded = false;
        private bool calMasonryStructureIsLoaded = false;

        public delegate void ModifyStirrupSettingDelegate(XcColumnStirrup ss);

        /// <summary>
        /// Display name and description per variable name. AddVariable fills it only for variables
        /// given at least one of the two, so it stays null until the first such call.
        /// </summary>
        public Dictionary<string, Model.节点设置.DictionaryPropertyGridAdapter<string, object>.PropertyAttributes>
            VariableAttributes;

        /// <summary>
        /// 帮助计算公式脚本解析
        /// </summary>
        public IDictionary<string, object> Variables { get; set; } //属性表

        /// <summary>
        /// 钢筋配置构造函数
        /// </summary>
        public MainWindow()
        {
            // Creates the named controls declared in the XAML. InitUIControlsData reads many of
            // them, so this call has to come first.
            InitializeComponent();
            // The document of the command that opened the window.
            this.doc = RENLATIA.Common.Helper.XcRevitGlobleData.Document;
            // Settings are read from the project settings file every time the window is created;
            // before any save, from the document's settings, loaded here.
            XcSettingInfo.Instance(this.doc);
            // Every page binds to the object returned by this read, and SaveSettings later writes
            // that same object back, so all edits made in the window land in it.
            InitUIControlsData(FileUtils.ReadProjectSettingJson());
        }

        /// <summary>
        /// 初始化导入的json对象
        /// </summary>
        /// <param name="doc"></param>
        public MainWindow(Document doc)
        {
            // Here the caller supplies the document instead of the shared global used by the
            // parameterless constructor.
            this.doc = doc;
            // DataContext is set to the window before the XAML is loaded, so bindings in the
            // markup resolve against the window's own properties such as Variables.
            this.DataContext = this;
            InitializeComponent();
            // From here on the load sequence is the same as in the parameterless constructor.
            XcSettingInfo.Instance(doc);
            InitUIControlsData(FileUtils.ReadProjectSettingJson());
        }

        /// <summary>
        /// 初始化界面加载的控件
        /// </summary>
        /// <param name="projectSettingInfo"></param>
        private void InitUIControlsData(XcSettingInfo projectSettingInfo)
        {
            // Assigned before any page is built because InitXcLoss, the node saves and the stirrup
            // save reach the settings through this field and not through the parameter.
            this.xcSettingInfo = projectSettingInfo;

            //左侧导航对应的设置页
            this.tabControls = new TabControl[]
            {
                this.tabCtl_ProjectSettings, this.tabCtl_GravitySettings, this.tabCtl_HookSettings,
                this.tabCtl_WastageSettings, this.tabCtl_CalParameterSettings, this.tabCtl_CalNodeSettings,
                this.tabCtl_CalColStirrSettings, this.tabCtl_CalLapSettings, this.tabCtl_StoreySettings
            };

            // tabControls must be filled before this block. InitColumnWall selects the first
            // navigation entry, and the navigation handler returns early while the array is null.
            try
            {
                this.InitXcProjectInfo(projectSettingInfo.ProjectInfo); //项目设置
                this.InitXcProportion(projectSettingInfo.Proportion); //绘制设置
                this.InitXCHook(projectSettingInfo.Hook); //弯钩设置  
                this.InitXcLoss(projectSettingInfo.Loss); //损耗设置
                this.InitColumnWall(projectSettingInfo.CalProperty); //参数设置
                // The node pages only receive their settings objects here. Their picture lists,
                // tag lists and node data are filled later, when each tab's list selection
                // changes.
                this.InitCalNode(projectSettingInfo.XcNodeSetting); //节点设置
                this.InitCalStirrup(projectSettingInfo.XcColumnStirrup); //箍筋设置
                this.InitLapSetting(projectSettingInfo.XcLapSettings); //钢筋搭接设置
                this.InitFloorSetting(projectSettingInfo.FloorSettings); //楼层设置
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so a failing page stops the window from being
                // constructed. The status flag below is set only after every page has loaded.
                Console.WriteLine(e);
                // A bare throw keeps the original stack trace, so the caller sees where the
                // failing page broke.
                throw;
            }
            // 告诉RevitModelInfoGenerate 文件发生更改
            ApplicationHelper.PlatformInfoFileStatus = PlatformInfoState.MODIFIED;
        }

        /// <summary>
        /// 绑定项目设置
        /// </summary>
        /// <param name="xcProjectInfo"></param>
        private void InitXcProjectInfo(XcProjectInfo xcProjectInfo)
        {
            // The property grid edits the project info object directly; there is no separate copy.
            this.projectSettingPG.SelectedObject = xcProjectInfo;
        }

        /// <summary>
        /// 修改图表设置初始值
        /// </summary>
        /// <param name="xcProportion"></param>
        private void InitXcProportion(XcProportion xcProportion)
        {
            // Kept for SaveSettings and for the stirrup dialog, which reads SafetyLayer from this
            // same object.
            this.xcProportion = xcProportion;
            // The setting flag is cleared before the view models are built from the current
            // values.
            xcProportion.IsSetting = false;
            proSetingsItemsSources =
                new ObservableCollection<RichItemViewModel>();


            // Each property name is looked up by string and must match an XcProportion property
            // exactly. GetProperty returns null for a wrong name, and PropertyType then throws.
            proSetingsItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("DrawingProportion").PropertyType,
                    "绘制比例", xcProportion.DrawingProportion, "图表显示设置", "绘制比例", "绘制后的钢筋平法图显示比例"));
            proSetingsItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("HaveText").PropertyType,
                    "标注开关", xcProportion.HaveText, "图表显示设置", "标注开关", "图表显示设置中强度和系数的标注是否开启",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.yesNoPropertyEditor)));
            #region 颜色设置组

            // Three groups of drawing rows. The Def and Twi groups each get their own control
            // below, while the General group is shown together with the project-level rows on the
            // general tab.
            graSetingsDefItemsSources = new ObservableCollection<RichItemViewModel>();
            graSetingsTwiItemsSources = new ObservableCollection<RichItemViewModel>();
            graSetingsGeneralItemsSources = new ObservableCollection<RichItemViewModel>();
            //热轧部分开始
            graSetingsDefItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("ColdRollFont").PropertyType, "文字字体",
                    xcProportion.ColdRollFont, "图表显示设置-热轧", "文字字体", "图表显示设置之热轧字体设置",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.SystemFontPropertyEditor)));
            // LineType is added to the General group even though it sits among the Def entries, so
            // it appears on the general tab and not with the text settings.
            graSetingsGeneralItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("LineType").PropertyType, "绘制线型",
                    xcProportion.LineType, "图表显示设置", "绘制线型", "绘制后的钢筋平法图中线的显示类型",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.LinePropertyEditor)));
            graSetingsDefItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("ColdRollSize").PropertyType, "文字大小",
                    xcProportion.ColdRollSize, "图表显示设置-热轧", "文字大小", "图表显示设置之热轧字体设置",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.FontSizePropertyEditor)));
            graSetingsDefItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("ColdRollColor").PropertyType, "文字颜色",
                    xcProportion.ColdRollColor, "图表显示设置-热轧", "文字颜色", "图表显示设置之热轧字体设置",
                    typeof(Colorful)));
            graSetingsDefItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("ColdRollOther").PropertyType, "标注样式",
                    xcProportion.ColdRollOther, "图表显示设置-热轧", "标注样式", "图表显示设置之热轧字体设置",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.DoWithSecondNumberPropertyEditor)));
            //热轧部分结束
            //冷轧部分开始
            graSetingsTwiItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("TwiFont").PropertyType, "文字字体",
                    xcProportion.TwiFont, "图表显示设置-冷轧", "文字字体", "图表显示设置之冷轧字体设置",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.SystemFontPropertyEditor)));
            graSetingsTwiItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("TwiSize").PropertyType, "文字大小",
                    xcProportion.TwiSize, "图表显示设置-冷轧", "文字大小", "图表显示设置之冷轧字体设置",
                     typeof(RENLATIA.Rebar.UI.PropertyEditor.FontSizePropertyEditor)));
            graSetingsTwiItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("TwiColor").PropertyType, "文字颜色",
                    xcProportion.TwiColor, "图表显示设置-冷轧", "文字颜色", "图表显示设置之冷轧字体设置", typeof(Colorful)));
            graSetingsTwiItemsSources.Add(
                new RichItemViewModel(xcProportion.GetType().GetProperty("TwiOther").PropertyType, "标注样式",
                    xcProportion.TwiOther, "图表显示设置-冷轧", "标注样式", "图表显示设置之冷轧字体设置",
                    typeof(RENLATIA.Rebar.UI.PropertyEditor.DoWithSecondNumberPropertyEditor)));
            //冷轧部分结束
            #endregion
            this.uc_ColdRollDefSettings.ItemsSource = graSetingsDefItemsSources;
            this.uc_ColdRollTwiSettings.ItemsSource = graSetingsTwiItemsSources;
            // The general tab gets a new collection over the same item objects, so edits there
            // reach proSetingsItemsSources and graSetingsGeneralItemsSources, which the save
            // reads.
            this.uc_GeneralSettings.ItemsSource =
                new ObservableCollection<RichItemViewModel>(proSetingsItemsSources.Concat(graSetingsGeneralItemsSources));
        }

        /// <summary>
        /// 初始化弯钩设置列表
        /// </summary>
        /// <param name="xcHook"></param>
        private void InitXCHook(XcHook xcHook)
        {
            // Kept for SaveSettings, which hands this same object to SaveHookSetting.
            this.xcHook = xcHook;

            // The hook object is turned into one keyed entry per hook, and the grid rows follow
            // that list's order.
            List<RebarHelper.HookSettings> rebarSettingList = RebarHelper.ConvertHookSetting(xcHook);

            // Grid columns map My to the draw coefficient and Yl to the reserve. The save path
            // passes them back as (Retain, DrawCoefficient, HookName).
            this.hookSettingsItemsSources = new ObservableCollection<HookSettingDataModel>(rebarSettingList
                .Select(p => new HookSettingDataModel { HookName = p.Key, DrawCoefficient = p.My, Retain = p.Yl }));

            // The grid edits the HookSettingDataModel rows, not the hook object, so nothing
            // reaches xcHook until SaveHookSetting runs.
            this.dg_hookSettings.ItemsSource = this.hookSettingsItemsSources;
        }

        /// <summary>
        /// 损耗设置
        /// </summary>
        /// <param name="xcLoss"></param>
        private void InitXcLoss(XcLoss xcLoss)
        {
            //模板名称
            this.TemplateName.Text = xcSettingInfo.ProjectInfo.Loss;

            //直径
            // First throws when no wastage template has the project's Loss name.
            TemplateSetting template = xcSettingInfo.Loss.WasteTemplateSetting
                .Where(s => s.Name == xcSettingInfo.ProjectInfo.Loss).First();

            // The grids show the template's own lists, so cell edits and added or removed rows
            // change the template.
            this.dg_wasteDiaSettings.ItemsSource = template.WasteSettings;

            //其它
            this.dg_wasteOthSettings.ItemsSource = template.OtherWasteSettings;
        }

        /// <summary>
        /// 计算公式设置
        /// </summary>
        /// <param name="xcCalProperty"></param>
        private void InitColumnWall(XcCalProperty xcCalProperty)
        {
            // The flag is cleared before any page reads the sub-objects, the same way
            // InitXcProportion clears the drawing flag.
            xcCalProperty.IsSetting = false;
            // Kept for calTabControSelectedChanged, which rebuilds pages from this object, and for
            // SaveCalProperty, which writes them back into it.
            this.xcCalProperty = xcCalProperty;

            // Each call below builds the view-model list for one kind of member from the matching
            // sub-object of the calculation settings and stores it in that kind's field.
            this.InitXcCalColumnAndWallColumn(xcCalProperty.XcCalColumnAndWallColumn); //柱

            this.InitXcCalWall(xcCalProperty.XcCalWall); //墙

            this.InitXcCalFramBeam(xcCalProperty.XcCalFramBeam); //有框梁

            this.InitXcCalNoFramBeam(xcCalProperty.XcCalNoFramBeam); //无框梁

            this.InitXcCalSlab(xcCalProperty.XcCalSlab); //板

            this.InitXcCalBase(xcCalProperty.XcCalBase); //独基

            this.InitXcCalBaseMainBeam(xcCalProperty.XcCalBaseMainBeam); //地承台梁

            this.InitXcCalBaseNextBeam(xcCalProperty.XcCalBaseNextBeam); //地次梁

            this.InitXcCalConnectBeam(xcCalProperty.XcCalConnectBeam); //基础联系梁

            this.InitInitXcCalMasonryStr(xcCalProperty.XcCalMasonryStr); //砌体结构

            // Selecting the first navigation entry runs listBox_SelectionChanged. That leaves only
            // the project settings tab control enabled, and the window style collapses the rest.
            this.listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化节点设置
        /// </summary>
        /// <param name="xcNodeSetting"></param>
        private void InitCalNode(XcNodeSetting xcNodeSetting)
        {
            //柱和墙柱
            this.InitXcNodeColumnAndWallColumn(xcNodeSetting.ColumnAndWallColumn);
            //剪力墙   
            this.InitXcNodeCalWall(xcNodeSetting.Wall);
            //有框梁
            this.InitXcNodeFramBeam(xcNodeSetting.FramBeam);
            //无框梁
            this.InitXcNodeNoFramBeam(xcNodeSetting.NoFramBeam);
            //板
            this.InitXcNodeSlab(xcNodeSetting.Slab);
            //独基础
            this.InitXcNodeBase(xcNodeSetting.Base);
            //主梁
            this.InitXcNodeBaseBeam(xcNodeSetting.BaseBeam);
            //次梁
            this.InitXcNodeBaseNextBeam(xcNodeSetting.BaseNextBeam);
        }

        /// <summary>
        /// 初始化箍筋设置
        /// </summary>
        /// <param name="xcColumnStirrupList"></param>
        private void InitCalStirrup(List<XcColumnStirrup> xcColumnStirrupList)
        {
            // Rows are shown ordered by BNum, then HNum.
            xcColumnStirrupItemssource = new ObservableCollection<XcColumnStirrup>(
                xcColumnStirrupList.OrderBy(a => a.BNum).ThenBy(a => a.HNum));
            // The control holds the rows from here on. SaveSettings reads them back from the
            // control's StirrupSettings, and the add, delete and modify handlers replace that
            // property with rebuilt collections.
            this.XcColumnStirrup.StirrupSettings = xcColumnStirrupItemssource;
            //箍筋表格选中单元格改变
            this.XcColumnStirrup.gd_stirrup.SelectedCellsChanged += StirrupDatagrid_SelectedCellsChanged;
        }

        /// <summary>
        /// 绑定钢筋搭接设置
        /// </summary>
        /// <param name="xcLapSettings"></param>
        private void InitLapSetting(List<XcLapSetting> xcLapSettings)
        {
            // The rows are shown in the order OrderByName returns, and the grid edits these row
            // objects in place.
            xcLapItemsSource = new ObservableCollection<XcLapSetting>(xcLapSettings.OrderByName());

            // SaveSettings later casts every item of dg_Lap.ItemsSource to XcLapSetting, so only
            // lap rows may be placed in this grid.
            dg_Lap.ItemsSource = xcLapItemsSource;
        }

        /// <summary>
        /// 绑定楼层标高
        /// </summary>
        /// <param name="floorSettings"></param>
        private void InitFloorSetting(List<XcFloorInfo> floorSettings)
        {
            // The grid shows the document's levels, the same call BtnUpdateLevel_Click makes when
            // the user asks for a refresh.
            var levels = this.doc.GetLevels().ToList();

            DataGridLevel.ItemsSource = levels;
        }

        //动态生成数据
        private static IEnumerable<IDictionary> GenerateData(List<XcLapSetting> sources)
        {
            // Built lazily: one dictionary per item, keyed by public property name, created only
            // as the sequence is enumerated.
            foreach (XcLapSetting item in sources)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                PropertyInfo[] properties = item.GetType().GetProperties();
                foreach (PropertyInfo property in properties)
                {
                    // The getter runs at enumeration time, so each dictionary holds the values
                    // current when the sequence is read, not when GenerateData was called.
                    dic[property.Name.ToString()] = property.GetValue(item, null);
                }

                yield return dic;
            }
        }


        /// <summary>
        /// 绑定柱子数据
        /// </summary>
        /// <param name="xcCalColumnAndWallColumn"></param>
        private void InitXcCalColumnAndWallColumn(XcCalColumnAndWallColumn xcCalColumnAndWallColumn)
        {
            // One list per sub-object group. Concatenating them at the end keeps each group's rows
            // together, in the order the groups are read here.
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();

            //公共设置信息
            XcCommonRebarSetting xcCommonRebarSetting = xcCalColumnAndWallColumn.GetType().GetProperty("XcCommonRebarSetting")
                .GetValue(xcCalColumnAndWallColumn) as XcCommonRebarSetting;

            // A value of another type comes back null from the "as" cast, and InitCalSetting then
            // adds nothing for that group.
            InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //暗柱
            XcConcealedColumn xcConcealedColumn =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcConcealedColumn")
                    .GetValue(xcCalColumnAndWallColumn) as XcConcealedColumn;

            InitCalSetting(xcConcealedColumn, new System.ComponentModel.DisplayNameAttribute("XcConcealedColumn"),
                need1);

            //构造柱
            XcConstructionColumn xcConstructionColumn =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcConstructionColumn")
                    .GetValue(xcCalColumnAndWallColumn) as XcConstructionColumn;

            InitCalSetting(xcConstructionColumn, new System.ComponentModel.DisplayNameAttribute("XcConstructionColumn"),
                need2);

            //结构柱
            XcStructuralColumn xcStructuralColumn =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcStructuralColumn")
                    .GetValue(xcCalColumnAndWallColumn) as XcStructuralColumn;

            InitCalSetting(xcStructuralColumn, new System.ComponentModel.DisplayNameAttribute("XcStructuralColumn"),
                need3);

            //数据绑定
            this.columnAndWallColumnItemsSources =
                new ObservableCollection<RichItemViewModel>(need.Concat(need1).Concat(need2).Concat(need3));
            // The grid and SaveXcCalColumnAndWallColumn share this list object, so the values
            // edited in the grid are exactly what the save copies back.
            this.cal_columnAndWall_PG.PropertiesSource = columnAndWallColumnItemsSources;
        }

        /// <summary>
        /// 绑定剪力墙数据
        /// </summary>
        /// <param name="xcCalWall"></param>
        private void InitXcCalWall(XcCalWall xcCalWall)
        {
            // The flag is cleared before the build and again after it, so it is false when the
            // page is first shown even if building the rows set it.
            xcCalWall.IsSetting = false;

            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalWall.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalWall) as XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"), need);

            //连梁
            XcJoinBeam xcJoinBeam =
                xcCalWall.GetType().GetProperty("XcJoinBeam").GetValue(xcCalWall) as XcJoinBeam;

            this.InitCalSetting(xcJoinBeam, new System.ComponentModel.DisplayNameAttribute("XcJoinBeam"), need1);

            //暗梁
            XcConcealedBeam xcConcealedBeam =
                xcCalWall.GetType().GetProperty("XcConcealedBeam").GetValue(xcCalWall) as XcConcealedBeam;

            this.InitCalSetting(xcConcealedBeam, new System.ComponentModel.DisplayNameAttribute("XcConcealedBeam"),
                need2);

            //剪力墙
            XcMainWall xcMainWall =
                xcCalWall.GetType().GetProperty("XcMainWall").GetValue(xcCalWall) as XcMainWall;

            this.InitCalSetting(xcMainWall, new System.ComponentModel.DisplayNameAttribute("XcMainWall"), need3);

            //数据绑定
            this.xcCalWallItemsSources =
                new ObservableCollection<RichItemViewModel>(need.Concat(need1).Concat(need2).Concat(need3));
            // The same list object is read back by SaveXcCalWall.
            this.cal_wall_PG.PropertiesSource = xcCalWallItemsSources;

            //重置计算设置
            xcCalWall.IsSetting = false;
        }

        /// <summary>
        /// 绑定有框梁数据
        /// </summary>
        /// <param name="XcCalFramBeam"></param>
        private void InitXcCalFramBeam(XcCalFramBeam XcCalFramBeam)
        {
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need4 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need5 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                XcCalFramBeam.GetType().GetProperty("XcCommonRebarSetting").GetValue(XcCalFramBeam) as
                    XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"), need);

            //上部钢筋
            XcUpBarRebarSetting xcUpBarRebarSetting =
                XcCalFramBeam.GetType().GetProperty("XcUpBarRebarSetting")
                    .GetValue(XcCalFramBeam) as XcUpBarRebarSetting;

            this.InitCalSetting(xcUpBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcUpBarRebarSetting"), need1);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                XcCalFramBeam.GetType().GetProperty("XcLowBarRebarSetting")
                    .GetValue(XcCalFramBeam) as XcLowBarRebarSetting;

            this.InitCalSetting(xcLowBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcLowBarRebarSetting"),
                need2);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                XcCalFramBeam.GetType().GetProperty("xcSidebarRebarSetting")
                    .GetValue(XcCalFramBeam) as XcSidebarRebarSetting;

            // The sidebar, girdle and cantilever sub-objects are looked up with a lower-case first
            // letter. GetProperty matches names case-sensitively by default, so these strings must
            // keep exactly this casing.
            this.InitCalSetting(xcSidebarRebarSetting, new System.ComponentModel.DisplayNameAttribute("xcSidebarRebarSetting"),
                need3);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                XcCalFramBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(XcCalFramBeam) as XcGirdleReinforceSetting;

            this.InitCalSetting(xcGirdleReinforceSetting, new System.ComponentModel.DisplayNameAttribute("xcGirdleReinforceSetting"),
                need4);

            //悬挑端
            XcCantileverEndSetting xcCantileverEndSetting =
                XcCalFramBeam.GetType().GetProperty("xcCantileverEndSetting")
                    .GetValue(XcCalFramBeam) as XcCantileverEndSetting;

            this.InitCalSetting(xcCantileverEndSetting, new System.ComponentModel.DisplayNameAttribute("xcCantileverEndSetting"),
                need5);

            //数据绑定
            this.framBeamItemsSources = new ObservableCollection<RichItemViewModel>(
                need.Concat(need1).Concat(need2).Concat(need3).Concat(need4).Concat(need5));
            // SaveXcCalBeam reads this same list back, group by group.
            this.cal_FrameBeam_PG.PropertiesSource = framBeamItemsSources;
        }

        /// <summary>
        /// 绑定无框梁数据
        /// </summary>
        /// <param name="xcCalNoFramBeam"></param>
        private void InitXcCalNoFramBeam(XcCalNoFramBeam xcCalNoFramBeam)
        {
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need4 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need5 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalNoFramBeam) as
                    XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //上部钢筋
            XcUpBarRebarSetting xcUpBarRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("XcUpBarRebarSetting").GetValue(xcCalNoFramBeam) as
                    XcUpBarRebarSetting;

            this.InitCalSetting(xcUpBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcUpBarRebarSetting"),
                need1);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("XcLowBarRebarSetting").GetValue(xcCalNoFramBeam) as
                    XcLowBarRebarSetting;

            this.InitCalSetting(xcLowBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcLowBarRebarSetting"),
                need2);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("xcSidebarRebarSetting").GetValue(xcCalNoFramBeam) as
                    XcSidebarRebarSetting;

            this.InitCalSetting(xcSidebarRebarSetting, new System.ComponentModel.DisplayNameAttribute("xcSidebarRebarSetting"),
                need3);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalNoFramBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalNoFramBeam) as XcGirdleReinforceSetting;

            this.InitCalSetting(xcGirdleReinforceSetting, new System.ComponentModel.DisplayNameAttribute("xcGirdleReinforceSetting"),
                need4);

            //悬挑端
            XcCantileverEndSetting xcCantileverEndSetting =
                xcCalNoFramBeam.GetType().GetProperty("xcCantileverEndSetting")
                    .GetValue(xcCalNoFramBeam) as XcCantileverEndSetting;

            this.InitCalSetting(xcCantileverEndSetting, new System.ComponentModel.DisplayNameAttribute("xcCantileverEndSetting"),
                need5);

            //数据绑定
            this.noFramBeamItemsSources = new ObservableCollection<RichItemViewModel>(
                need.Concat(need1).Concat(need2).Concat(need3).Concat(need4).Concat(need5));
            // SaveXcCalNoBeam reads this same list back. The six groups match the frame-beam page
            // one for one.
            this.cal_NoFrameBeam_PG.PropertiesSource = noFramBeamItemsSources;
        }

        /// <summary>
        /// 绑定板数据
        /// </summary>
        /// <param name="xcCalSlab"></param>
        private void InitXcCalSlab(XcCalSlab xcCalSlab)
        {
            // Of the calculation builders, only this one and the wall builder clear their own
            // IsSetting flag.
            xcCalSlab.IsSetting = false;

            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalSlab.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalSlab) as XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //受力筋
            XcPlatBarSetting xcPlatBarSetting =
                xcCalSlab.GetType().GetProperty("XcPlatBarSetting").GetValue(xcCalSlab) as XcPlatBarSetting;

            this.InitCalSetting(xcPlatBarSetting, new System.ComponentModel.DisplayNameAttribute("XcPlatBarSetting"), need1);

            //负筋
            XcMinusRebarSetting xcMinusRebarSetting =
                xcCalSlab.GetType().GetProperty("XcMinusRebarSetting").GetValue(xcCalSlab) as XcMinusRebarSetting;

            this.InitCalSetting(xcMinusRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcMinusRebarSetting"), need2);

            //柱帽钢筋设置
            XcColunmHeadSetting xcColunmHeadSetting =
                xcCalSlab.GetType().GetProperty("XcColunmHeadSetting").GetValue(xcCalSlab) as
                    XcColunmHeadSetting;

            this.InitCalSetting(xcColunmHeadSetting, new System.ComponentModel.DisplayNameAttribute("XcColunmHeadSetting"),
                need3);

            //数据绑定
            this.xcFloorItemsSources =
                new ObservableCollection<RichItemViewModel>(need.Concat(need1).Concat(need2).Concat(need3));
            // The slab list is stored in xcFloorItemsSources, which is the list SaveXcCalSlab
            // searches.
            this.cal_Slab_PG.PropertiesSource = xcFloorItemsSources;
        }

        /// <summary>
        /// 绑定独基数据
        /// </summary>
        /// <param name="xcCalBase"></param>
        private void InitXcCalBase(XcCalBase xcCalBase)
        {
            // The foundation page has six groups: the common settings plus five foundation kinds,
            // each read from its own sub-object.
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need4 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need5 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalBase.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalBase) as XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //条形基础
            XcDirectBaseSetting xcDirectBaseSetting =
                xcCalBase.GetType().GetProperty("XcDirectBaseSetting").GetValue(xcCalBase) as XcDirectBaseSetting;

            this.InitCalSetting(xcDirectBaseSetting, new System.ComponentModel.DisplayNameAttribute("XcDirectBaseSetting"),
                need1);

            //独立基础
            XcSeparateBaseSetting xcSeparateBaseSetting =
                xcCalBase.GetType().GetProperty("XcSeparateBaseSetting").GetValue(xcCalBase) as XcSeparateBaseSetting;

            this.InitCalSetting(xcSeparateBaseSetting, new System.ComponentModel.DisplayNameAttribute("XcSeparateBaseSetting"),
                need2);

            //筏形基础
            XcMatBaseSetting xcMatBaseSetting =
                xcCalBase.GetType().GetProperty("XcMatBaseSetting").GetValue(xcCalBase) as XcMatBaseSetting;

            this.InitCalSetting(xcMatBaseSetting, new System.ComponentModel.DisplayNameAttribute("XcMatBaseSetting"), need3);

            //桩承台
            XcCaissonBaseSetting xcCaissonBaseSetting =
                xcCalBase.GetType().GetProperty("XcCaissonBaseSetting").GetValue(xcCalBase) as
                    XcCaissonBaseSetting;

            this.InitCalSetting(xcCaissonBaseSetting, new System.ComponentModel.DisplayNameAttribute("XcCaissonBaseSetting"),
                need4);

            //柱墩钢筋
            XcColunmBaseSetting xcColunmBaseSetting =
                xcCalBase.GetType().GetProperty("XcColunmBaseSetting").GetValue(xcCalBase) as
                    XcColunmBaseSetting;

            this.InitCalSetting(xcColunmBaseSetting, new System.ComponentModel.DisplayNameAttribute("XcColunmBaseSetting"),
                need5);

            //数据绑定
            this.xcBaseItemsSources = new ObservableCollection<RichItemViewModel>(
                need.Concat(need1).Concat(need2).Concat(need3).Concat(need4).Concat(need5));
            // SaveXcCalBase reads this same list back.
            this.cal_Base_PG.PropertiesSource = xcBaseItemsSources;
        }

        /// <summary>
        /// 绑定地承台梁
        /// </summary>
        /// <param name="xcCalBaseMainBeam"></param>
        private void InitXcCalBaseMainBeam(XcCalBaseMainBeam xcCalBaseMainBeam)
        {
            // The ground beam pages use the beam groups without the cantilever group, so they have
            // five groups instead of six.
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need4 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalBaseMainBeam.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalBaseMainBeam) as
                    XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //上部钢筋
            XcUpBarRebarSetting xcUpBarRebarSetting =
                xcCalBaseMainBeam.GetType().GetProperty("XcUpBarRebarSetting").GetValue(xcCalBaseMainBeam) as
                    XcUpBarRebarSetting;

            this.InitCalSetting(xcUpBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcUpBarRebarSetting"),
                need1);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalBaseMainBeam.GetType().GetProperty("XcLowBarRebarSetting").GetValue(xcCalBaseMainBeam) as
                    XcLowBarRebarSetting;

            this.InitCalSetting(xcLowBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcLowBarRebarSetting"),
                need2);

            //侧边钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalBaseMainBeam.GetType().GetProperty("xcSidebarRebarSetting").GetValue(xcCalBaseMainBeam) as
                    XcSidebarRebarSetting;

            this.InitCalSetting(xcSidebarRebarSetting, new System.ComponentModel.DisplayNameAttribute("xcSidebarRebarSetting"),
                need3);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalBaseMainBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalBaseMainBeam) as XcGirdleReinforceSetting;

            this.InitCalSetting(xcGirdleReinforceSetting, new System.ComponentModel.DisplayNameAttribute("xcGirdleReinforceSetting"),
                need4);

            //数据绑定
            this.xcBaseMainBeamItemsSources = new ObservableCollection<RichItemViewModel>(
                need.Concat(need1).Concat(need2).Concat(need3).Concat(need4));
            // SaveXcCalMainBeam reads this same list back.
            this.cal_MainBeam_PG.PropertiesSource = xcBaseMainBeamItemsSources;
        }

        /// <summary>
        /// 绑定地次梁
        /// </summary>
        /// <param name="xcCalBaseNextBeam"></param>
        private void InitXcCalBaseNextBeam(XcCalBaseNextBeam xcCalBaseNextBeam)
        {
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need4 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalBaseNextBeam.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalBaseNextBeam) as
                    XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //上部钢筋
            XcUpBarRebarSetting xcUpBarRebarSetting =
                xcCalBaseNextBeam.GetType().GetProperty("XcUpBarRebarSetting").GetValue(xcCalBaseNextBeam) as
                    XcUpBarRebarSetting;

            this.InitCalSetting(xcUpBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcUpBarRebarSetting"),
                need1);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalBaseNextBeam.GetType().GetProperty("XcLowBarRebarSetting").GetValue(xcCalBaseNextBeam) as
                    XcLowBarRebarSetting;

            this.InitCalSetting(xcLowBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcLowBarRebarSetting"),
                need2);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalBaseNextBeam.GetType().GetProperty("xcSidebarRebarSetting").GetValue(xcCalBaseNextBeam) as
                    XcSidebarRebarSetting;

            this.InitCalSetting(xcSidebarRebarSetting, new System.ComponentModel.DisplayNameAttribute("xcSidebarRebarSetting"),
                need3);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalBaseNextBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalBaseNextBeam) as XcGirdleReinforceSetting;

            this.InitCalSetting(xcGirdleReinforceSetting, new System.ComponentModel.DisplayNameAttribute("xcGirdleReinforceSetting"),
                need4);

            //数据绑定
            this.xcNextItemsSources = new ObservableCollection<RichItemViewModel>(
                need.Concat(need1).Concat(need2).Concat(need3).Concat(need4));
            // SaveXcCalNextBeam reads this same list back.
            this.cal_NextBeam_PG.PropertiesSource = xcNextItemsSources;
        }

        /// <summary>
        /// 绑定基础联系梁
        /// </summary>
        /// <param name="xcCalConnectBeam"></param>
        private void InitXcCalConnectBeam(XcCalConnectBeam xcCalConnectBeam)
        {
            // Same five groups as the ground beams. The result is stored only in
            // xcConnectBeamItemsSources, from which SaveXcCalConnectBeam copies the values back.
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need4 = new ObservableCollection<RichItemViewModel>();

            //公共设置项
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalConnectBeam.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalConnectBeam) as
                    XcCommonRebarSetting;

            this.InitCalSetting(xcCommonRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcCommonRebarSetting"),
                need);

            //上部钢筋
            XcUpBarRebarSetting xcUpBarRebarSetting =
                xcCalConnectBeam.GetType().GetProperty("XcUpBarRebarSetting").GetValue(xcCalConnectBeam) as
                    XcUpBarRebarSetting;

            this.InitCalSetting(xcUpBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcUpBarRebarSetting"),
                need1);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalConnectBeam.GetType().GetProperty("XcLowBarRebarSetting").GetValue(xcCalConnectBeam) as
                    XcLowBarRebarSetting;

            this.InitCalSetting(xcLowBarRebarSetting, new System.ComponentModel.DisplayNameAttribute("XcLowBarRebarSetting"),
                need2);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalConnectBeam.GetType().GetProperty("xcSidebarRebarSetting").GetValue(xcCalConnectBeam) as
                    XcSidebarRebarSetting;

            this.InitCalSetting(xcSidebarRebarSetting, new System.ComponentModel.DisplayNameAttribute("xcSidebarRebarSetting"),
                need3);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalConnectBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalConnectBeam) as XcGirdleReinforceSetting;

            this.InitCalSetting(xcGirdleReinforceSetting, new System.ComponentModel.DisplayNameAttribute("xcGirdleReinforceSetting"),
                need4);

            //数据整理
            this.xcConnectBeamItemsSources = new ObservableCollection<RichItemViewModel>(
                need.Concat(need1).Concat(need2).Concat(need3).Concat(need4));
        }

        /// <summary>
        /// 砌体加筋
        /// </summary>
        /// <param name="xcCalMasonryStr"></param>
        private void InitInitXcCalMasonryStr(XcCalMasonryStr xcCalMasonryStr)
        {
            // Masonry has no common-settings group; its four groups start with the structural
            // column.
            ObservableCollection<RichItemViewModel> need = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need1 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need2 = new ObservableCollection<RichItemViewModel>();
            ObservableCollection<RichItemViewModel> need3 = new ObservableCollection<RichItemViewModel>();

            //构造柱
            XcStructColumn xcStructColumn =
                xcCalMasonryStr.GetType().GetProperty("XcStructColumn").GetValue(xcCalMasonryStr) as
                    XcStructColumn;

            this.InitCalSetting(xcStructColumn, new System.ComponentModel.DisplayNameAttribute("XcStructColumn"), need);

            //圈梁
            XcCircleBeam xcCircleBeam =
                xcCalMasonryStr.GetType().GetProperty("XcCircleBeam").GetValue(xcCalMasonryStr) as XcCircleBeam;

            this.InitCalSetting(xcCircleBeam, new System.ComponentModel.DisplayNameAttribute("XcCircleBeam"), need1);

            //砌体加筋
            XcReevesRebar xcReevesRebar =
                xcCalMasonryStr.GetType().GetProperty("XcReevesRebar").GetValue(xcCalMasonryStr) as XcReevesRebar;

            this.InitCalSetting(xcReevesRebar, new System.ComponentModel.DisplayNameAttribute("XcReevesRebar"), need2);

            //过梁
            XcOverBeam xcOverBeam =
                xcCalMasonryStr.GetType().GetProperty("XcOverBeam").GetValue(xcCalMasonryStr) as XcOverBeam;

            this.InitCalSetting(xcOverBeam, new System.ComponentModel.DisplayNameAttribute("XcOverBeam"), need3);

            //数据绑定
            this.xcCalMasonryStrItemsSources =
                new ObservableCollection<RichItemViewModel>(need.Concat(need1).Concat(need2).Concat(need3));
            // SaveXcCalMasonryStr reads this same list back.
            this.cal_MasonryStructure_PG.PropertiesSource = xcCalMasonryStrItemsSources;
        }

        /// <summary>
        /// 将类自动变为列表值
        /// </summary>
        /// <param name="xcCalObj"></param>
        /// <param name="disPlayName"></param>
        /// <param name="xcCalItemsSources"></param>
        private void InitCalSetting(object xcCalObj, System.ComponentModel.DisplayNameAttribute disPlayName,
            ObservableCollection<RichItemViewModel> xcCalItemsSources)
        {
            // A null sub-object adds no rows, so that group is simply missing from the page.
            if (xcCalObj == null)
            {
                return;
            }

            // BindingPropertyToUi receives the object, its public properties and the group name,
            // and adds the resulting rows to the list it is given.
            PropertyInfo[] properties = xcCalObj.GetType().GetProperties();
            // A missing attribute gives the group name "NULL", and a null DisplayName gives an
            // empty name.
            string displayName = ((disPlayName == null) ? "NULL" : disPlayName.DisplayName) ?? "";
            DataConverter.BindingPropertyToUi(xcCalObj, properties, displayName, xcCalItemsSources);
        }

        /// <summary>
        /// 将“属性:值”字符串转换为属性名和值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="pro"></param>
        /// <param name="value"></param>
        private void GetPropertyNameAndValue(string strName, ref string pro, ref string value)
        {
            // "a:b" yields "a" and "b". Only the first two parts are used, so "a:b:c" yields "a"
            // and "b". Without a colon the value is an empty string, and a null strName throws.
            value = "";
            if (strName.Contains(':'))
            {
                pro = strName.Split(':')[0];
                value = strName.Split(':')[1];
            }
            else
            {
                pro = strName;
            }
        }

        #region 参数图表设置

        /// <summary>
        /// 柱和墙柱的绑定参数设置
        /// </summary>
        /// <param name="xcNodeColumnAndWallColumn"></param>
        private void InitXcNodeColumnAndWallColumn(XcNodeColumnAndWallColumn xcNodeColumnAndWallColumn)
        {
            // Curritem hands the node settings object to the control. Its picture list and tag
            // list stay empty until this tab's list selection changes.
            this.nd_ColumnWallColumn.Curritem = xcNodeColumnAndWallColumn;
        }

        /// <summary>
        /// 剪力墙的绑定参数设置
        /// </summary>
        /// <param name="xcNodeWall"></param>
        private void InitXcNodeCalWall(XcNodeWall xcNodeWall)
        {
            this.nd_Calwall.Curritem = xcNodeWall;
        }

        /// <summary>
        /// 有框梁绑定的参数设置图形
        /// </summary>
        /// <param name="xcNodeFramBeam"></param>
        private void InitXcNodeFramBeam(XcNodeFramBeam xcNodeFramBeam)
        {
            this.nd_CalFrameBeam.Curritem = xcNodeFramBeam;
        }

        /// <summary>
        /// 无框梁绑定的参数设置图形
        /// </summary>
        /// <param name="xcNodeNoFramBeam"></param>
        private void InitXcNodeNoFramBeam(XcNodeNoFramBeam xcNodeNoFramBeam)
        {
            this.nd_CalNoFrameBeam.Curritem = xcNodeNoFramBeam;
        }

        /// <summary>
        /// 板绑定的参数设置图形
        /// </summary>
        /// <param name="xcNodeSlab"></param>
        private void InitXcNodeSlab(XcNodeSlab xcNodeSlab)
        {
            this.nd_Calslab.Curritem = xcNodeSlab;
        }

        /// <summary>
        /// 独基础绑定参数设置图形
        /// </summary>
        /// <param name="xcNodeBase"></param>
        private void InitXcNodeBase(XcNodeBase xcNodeBase)
        {
            this.nd_Calbase.Curritem = xcNodeBase;
        }

        /// <summary>
        /// 基础主梁参数绑定
        /// </summary>
        private void InitXcNodeBaseBeam(XcNodeBaseBeam xcNodeBaseBeam)
        {
            this.nd_Calbasebeam.Curritem = xcNodeBaseBeam;
        }

        /// <summary>
        /// 基础次梁
        /// </summary>
        /// <param name="xcNodeBaseNextBeam"></param>
        private void InitXcNodeBaseNextBeam(XcNodeBaseNextBeam xcNodeBaseNextBeam)
        {
            this.nd_Calbasenextbeam.Curritem = xcNodeBaseNextBeam;
        }

        #endregion

        /// <summary>
        /// 柱和墙柱的Listbox切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_ColumnWallSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // sender is expected to be the tab's ListBox; any other sender gives null here and the
            // loop below then throws.
            ListBox lb = sender as ListBox;
            // Every entry must be a ListBoxItem. The foreach casts each one and throws on any
            // other item type.
            foreach (ListBoxItem listItem in lb.Items)
            {
                // Every item loses its highlight border first, so only the item selected below
                // ends up showing it.
                listItem.ClearBorderThicknessBinding();
            }

            // Clearing the selection puts back the last chosen item, or the first one if none was
            // chosen yet. Setting the selection raises this handler again, which then takes the
            // branch below.
            if (lb.SelectedIndex == -1)
            {
                if (this.columnWalllastItem != null)
                {
                    // Setting SelectedItem raises this handler again with a selection, and that
                    // second run draws the picture.
                    lb.SelectedItem = this.columnWalllastItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                // Remembered so a later cleared selection can come back to this item instead of
                // the first one.
                this.columnWalllastItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                // nodeItemSetting fills both the setting rows and the tag entries from the node
                // list, and the two are bound to the control's list and combo box below.
                flag.nodeItemSetting(listInfos);
                this.nd_ColumnWallColumn.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_ColumnWallColumn.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                // The image combo handler reads SourceNodeItemsData back from the control, so it
                // is set in the same pass as the lists it describes.
                this.nd_ColumnWallColumn.SourceNodeItemsData = listInfos;
                // The edit name comes from the node list itself. Each save later looks this name
                // up in the stored node settings, where it has to exist.
                this.nd_ColumnWallColumn.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_ColumnWallColumn.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 柱和墙柱的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_ComboxColumnWall_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_ColumnWallColumn.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            // The node data is read from the control, where the list handler put it. Before that
            // handler has run it is null and this handler returns.
            XcNodeItems infos = this.nd_ColumnWallColumn.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            // Particulars are filled only while the node being shown is also the node being
            // edited; otherwise the field is cleared. First throws when no node item passes the
            // filter.
            if (infos.NodeName == infos.NodeEditName)
            {
                // GetParticularsInfo is the filter; the Particulars of the first node item it
                // accepts fill the selected row.
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                // An empty string rather than null, so a row of another node shows a blank field.
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 剪力墙的Listbox切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_WallSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, with its own remembered item and its own node
            // control.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.WalllastItem != null)
                {
                    lb.SelectedItem = this.WalllastItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.WalllastItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                // From here this tab owns currentInfos until another node tab changes its
                // selection.
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_Calwall.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_Calwall.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_Calwall.SourceNodeItemsData = listInfos;
                this.nd_Calwall.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_Calwall.ImageUri = imageUri;
                // The wall tab also makes sure its tag list has a selection, defaulting to the
                // first entry.
                if (this.nd_Calwall.cb.SelectedIndex == -1)
                {
                    this.nd_Calwall.cb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 剪力墙的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_ComboxWall_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_Calwall.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            XcNodeItems infos = this.nd_Calwall.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 有框梁的Listbox切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_FrameBeamSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, for the frame beam node control and its
            // remembered item.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.FramelastItem != null)
                {
                    lb.SelectedItem = this.FramelastItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.FramelastItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_CalFrameBeam.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_CalFrameBeam.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_CalFrameBeam.SourceNodeItemsData = listInfos;
                this.nd_CalFrameBeam.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_CalFrameBeam.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 有框梁的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_FrameBeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_CalFrameBeam.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            // Reads the frame beam control's node data; null until the frame beam list handler has
            // run once.
            XcNodeItems infos = this.nd_CalFrameBeam.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 无框梁的Listbox切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_NoFrameBeamSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, for the non-frame beam node control.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.noFramelastItem != null)
                {
                    lb.SelectedItem = this.noFramelastItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.noFramelastItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_CalNoFrameBeam.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_CalNoFrameBeam.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_CalNoFrameBeam.SourceNodeItemsData = listInfos;
                this.nd_CalNoFrameBeam.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_CalNoFrameBeam.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 无框梁的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_NoFrameBeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_CalNoFrameBeam.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            XcNodeItems infos = this.nd_CalNoFrameBeam.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 板的Listbox切换事件  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_SlabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, for the slab node control.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.slablastItem != null)
                {
                    lb.SelectedItem = this.slablastItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.slablastItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_Calslab.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_Calslab.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_Calslab.SourceNodeItemsData = listInfos;
                this.nd_Calslab.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_Calslab.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 板的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_Slab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_Calslab.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            XcNodeItems infos = this.nd_Calslab.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 独基的Listbox切换事件  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_BaseSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, for the foundation node control.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.basestItem != null)
                {
                    lb.SelectedItem = this.basestItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.basestItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_Calbase.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_Calbase.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_Calbase.SourceNodeItemsData = listInfos;
                this.nd_Calbase.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_Calbase.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 独基的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_Base_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_Calbase.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            XcNodeItems infos = this.nd_Calbase.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 主梁的Listbox切换事件  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_basebeamSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, for the foundation main beam node control.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.mainBeamstItem != null)
                {
                    lb.SelectedItem = this.mainBeamstItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.mainBeamstItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_Calbasebeam.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_Calbasebeam.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_Calbasebeam.SourceNodeItemsData = listInfos;
                this.nd_Calbasebeam.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_Calbasebeam.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 主梁的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_nd_basebeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_Calbasebeam.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            XcNodeItems infos = this.nd_Calbasebeam.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 基础次梁的Listbox切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_nextbeamSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the column handler, for the foundation secondary beam node control.
            ListBox lb = sender as ListBox;
            foreach (ListBoxItem listItem in lb.Items)
            {
                listItem.ClearBorderThicknessBinding();
            }

            if (lb.SelectedIndex == -1)
            {
                if (this.nextBeamstItem != null)
                {
                    lb.SelectedItem = this.nextBeamstItem;
                }
                else
                {
                    lb.SelectedIndex = 0;
                }
            }
            else
            {
                ListBoxItem item = lb.SelectedItem as ListBoxItem;
                item.SetBorderThicknessBinding();
                this.nextBeamstItem = item;
                //当前图纸展示
                Uri imageUri = item.GetImageSourcePath();
                //当前图纸所有节点设置信息
                XcNodeItems listInfos = item.GetNodeItemsData();
                this.currentInfos = listInfos;
                //栏目设置初始化
                columFlag flag = new columFlag();
                flag.nodeItemSetting(listInfos);
                this.nd_Calbasenextbeam.lb.ItemsSource = flag.nodesetting.ItemsSource;
                //设置初始化数据
                this.nd_Calbasenextbeam.cb.ItemsSource = flag.nodeTabItem.ItemsSource;
                this.nd_Calbasenextbeam.SourceNodeItemsData = listInfos;
                this.nd_Calbasenextbeam.NodeEditName = listInfos.NodeEditName;

                //绑定图纸
                this.nd_Calbasenextbeam.ImageUri = imageUri;
            }
        }

        /// <summary>
        /// 基础次梁的Image_Combox切换点击加载当前加载Particulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_nd_nextbeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取界面List控件
            ListBox lb = this.nd_Calbasenextbeam.lb;
            //当前选中的设置项
            RichItemViewModel selected = lb.SelectedItem as RichItemViewModel;
            XcNodeItems infos = this.nd_Calbasenextbeam.SourceNodeItemsData;
            if (selected == null || infos == null)
            {
                return;
            }

            if (infos.NodeName == infos.NodeEditName)
            {
                selected.Particulars = infos.First(PropertyInfoExtend.GetParticularsInfo).Particulars;
            }
            else
            {
                selected.Particulars = "";
            }
        }

        /// <summary>
        /// 保存节点设置标签项
        /// </summary>
        /// <param name="richItemsControl">节点设置标签集合</param>
        /// <param name="listInfos">节点数据集合</param>
        /// <param name="NsetingContro">节点设置控件</param>
        private void SaveNodeSettins(RichItemsControl richItemsControl, XcNodeItems listInfos,
            NodeSettingControl NsetingContro)
        {
            // The cast requires itemsControl1 to be a ListBox; a control of another type throws
            // here.
            var advancedListBox = (ListBox) richItemsControl.itemsControl1;
            // Rows are read in display order. Each Id is converted with Convert.ToInt32, which
            // throws on text that is not a whole number.
            foreach (RichItemViewModel item in advancedListBox.Items)
            {
                //获取简码对象
                var currentinfo = listInfos.FirstOrDefault(p => p.StirrupNum == Convert.ToInt32(item.Id));
                // Only a row whose Id equals some node item's StirrupNum is written, and the first
                // such item takes the values.
                if (currentinfo == null)
                {
                    continue;
                }

                // Particulars is copied as text, while CodeTextPos is parsed from its text form by
                // StringToCodeTextPos.
                currentinfo.Particulars = item.Particulars;
                currentinfo.CodeTextPos = XcUtil.StringToCodeTextPos(item.CodeTextPos);
            }

            // First throws when no node item carries the edit name, so the edit name must exist in
            // the saved node settings.
            XcNodeSetItemInfo xcNodeSetItemInfo = xcSettingInfo.XcNodeSetting.XcNodeSetItemInfos.First(f =>
                f.NodeName == listInfos.NodeEditName);
            //保存
            xcNodeSetItemInfo.JoinNumber = listInfos.JoinNumber;
            //单头单节点设置
            xcNodeSetItemInfo.SingleNumber = listInfos.SingleNumber;
            //变截面节点设置
            xcNodeSetItemInfo.XsectionNumber = listInfos.XsectionNumber;
            //最内层截面
            xcNodeSetItemInfo.InnerNumber = listInfos.InnerNumber;
            //端头设置
            xcNodeSetItemInfo.HeadNumber = listInfos.HeadNumber;

            // The values saved here come from the node list passed in, not from the control.
            xcNodeSetItemInfo.StirrupNum = listInfos.StirrupNum;

            //保存节点图片
            //先获取相对路径 再截取为资源路径
            xcNodeSetItemInfo.NodeImageSource = FileUtils.StringToDownloadNodeImagesPath(NsetingContro.ImageUri);
            //顶层数据集合中的设置刷新为：最新的设置
            this.xcSettingInfo.XcNodeSetting = XcNodeSettingJsonHelper.SaveEffectiveInfosByNodeName(
                this.xcSettingInfo.XcNodeSetting, xcNodeSetItemInfo.NodeName);

            //保存图纸对应的数字
            NsetingContro.NodeSetItemInfo = xcNodeSetItemInfo;

            // Afterwards currentInfos points at the list just saved, whichever tab changed it
            // last.
            this.currentInfos = listInfos;
        }

        /// <summary>
        /// 保存节点设置标签项
        /// 没有初始图纸
        /// 单独写的方法区分
        /// </summary>
        /// <param name="listInfos">节点数据集合</param>
        /// <param name="NsetingContro">节点设置控件</param>
        private void SaveNodeSettins2(XcNodeItems listInfos, NodeSettingControl NsetingContro)
        {
            //保存节点设置项
            foreach (RichItemViewModel item in NsetingContro.lb.ItemsSource)
            {
                //获取简码对象
                XcNodeInfo currentinfo = listInfos.FirstOrDefault(p => p.StirrupNum == Convert.ToInt32(item.Id));
                // Rows come from the control's own list source, not from a RichItemsControl as in
                // SaveNodeSettins; the rest of the save follows the same steps.
                if (currentinfo == null)
                {
                    continue;
                }
                else
                {
                    // Items are matched by stirrup number only; unmatched items are skipped.
                    currentinfo.Particulars = item.Particulars;
                    currentinfo.CodeTextPos = XcUtil.StringToCodeTextPos(item.CodeTextPos);
                }
            }

            //保存节点基础设置项
            var xcNodeSetItemInfo = xcSettingInfo.XcNodeSetting.XcNodeSetItemInfos.First(f =>
                f.NodeName == listInfos.NodeEditName);
            //保存
            xcNodeSetItemInfo.JoinNumber = listInfos.JoinNumber;
            //单头单节点设置
            xcNodeSetItemInfo.SingleNumber = listInfos.SingleNumber;
            //变截面节点设置
            xcNodeSetItemInfo.XsectionNumber = listInfos.XsectionNumber;
            //最内层截面
            xcNodeSetItemInfo.InnerNumber = listInfos.InnerNumber;
            //端头设置
            xcNodeSetItemInfo.HeadNumber = listInfos.HeadNumber;

            xcNodeSetItemInfo.StirrupNum = listInfos.StirrupNum;

            //保存节点图片
            //先获取相对路径 再截取为资源路径
            xcNodeSetItemInfo.NodeImageSource = FileUtils.StringToDownloadNodeImagesPath(NsetingContro.ImageUri);
            //顶层数据集合中的设置刷新为：最新的设置
            this.xcSettingInfo.XcNodeSetting = XcNodeSettingJsonHelper.SaveEffectiveInfosByNodeName(
                this.xcSettingInfo.XcNodeSetting, xcNodeSetItemInfo.NodeName);

            //保存图纸对应的数字
            NsetingContro.NodeSetItemInfo = xcNodeSetItemInfo;

            this.currentInfos = listInfos;
        }

        /// <summary>
        /// 箍筋表格的单元格改变触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StirrupDatagrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Counts the rows whose Number equals the clicked row's Number, to find repeated row
            // keys.
            int count = 0;
            //箍筋表格类
            DataGrid dg = (DataGrid) sender;
            //选中箍筋表格中的对象
            XcColumnStirrup stirrup = dg.SelectedItem as XcColumnStirrup;
            // A click that leaves no stirrup row selected keeps the selection and the row style as
            // they were.
            if (stirrup == null)
            {
                return;
            }

            int mixNumber = stirrup.Number;
            for (int i = 0; i < this.XcColumnStirrup.StirrupSettings.Count; i++)
            {
                XcColumnStirrup ss = this.XcColumnStirrup.StirrupSettings[i];
                if (ss.Number == mixNumber)
                {
                    this.XcColumnStirrup.SelectedStirrupSettings = ss;
                    this.XcColumnStirrup.SelectedRow = i;
                    count += 1;
                }
            }

            // The loop above has already pointed SelectedStirrupSettings and SelectedRow at the
            // last row carrying this Number. With two or more matches the message is shown and the
            // highlight style is left as it was.
            if (count >= 2)
            {
                MessageUtil.ShowInformationMsg(0, "选中了重复行号");
                return;
            }

            //刷新混凝土设置列表中的激活行数和激活列场的样式
            Style style = new Style(typeof(DataGridRow));
            // Base row style: light green and disabled. The trigger below turns the row whose
            // Number the converter accepts yellow and enabled, so only the selected key stays
            // editable.
            Setter setter1 = new Setter(DataGridRow.BackgroundProperty, System.Windows.Media.Brushes.LightGreen);
            Setter setter2 = new Setter(UIElement.IsEnabledProperty, false);
            style.Setters.Add(setter1);
            style.Setters.Add(setter2);
            DataTrigger dataTrigger = new DataTrigger();
            // ConverterParameter is a plain property, not a dependency property, so it cannot be
            // bound. The whole row style is rebuilt with the currently selected Number every time
            // the selection changes.
            dataTrigger.Binding = new Binding("Number")
            {
                Converter = new DataRowConverter(), ConverterParameter = this.XcColumnStirrup.SelectedStirrupSettings.Number
            };
            // The trigger fires when DataRowConverter returns true for a row's Number given the
            // selected Number as parameter.
            dataTrigger.Value = true;
            Setter setter3 = new Setter(DataGridRow.BackgroundProperty, System.Windows.Media.Brushes.Yellow);
            Setter setter4 = new Setter(UIElement.IsEnabledProperty, true);
            dataTrigger.Setters.Add(setter3);
            dataTrigger.Setters.Add(setter4);
            style.Triggers.Add(dataTrigger);
            // Assigning a new RowStyle makes the grid apply it to every row, which moves the
            // yellow highlight.
            this.XcColumnStirrup.gd_stirrup.RowStyle = style;
        }

        /// <summary>
        /// 修改底部理论箍筋设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StirrupDatagrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // sender is the grid that is refreshed after a confirmed edit.
            DataGrid dataGrid = sender as DataGrid;
            // The row chosen by StirrupDatagrid_SelectedCellsChanged; null until a row has been
            // clicked.
            XcColumnStirrup ss = this.XcColumnStirrup.SelectedStirrupSettings;
            if (ss != null)
            {
                // The dialog works on the selected row, not the row under the mouse. Each range
                // string is the side length minus two safety layers, e.g. B = 400 and SafetyLayer
                // = 25 give " ~ 350mm".
                XcTheoryStirrupSetting xcTheoryStirrupSetting = new XcTheoryStirrupSetting(ss.Number,
                    this.doc,
                    XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].B,
                    XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].D,
                    new Dictionary<string, string>()
                    {
                        //约束项
                        ["CBC"] =
                            $" ~ {XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].B - 2 * this.xcProportion.SafetyLayer}mm",
                        ["CBH"] =
                            $" ~ {XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].D - 2 * this.xcProportion.SafetyLayer}mm",
                        //行号
                        ["LN"] = this.XcColumnStirrup.SelectedRow + 1 + "",
                        //组合名称
                        ["ZHMC"] = ss.Number + "",
                        //箍筋个数
                        ["BAN"] = ss.BNum + "",
                        //外筋数量
                        ["WaiJin"] = ss.BNum + "",
                        //外筋数量
                        ["WaiJin_Max"] =
                            $" ~ {XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].B - 2 * this.xcProportion.SafetyLayer}mm",
                        //中间数量
                        ["Zhongjian"] = 0 + "",
                        //中间数量_Max
                        ["Zhongjian_Max"] =
                            $" ~ {XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].D - 2 * this.xcProportion.SafetyLayer}mm",
                        //内筋数量
                        ["NeiJin"] = (ss.HNum - 2) + "",
                        //内筋数量
                        ["NeiJin_Max"] =
                            $" ~ {XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].B - 2 * this.xcProportion.SafetyLayer}mm",
                        //内中数量
                        ["NeiJin"] = (ss.HNum - 2) + "",
                        //中间数量_Max
                        ["Zhongjian_Max"] =
                            $" ~ {XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow].D - 2 * this.xcProportion.SafetyLayer}mm",
                        //名称预览
                        ["MCYL"] = $"KZ1(t={ss.HNum}, b={ss.BNum})",
                        //输出值
                        ["OUT"] = "",
                    });

                // The row is changed only when the dialog returns true. Cancel leaves the table
                // untouched.
                if (xcTheoryStirrupSetting.ShowDialog() == true)
                {
                    // The dialog's edited row is handed to ModifyStirrupSetting together with the
                    // selected row, which is put back if the new Number is already taken.
                    ModifyStirrupSetting(xcTheoryStirrupSetting.xcColumStirrup, ss);
                    // Refresh redraws the rows from whatever collection the grid now holds, since
                    // ModifyStirrupSetting may have replaced it.
                    dataGrid.Items.Refresh();
                }
            }
            else
            {
                MessageUtil.ShowInformationMsg(0, "请先选择行");
                return;
            }
        }

        /// <summary>
        /// 设置柱箍筋表格的点击行号和选中箍筋的样式
        /// </summary>
        /// <param name="ss"></param>
        /// <param name="old"></param>
        private void ModifyStirrupSetting(XcColumnStirrup ss, XcColumnStirrup old)
        {
            XcColumnStirrup currentXcColumnStirrup = this.XcColumnStirrup.SelectedStirrupSettings;
            // A Number already in the selection set is refused unless it is the selected row's own
            // Number. The old row is then put back in its slot and the grid is redrawn.
            if (this.XcColumnStirrup.SelectStirrups.Contains(ss) &&
                ss.Number != this.XcColumnStirrup.SelectedStirrupSettings.Number)
            {
                //层层拦截
                MessageUtil.ShowTipMsg($"当前行号已存在{ss.Number}");
                this.XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow] = old;
                this.XcColumnStirrup.gd_stirrup.Items.Refresh();
                return;
            }

            // The old row is looked up by its Number in a copy of the current rows. A null result
            // or a built-in row ends the method with the table as it was.
            XcColumnStirrup theoryStirrupSettings = XcStirrupJsonHelper.ModifyTheoryStirrupSettingsByNumber(
                xcColumnStirrupItemssource.ToList(), old.Number
            );
            //杜绝修改内置箍筋属性
            if (theoryStirrupSettings == null || theoryStirrupSettings.BelongTo == "内置")
            {
                return;
            }

            // The edited row takes the looked-up row's data before its Number is recomputed from
            // the counts.
            ss.UpdateTheoryStirrup(theoryStirrupSettings);
            // The row key is HNum * 100 + BNum, e.g. HNum 4 and BNum 3 give 403. The lookup,
            // highlight and duplicate check below all go by this Number.
            ss.Number = ss.HNum * 100 + ss.BNum;
            // The edited row replaces the selected slot before the collection is rebuilt and
            // reordered.
            this.XcColumnStirrup.StirrupSettings[this.XcColumnStirrup.SelectedRow] = ss;

            // The collection is rebuilt from every row, built-in and custom.
            this.xcColumnStirrupItemssource = new ObservableCollection<XcColumnStirrup>(
                    XcColumnStirrup.StirrupSettings)
                .OrderByName();
            // The control's property and the grid's ItemsSource both point at the new collection,
            // keeping them in step with the field.
            this.XcColumnStirrup.StirrupSettings = xcColumnStirrupItemssource;
            this.XcColumnStirrup.gd_stirrup.ItemsSource = XcColumnStirrup.StirrupSettings;

            // First throws if no row carries the new Number; the row just placed carries it, so
            // the lookup finds it or an earlier row with the same Number.
            this.XcColumnStirrup.SelectedStirrupSettings =
                this.XcColumnStirrup.StirrupSettings.First(p => p.Number == ss.Number);
            // IndexOf searches for the row object itself, so SelectedRow becomes its new position
            // after the reordering.
            this.XcColumnStirrup.SelectedRow = this.XcColumnStirrup.StirrupSettings.IndexOf(ss);

            //刷新混凝土设置列表中的激活行数和激活列场的样式
            Style style = new Style(typeof(DataGridRow));
            // Same style as in the selection handler, keyed to the Number just computed, so the
            // highlight follows the edited row.
            Setter setter1 = new Setter(DataGridRow.BackgroundProperty, System.Windows.Media.Brushes.LightGreen);
            Setter setter2 = new Setter(UIElement.IsEnabledProperty, false);
            style.Setters.Add(setter1);
            style.Setters.Add(setter2);
            DataTrigger dataTrigger = new DataTrigger();
            dataTrigger.Binding = new Binding("Number")
            {
                Converter = new DataRowConverter(), ConverterParameter = this.XcColumnStirrup.SelectedStirrupSettings.Number
            };
            dataTrigger.Value = true;
            Setter setter3 = new Setter(DataGridRow.BackgroundProperty, System.Windows.Media.Brushes.Yellow);
            Setter setter4 = new Setter(UIElement.IsEnabledProperty, true);
            dataTrigger.Setters.Add(setter3);
            dataTrigger.Setters.Add(setter4);
            style.Triggers.Add(dataTrigger);
            this.XcColumnStirrup.gd_stirrup.RowStyle = style;
        }

        /// <summary>
        /// 删除选中的一行
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">按钮事件</param>
        private void Btn_Del_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the selected row, which is the last row clicked, not necessarily the row
            // under the mouse.
            XcColumnStirrup ss = this.XcColumnStirrup.SelectedStirrupSettings;
            if (ss == null)
            {
                MessageUtil.ShowInformationMsg(0, "请先选择行");
                return;
            }

            //杜绝删除内置箍筋
            if (ss.BelongTo == "内置")
            {
                return;
            }

            // Remove uses the row type's equality. SelectedStirrupSettings is left as it is.
            this.xcColumnStirrupItemssource.Remove(ss);
            this.XcColumnStirrup.StirrupSettings = xcColumnStirrupItemssource;
            this.XcColumnStirrup.gd_stirrup.ItemsSource = XcColumnStirrup.StirrupSettings;
        }

        /// <summary>
        /// 添加一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Add_Click(object sender, RoutedEventArgs e)
        {
            // Id -1 marks a row that was added here and not loaded from the settings file.
            XcColumnStirrup xcCol = new XcColumnStirrup() {Id = -1, BelongTo = "自定义", Dis = 0};

            // OrderByDescending followed by LastOrDefault picks the custom row with the smallest
            // Number. Its counts are copied into the new row.
            var item = this.XcColumnStirrup.StirrupSettings
                .Where(p => (p.BelongTo == "自定义" && p != xcCol))
                .OrderByDescending(p => p.Number).LastOrDefault();

            // With no custom rows the new row starts at 3 by 3.
            if (item == null) item = new XcColumnStirrup() {HNum = 3, BNum = 3};

            // The new row copies the counts of the custom row with the smallest Number, or 3 by 3
            // when there is none.
            int hnum = item.HNum;
            int bnum = item.BNum;
            // Sizes follow the counts at 100 mm per bar, e.g. BNum 3 and HNum 3 give B = 300 and D
            // = 300.
            xcCol.B = bnum * 100;
            xcCol.D = hnum * 100;
            xcCol.BNum = bnum;
            xcCol.HNum = hnum;
            // The rebuild below copies XcColumnStirrup.StirrupSettings, so the new row reaches it
            // only while that property holds this same collection, as Init, delete and modify
            // leave it.
            this.xcColumnStirrupItemssource.Add(xcCol);

            // The collection is rebuilt from every row, built-in and custom.
            this.xcColumnStirrupItemssource = new ObservableCollection<XcColumnStirrup>(
                    XcColumnStirrup.StirrupSettings)
                .OrderByName();

            // The control's property and the grid's ItemsSource both point at the rebuilt
            // collection.
            this.XcColumnStirrup.StirrupSettings = xcColumnStirrupItemssource;
            this.XcColumnStirrup.gd_stirrup.ItemsSource = XcColumnStirrup.StirrupSettings;
        }

        /// <summary>
        /// 刷新选中的箍筋行颜色样式
        /// </summary>
        private void UpdateRow()
        {
            //刷新混凝土设置列表中的激活行数和激活列场的样式
            Style style = new Style(typeof(DataGridRow));
            // Same style as the other two builders. It reads SelectedStirrupSettings.Number, so a
            // row has to be selected before it is called.
            Setter setter1 = new Setter(DataGridRow.BackgroundProperty, System.Windows.Media.Brushes.LightGreen);
            Setter setter2 = new Setter(UIElement.IsEnabledProperty, false);
            style.Setters.Add(setter1);
            style.Setters.Add(setter2);
            DataTrigger dataTrigger = new DataTrigger();
            dataTrigger.Binding = new Binding("Number")
            {
                Converter = new DataRowConverter(), ConverterParameter = this.XcColumnStirrup.SelectedStirrupSettings.Number
            };
            dataTrigger.Value = true;
            Setter setter3 = new Setter(DataGridRow.BackgroundProperty, System.Windows.Media.Brushes.Yellow);
            Setter setter4 = new Setter(UIElement.IsEnabledProperty, true);
            dataTrigger.Setters.Add(setter3);
            dataTrigger.Setters.Add(setter4);
            style.Triggers.Add(dataTrigger);
            this.XcColumnStirrup.gd_stirrup.RowStyle = style;
        }

        /// <summary>
        /// 点击表格中某层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// 修改表格单元格时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridLevelSetting_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }


        /// <summary>
        /// 枚举转换
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private BuiltInCategory GetCategory(string name)
        {
            switch (name)
            {
                // Only the storey name column is mapped; every name resolves to levels.
                case nameof(XcFloorRebarSetting.XcBStoreyName):
                    return BuiltInCategory.OST_Levels;
                default:
                    return BuiltInCategory.OST_Levels;
            }
        }

        /// <summary>
        /// 表格数据类转换
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private Type GetType(string name)
        {
            switch (name)
            {
                // The stacked case labels share the default branch, so every name maps to string.
                case nameof(XcFloorRebarSetting.XcBStoreyName):
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// 楼层标高中的标高信息对应的Revit属性名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetDBName(string name)
        {
            switch (name)
            {
                // Every name maps to the name of the Level Name property, that is "Name".
                case nameof(XcFloorRebarSetting.XcBStoreyName):
                default:
                    return nameof(global::Autodesk.Revit.DB.Level.Name);
            }
        }

        /// <summary>
        /// 将本地列名和revit内列名对应起来
        /// </summary>
        /// <param name="header"></param>
        /// <param name="floorRebarSetting"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void GetColumnName(string header, XcFloorRebarSetting floorRebarSetting, out string name,
            out string value)
        {
            switch (header)
            {
                case "标高":
                    // name is the XcFloorRebarSetting property name and value the row's current
                    // storey name.
                    name = nameof(XcFloorRebarSetting.XcBStoreyName);
                    value = floorRebarSetting.XcBStoreyName;
                    break;
                default:
                    // Only the "标高" header is known. Any other header throws.
                    throw new Exception("根据表头名解析不到属性名");
            }
        }

        /// <summary>
        /// 获取ids
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private string GetElementIds(List<ElementId> ids)
        {
            // Ids are joined with commas and no trailing comma, e.g. 12, 34 and 56 give
            // "12,34,56". An empty list gives an empty string.
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < ids.Count; i++)
            {
                var id = ids[i];
                // The comma is appended after every id except the last, so a single id gives just
                // its number.
                if (ids.Count != i + 1)
                {
                    stringBuilder.Append(id.IntegerValue + ",");
                }
                else
                {
                    stringBuilder.Append(id.IntegerValue);
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// 表格中行的赋值
        /// </summary>
        /// <param name="floorRS">表头的坐标域</param>
        /// <returns>更新板的范围框，选中当前更新后的集合</returns>
        private IEnumerable<Element> UpdateFloorSetting(XcFloorRebarSetting floorRS)
        {
            try
            {
                // Floors without a level parameter are dropped before its string is read. The
                // Where filters are lazy, so they run when the caller enumerates, outside this try
                // block.
                return this.doc
                    .GetFloors()
                    .Where(w => w.get_Parameter(BuiltInParameter.LEVEL_PARAM) != null)
                    .Where(f => f.get_Parameter(BuiltInParameter.LEVEL_PARAM).AsString().Contains(""));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// 当选中的tabIntem改变时，将其他标签项ISEnabled关闭
        /// </summary>
        /// <param name="tabControls">标签的所有集合</param>
        /// <param name="tabcontrol">当前标签项</param>
        private void SettabControlIsEnabled(TabControl[] tabControls, TabControl tabcontrol)
        {
            // Exactly one tab control stays enabled, matched by Name. The window style collapses
            // every disabled MetroTabControl, which is how the navigation list switches pages.
            for (int i = 0; i < tabControls.Length; i++)
            {
                TabControl t = tabControls[i];
                // String.Compare with two arguments is case-sensitive and returns zero only when
                // the two names match.
                if (String.Compare(t.Name, tabcontrol.Name) == 0)
                {
                    t.IsEnabled = true;
                    continue;
                }

                t.IsEnabled = false;
            }
        }

        /// <summary>
        /// Listbox的索引切换
        /// </summary>
        /// <param name="sender">当前索引项</param>
        /// <param name="e">切换事件</param>
        private void listBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取当前索引的tabControl
            ListBoxItem selectedItem = listBox.SelectedItem as ListBoxItem;
            // A selected entry that is not a ListBoxItem also ends the handler here.
            if (selectedItem == null || this.tabControls == null)
            {
                return;
            }

            // Each navigation item's Tag must be the x:Name of a tab control. A Tag that does not
            // resolve leaves the current page shown.
            string strname = (string) selectedItem.Tag;
            // FindName looks the Tag up in the window's name scope, so the Tag must be a name
            // declared in this window's XAML.
            TabControl tabControl = this.FindName(strname) as TabControl;
            if (tabControl == null)
            {
                return;
            }

            //将其他标签项ISEnabled关闭
            this.SettabControlIsEnabled(tabControls, tabControl);
        }

        /// <summary>
        /// 将表格中的Id赋值到表格列
        /// </summary>
        /// <param name="sender">表格对象</param>
        /// <param name="e">当前行属性</param>
        private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            DataGridRow row = e.Row;
            XcLapSetting model = (XcLapSetting) row.DataContext;
            // The row DataContext must be an XcLapSetting whose Id is an int; the unboxing cast
            // throws otherwise.
            var index = (int) model.GetType().GetProperty("Id").GetValue(model, null);
            // The grid shows the lap row's Id as its row header.
            row.Header = index;
        }


        #region 损耗设置工具类

        /// <summary>
        /// 添加损耗行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddWasteSetting_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag names the grid to change, and FindChild searches the wastage page
            // for it.
            var str = (sender as System.Windows.Controls.Button).Tag.ToString();

            //计算行数加1
            var itemsSource =
                (tabCtl_WastageSettings.FindChild(str) as System.Windows.Controls.DataGrid)
                .ItemsSource as ObservableCollection<WasteSetting>;
            // The other-waste grid holds named rows with no number: a blank row is added there.
            if (itemsSource == null)
            {
                ((tabCtl_WastageSettings.FindChild(str) as System.Windows.Controls.DataGrid)
                    .ItemsSource as ObservableCollection<OtherWasteSettings>)?.Add(new OtherWasteSettings());
                return;
            }

            // The new row number is the current maximum plus one, e.g. rows 1, 2 and 5 give 6. Max
            // throws on an empty collection.
            WasteSetting xcWasteSetting = new WasteSetting
                {Number = (itemsSource.Select(w => w.Number).Max() + 1), Letter = 0};

            // The new row starts with Letter 0 and is appended at the end of the grid.
            itemsSource.Add(xcWasteSetting);
        }

        /// <summary>
        /// 删除损耗行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelWasteSetting_Click(object sender, RoutedEventArgs e)
        {
            // As in the add handler, the button's Tag names the grid to change.
            var str = (sender as System.Windows.Controls.Button).Tag.ToString();

            var collections =
                (tabCtl_WastageSettings.FindChild(str) as System.Windows.Controls.DataGrid)
                .ItemsSource as ObservableCollection<WasteSetting>;
            // The other-waste grid has no row numbers: its last row goes, down to one row.
            if (collections == null)
            {
                var others = (tabCtl_WastageSettings.FindChild(str) as System.Windows.Controls.DataGrid)
                    .ItemsSource as ObservableCollection<OtherWasteSettings>;
                if (others != null && others.Count >= 2) others.RemoveAt(others.Count - 1);
                return;
            }

            //截取行数减1
            if (collections.Count >= 2)
            {
                // Removes the row with the highest Number, not the selected row. This handler
                // never takes a grid below one row.
                collections.Remove(collections.OrderBy(w => w.Number).Last());
            }
        }

        #endregion

        #region 参数设置

        /// <summary>
        /// 保存参数设置
        /// </summary>
        /// <param name="propertyInfos"></param>
        /// <param name="target"></param>
        /// <param name="richItemViewModel"></param>
        private void SavePropertyValue(PropertyInfo[] propertyInfos, object target,
            ObservableCollection<RichItemViewModel> richItemViewModel)
        {
            // For each property of the target, the view-model list is scanned from the start.
            foreach (PropertyInfo property in propertyInfos)
            {
                foreach (RichItemViewModel item in richItemViewModel)
                {
                    // This rewrites the view model's Name in place, keeping only the part before
                    // the first colon. Later saves therefore see the bare name.
                    if (item.Name.Contains(':'))
                    {
                        item.Name = item.Name.Split(':')[0];
                    }

                    // All sub-objects of a member type share one item collection. Each property
                    // takes the first item with its name, so a name that appears in several groups
                    // is always filled from the first group in the concatenation order.
                    if (item.Name != property.Name)
                    {
                        continue;
                    }

                    // The item's value is assigned as is. SetValue throws if its runtime type does
                    // not fit the property.
                    property.SetValue(target, item.Value, null);
                    // break keeps the first match, so later rows with the same name never
                    // overwrite it.
                    break;
                }
            }
        }

        /// <summary>
        /// 保存图表设置
        /// </summary>
        /// <param name="propertyInfos"></param>
        /// <param name="target"></param>
        private void SaveGraveSettingValue(PropertyInfo[] propertyInfos, XcProportion target)
        {
            foreach (PropertyInfo property in propertyInfos)
            {
                // The four collections are merged with Union, so repeats are dropped by the view
                // model's equality. The first item whose name matches a property supplies its
                // value.
                foreach (RichItemViewModel item in proSetingsItemsSources
                             .Union(graSetingsDefItemsSources)
                             .Union(graSetingsTwiItemsSources)
                             .Union(graSetingsGeneralItemsSources))
                {
                    if (property.Name != item.Name)
                    {
                        continue;
                    }

                    // A row is written even when its value has not changed, so every matched
                    // property is set on each save.
                    property.SetValue(target, item.Value, null);
                    break;
                }
            }
        }

        /// <summary>
        /// 将列表换为弯钩设置对象（单例对象）
        /// </summary>
        /// <param name="xhook"></param>
        private void SaveHookSetting(XcHook xhook)
        {
            // Rows are converted in grid order, so the hook list keeps the order shown on the
            // page.
            List<RebarHelper.HookSettings> rebarinfos = new List<RebarHelper.HookSettings>();

            foreach (HookSettingDataModel item in hookSettingsItemsSources)
            {
                rebarinfos.Add(new RebarHelper.HookSettings(item.Retain, item.DrawCoefficient, item.HookName));
            }

            // This overload takes the hook object and the list. SaveSettings passes xcHook, the
            // object the hook page was built from.
            RebarHelper.ConvertHookSetting(xhook, rebarinfos);
        }

        /// <summary>
        /// 保存计算设置
        /// </summary>
        /// <param name="xcCalProperty"></param>
        private void SaveCalProperty(XcCalProperty xcCalProperty)
        {
            // Every page list was built during construction, so each Save below has a list to
            // read. Each one writes one member kind back into its sub-objects.
            this.SaveXcCalColumnAndWallColumn(xcCalProperty.XcCalColumnAndWallColumn);

            this.SaveXcCalWall(xcCalProperty.XcCalWall);

            this.SaveXcCalBeam(xcCalProperty.XcCalFramBeam);

            this.SaveXcCalNoBeam(xcCalProperty.XcCalNoFramBeam);

            this.SaveXcCalSlab(xcCalProperty.XcCalSlab);

            this.SaveXcCalBase(xcCalProperty.XcCalBase);

            this.SaveXcCalMainBeam(xcCalProperty.XcCalBaseMainBeam);

            this.SaveXcCalNextBeam(xcCalProperty.XcCalBaseNextBeam);

            this.SaveXcCalConnectBeam(xcCalProperty.XcCalConnectBeam);

            this.SaveXcCalMasonryStr(xcCalProperty.XcCalMasonryStr);
        }

        /// <summary>
        /// 保存柱和墙柱界面
        /// </summary>
        /// <param name="xcCalColumnAndWallColumn"></param>
        private void SaveXcCalColumnAndWallColumn(XcCalColumnAndWallColumn xcCalColumnAndWallColumn)
        {
            XcCommonRebarSetting xcCommonRebarSetting =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcCommonRebarSetting")
                    .GetValue(xcCalColumnAndWallColumn) as XcCommonRebarSetting;
            // Unlike InitCalSetting, which skips a null sub-object, the save path calls GetType on
            // each one. Every sub-object must therefore be non-null here.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, columnAndWallColumnItemsSources);

            XcConcealedColumn xcConcealedColumn =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcConcealedColumn")
                    .GetValue(xcCalColumnAndWallColumn) as XcConcealedColumn;
            // Each group is written from the shared column list; the first group holding a name
            // supplies it.
            this.SavePropertyValue(xcConcealedColumn.GetType().GetProperties(), xcConcealedColumn, columnAndWallColumnItemsSources);

            XcConstructionColumn xcConstructionColumn =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcConstructionColumn")
                    .GetValue(xcCalColumnAndWallColumn) as XcConstructionColumn;
            this.SavePropertyValue(xcConstructionColumn.GetType().GetProperties(), xcConstructionColumn, columnAndWallColumnItemsSources);

            XcStructuralColumn xcStructuralColumn =
                xcCalColumnAndWallColumn.GetType().GetProperty("XcStructuralColumn")
                    .GetValue(xcCalColumnAndWallColumn) as XcStructuralColumn;
            this.SavePropertyValue(xcStructuralColumn.GetType().GetProperties(), xcStructuralColumn, columnAndWallColumnItemsSources);
        }

        /// <summary>
        /// 保存剪力墙界面
        /// </summary>
        /// <param name="xcCalWall"></param>
        private void SaveXcCalWall(XcCalWall xcCalWall)
        {
            //公共设置
            var xcCommonRebarSetting =
                xcCalWall.GetType().GetProperty("XcCommonRebarSetting").GetValue(xcCalWall) as XcCommonRebarSetting;

            // The wall groups all write back from xcCalWallItemsSources.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, xcCalWallItemsSources);

            //连梁
            var xcJoinBeam =
                xcCalWall.GetType().GetProperty("XcJoinBeam").GetValue(xcCalWall) as XcJoinBeam;

            this.SavePropertyValue(xcJoinBeam.GetType().GetProperties(), xcJoinBeam, xcCalWallItemsSources);

            //暗梁
            var xcConcealedBeam =
                xcCalWall.GetType().GetProperty("XcConcealedBeam").GetValue(xcCalWall) as XcConcealedBeam;

            this.SavePropertyValue(xcConcealedBeam.GetType().GetProperties(), xcConcealedBeam, xcCalWallItemsSources);

            //剪力墙
            var xcMainWall =
                xcCalWall.GetType().GetProperty("XcMainWall").GetValue(xcCalWall) as XcMainWall;

            this.SavePropertyValue(xcMainWall.GetType().GetProperties(), xcMainWall, xcCalWallItemsSources);

            //重置计算设置
            xcCalWall.IsSetting = false;
        }

        /// <summary>
        /// 保存有框梁
        /// </summary>
        /// <param name="xcCalFramBeam"></param>
        private void SaveXcCalBeam(XcCalFramBeam xcCalFramBeam)
        {
            //公共设置项
            var xcCommonRebarSetting =
                xcCalFramBeam.GetType().GetProperty("XcCommonRebarSetting")
                    .GetValue(xcCalFramBeam) as XcCommonRebarSetting;

            // All six beam groups write back from the single frame-beam list.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, framBeamItemsSources);

            //上部钢筋
            var xcUpBarRebarSetting =
                xcCalFramBeam.GetType().GetProperty("XcUpBarRebarSetting")
                    .GetValue(xcCalFramBeam) as XcUpBarRebarSetting;

            this.SavePropertyValue(xcUpBarRebarSetting.GetType().GetProperties(), xcUpBarRebarSetting, framBeamItemsSources);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalFramBeam.GetType().GetProperty("XcLowBarRebarSetting")
                    .GetValue(xcCalFramBeam) as XcLowBarRebarSetting;

            this.SavePropertyValue(xcLowBarRebarSetting.GetType().GetProperties(), xcLowBarRebarSetting, framBeamItemsSources);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalFramBeam.GetType().GetProperty("xcSidebarRebarSetting")
                    .GetValue(xcCalFramBeam) as XcSidebarRebarSetting;

            this.SavePropertyValue(xcSidebarRebarSetting.GetType().GetProperties(), xcSidebarRebarSetting, framBeamItemsSources);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalFramBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalFramBeam) as XcGirdleReinforceSetting;

            this.SavePropertyValue(xcGirdleReinforceSetting.GetType().GetProperties(), xcGirdleReinforceSetting, framBeamItemsSources);

            //悬挑端
            XcCantileverEndSetting xcCantileverEndSetting =
                xcCalFramBeam.GetType().GetProperty("xcCantileverEndSetting")
                    .GetValue(xcCalFramBeam) as XcCantileverEndSetting;

            this.SavePropertyValue(xcCantileverEndSetting.GetType().GetProperties(), xcCantileverEndSetting, framBeamItemsSources);
        }

        /// <summary>
        /// 保存无框梁数据
        /// </summary>
        /// <param name="xcCalNoFramBeam"></param>
        private void SaveXcCalNoBeam(XcCalNoFramBeam xcCalNoFramBeam)
        {
            //公共设置项
            var xcCommonRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("XcCommonRebarSetting")
                    .GetValue(xcCalNoFramBeam) as XcCommonRebarSetting;

            // The non-frame beam groups write back from the list built in InitXcCalNoFramBeam.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, noFramBeamItemsSources);

            //上部钢筋
            var xcUpBarRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("XcUpBarRebarSetting")
                    .GetValue(xcCalNoFramBeam) as XcUpBarRebarSetting;

            this.SavePropertyValue(xcUpBarRebarSetting.GetType().GetProperties(), xcUpBarRebarSetting, noFramBeamItemsSources);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("XcLowBarRebarSetting")
                    .GetValue(xcCalNoFramBeam) as XcLowBarRebarSetting;

            this.SavePropertyValue(xcLowBarRebarSetting.GetType().GetProperties(), xcLowBarRebarSetting, noFramBeamItemsSources);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalNoFramBeam.GetType().GetProperty("xcSidebarRebarSetting")
                    .GetValue(xcCalNoFramBeam) as XcSidebarRebarSetting;

            this.SavePropertyValue(xcSidebarRebarSetting.GetType().GetProperties(), xcSidebarRebarSetting, noFramBeamItemsSources);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalNoFramBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalNoFramBeam) as XcGirdleReinforceSetting;

            this.SavePropertyValue(xcGirdleReinforceSetting.GetType().GetProperties(), xcGirdleReinforceSetting, noFramBeamItemsSources);

            //悬挑端
            XcCantileverEndSetting xcCantileverEndSetting =
                xcCalNoFramBeam.GetType().GetProperty("xcCantileverEndSetting")
                    .GetValue(xcCalNoFramBeam) as XcCantileverEndSetting;

            this.SavePropertyValue(xcCantileverEndSetting.GetType().GetProperties(), xcCantileverEndSetting, noFramBeamItemsSources);
        }

        /// <summary>
        /// 保存板数据
        /// </summary>
        /// <param name="XcCalSlab"></param>
        private void SaveXcCalSlab(XcCalSlab XcCalSlab)
        {
            //公共设置项
            var xcCommonRebarSetting = XcCalSlab.GetType().GetProperty("XcCommonRebarSetting")
                .GetValue(XcCalSlab) as XcCommonRebarSetting;

            // The slab groups read xcFloorItemsSources, the list the slab page was built into.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, xcFloorItemsSources);

            //受力筋
            var xcPlatBarSetting = XcCalSlab.GetType().GetProperty("XcPlatBarSetting")
                .GetValue(XcCalSlab) as XcPlatBarSetting;

            this.SavePropertyValue(xcPlatBarSetting.GetType().GetProperties(), xcPlatBarSetting, xcFloorItemsSources);

            //负筋
            var xcMinusRebarSetting = XcCalSlab.GetType().GetProperty("XcMinusRebarSetting")
                .GetValue(XcCalSlab) as XcMinusRebarSetting;

            this.SavePropertyValue(xcMinusRebarSetting.GetType().GetProperties(), xcMinusRebarSetting, xcFloorItemsSources);

            //柱帽
            var xcColunmHeadSetting = XcCalSlab.GetType().GetProperty("XcColunmHeadSetting")
                .GetValue(XcCalSlab) as XcColunmHeadSetting;

            this.SavePropertyValue(xcColunmHeadSetting.GetType().GetProperties(), xcColunmHeadSetting, xcFloorItemsSources);
        }

        /// <summary>
        /// 独基设置保存
        /// </summary>
        /// <param name="XcCalBase"></param>
        private void SaveXcCalBase(XcCalBase XcCalBase)
        {
            //公共设置项
            var xcCommonRebarSetting = XcCalBase.GetType().GetProperty("XcCommonRebarSetting")
                .GetValue(XcCalBase) as XcCommonRebarSetting;

            // The six foundation groups write back from the single foundation list.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, xcBaseItemsSources);

            //条形基础
            var xcDirectBaseSetting = XcCalBase.GetType().GetProperty("XcDirectBaseSetting")
                .GetValue(XcCalBase) as XcDirectBaseSetting;

            this.SavePropertyValue(xcDirectBaseSetting.GetType().GetProperties(), xcDirectBaseSetting, xcBaseItemsSources);

            //独立基础
            var xcSeparateBaseSetting = XcCalBase.GetType().GetProperty("XcSeparateBaseSetting")
                .GetValue(XcCalBase) as XcSeparateBaseSetting;

            this.SavePropertyValue(xcSeparateBaseSetting.GetType().GetProperties(), xcSeparateBaseSetting, xcBaseItemsSources);

            //筏形基础
            var xcMatBaseSetting = XcCalBase.GetType().GetProperty("XcMatBaseSetting")
                .GetValue(XcCalBase) as XcMatBaseSetting;

            this.SavePropertyValue(xcMatBaseSetting.GetType().GetProperties(), xcMatBaseSetting, xcBaseItemsSources);

            //桩承台
            var xcCaissonBaseSetting = XcCalBase.GetType().GetProperty("XcCaissonBaseSetting")
                .GetValue(XcCalBase) as XcCaissonBaseSetting;

            this.SavePropertyValue(xcCaissonBaseSetting.GetType().GetProperties(), xcCaissonBaseSetting, xcBaseItemsSources);

            //柱墩
            var xcColunmBaseSetting = XcCalBase.GetType().GetProperty("XcColunmBaseSetting")
                .GetValue(XcCalBase) as XcColunmBaseSetting;

            this.SavePropertyValue(xcColunmBaseSetting.GetType().GetProperties(), xcColunmBaseSetting, xcBaseItemsSources);
        }

        /// <summary>
        /// 地承台设置保存
        /// </summary>
        /// <param name="XcCalMainBeam"></param>
        private void SaveXcCalMainBeam(XcCalBaseMainBeam XcCalMainBeam)
        {
            //公共设置项
            var xcCommonRebarSetting = XcCalMainBeam.GetType().GetProperty("XcCommonRebarSetting")
                .GetValue(XcCalMainBeam) as XcCommonRebarSetting;

            // The five ground main beam groups write back from their page's list.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, xcBaseMainBeamItemsSources);

            //上部钢筋
            var xcUpBarRebarSetting = XcCalMainBeam.GetType().GetProperty("XcUpBarRebarSetting")
                .GetValue(XcCalMainBeam) as XcUpBarRebarSetting;

            this.SavePropertyValue(xcUpBarRebarSetting.GetType().GetProperties(), xcUpBarRebarSetting, xcBaseMainBeamItemsSources);

            //下部钢筋
            var xcLowBarRebarSetting = XcCalMainBeam.GetType().GetProperty("XcLowBarRebarSetting")
                .GetValue(XcCalMainBeam) as XcLowBarRebarSetting;

            this.SavePropertyValue(xcLowBarRebarSetting.GetType().GetProperties(), xcLowBarRebarSetting, xcBaseMainBeamItemsSources);

            //侧边钢筋
            var xcSidebarRebarSetting = XcCalMainBeam.GetType().GetProperty("xcSidebarRebarSetting")
                .GetValue(XcCalMainBeam) as XcSidebarRebarSetting;

            this.SavePropertyValue(xcSidebarRebarSetting.GetType().GetProperties(), xcSidebarRebarSetting, xcBaseMainBeamItemsSources);

            //箍筋拉筋
            var xcGirdleReinforceSetting = XcCalMainBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                .GetValue(XcCalMainBeam) as XcGirdleReinforceSetting;

            this.SavePropertyValue(xcGirdleReinforceSetting.GetType().GetProperties(), xcGirdleReinforceSetting, xcBaseMainBeamItemsSources);
        }

        /// <summary>
        /// 地次梁设置保存
        /// </summary>
        /// <param name="xcCalBaseNextBeam"></param>
        private void SaveXcCalNextBeam(XcCalBaseNextBeam xcCalBaseNextBeam)
        {
            //公共设置项
            var xcCommonRebarSetting = xcCalBaseNextBeam.GetType().GetProperty("XcCommonRebarSetting")
                .GetValue(xcCalBaseNextBeam) as XcCommonRebarSetting;

            // The five ground secondary beam groups write back from their page's list.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, xcNextItemsSources);

            //上部钢筋
            var xcUpBarRebarSetting = xcCalBaseNextBeam.GetType().GetProperty("XcUpBarRebarSetting")
                .GetValue(xcCalBaseNextBeam) as XcUpBarRebarSetting;

            this.SavePropertyValue(xcUpBarRebarSetting.GetType().GetProperties(), xcUpBarRebarSetting, xcNextItemsSources);

            //下部钢筋
            var xcLowBarRebarSetting = xcCalBaseNextBeam.GetType().GetProperty("XcLowBarRebarSetting")
                .GetValue(xcCalBaseNextBeam) as XcLowBarRebarSetting;

            this.SavePropertyValue(xcLowBarRebarSetting.GetType().GetProperties(), xcLowBarRebarSetting, xcNextItemsSources);

            //侧边钢筋
            var xcSidebarRebarSetting = xcCalBaseNextBeam.GetType().GetProperty("xcSidebarRebarSetting")
                .GetValue(xcCalBaseNextBeam) as XcSidebarRebarSetting;

            this.SavePropertyValue(xcSidebarRebarSetting.GetType().GetProperties(), xcSidebarRebarSetting, xcNextItemsSources);

            //箍筋拉筋
            var xcGirdleReinforceSetting = xcCalBaseNextBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                .GetValue(xcCalBaseNextBeam) as XcGirdleReinforceSetting;

            this.SavePropertyValue(xcGirdleReinforceSetting.GetType().GetProperties(), xcGirdleReinforceSetting, xcNextItemsSources);
        }

        /// <summary>
        /// 保存基础联系梁设置
        /// </summary>
        /// <param name="xcCalBaseConnectBeam"></param>
        private void SaveXcCalConnectBeam(XcCalConnectBeam xcCalBaseConnectBeam)
        {
            //公共设置项
            var xcCommonRebarSetting =
                xcCalBaseConnectBeam.GetType().GetProperty("XcCommonRebarSetting")
                    .GetValue(xcCalBaseConnectBeam) as XcCommonRebarSetting;

            // Reads the connect-beam list built in InitXcCalConnectBeam.
            this.SavePropertyValue(xcCommonRebarSetting.GetType().GetProperties(), xcCommonRebarSetting, xcConnectBeamItemsSources);

            //上部钢筋
            var xcUpBarRebarSetting =
                xcCalBaseConnectBeam.GetType().GetProperty("XcUpBarRebarSetting")
                    .GetValue(xcCalBaseConnectBeam) as XcUpBarRebarSetting;

            this.SavePropertyValue(xcUpBarRebarSetting.GetType().GetProperties(), xcUpBarRebarSetting, xcConnectBeamItemsSources);

            //下部钢筋
            XcLowBarRebarSetting xcLowBarRebarSetting =
                xcCalBaseConnectBeam.GetType().GetProperty("XcLowBarRebarSetting")
                    .GetValue(xcCalBaseConnectBeam) as XcLowBarRebarSetting;

            this.SavePropertyValue(xcLowBarRebarSetting.GetType().GetProperties(), xcLowBarRebarSetting, xcConnectBeamItemsSources);

            //侧面钢筋
            XcSidebarRebarSetting xcSidebarRebarSetting =
                xcCalBaseConnectBeam.GetType().GetProperty("xcSidebarRebarSetting")
                    .GetValue(xcCalBaseConnectBeam) as XcSidebarRebarSetting;

            this.SavePropertyValue(xcSidebarRebarSetting.GetType().GetProperties(), xcSidebarRebarSetting, xcConnectBeamItemsSources);

            //箍筋拉筋
            XcGirdleReinforceSetting xcGirdleReinforceSetting =
                xcCalBaseConnectBeam.GetType().GetProperty("xcGirdleReinforceSetting")
                    .GetValue(xcCalBaseConnectBeam) as XcGirdleReinforceSetting;

            this.SavePropertyValue(xcGirdleReinforceSetting.GetType().GetProperties(), xcGirdleReinforceSetting, xcConnectBeamItemsSources);
        }

        /// <summary>
        /// 保存砌体加筋
        /// </summary>
        /// <param name="xcCalMasonryStr"></param>
        private void SaveXcCalMasonryStr(XcCalMasonryStr xcCalMasonryStr)
        {
            //构造柱
            var xcStructColumn = xcCalMasonryStr.GetType().GetProperty("XcStructColumn")
                .GetValue(xcCalMasonryStr) as XcStructColumn;

            // The four masonry groups write back from the masonry list, with no common-settings
            // group.
            this.SavePropertyValue(xcStructColumn.GetType().GetProperties(), xcStructColumn, xcCalMasonryStrItemsSources);

            //圈梁
            var xcCircleBeam = xcCalMasonryStr.GetType().GetProperty("XcCircleBeam")
                .GetValue(xcCalMasonryStr) as XcCircleBeam;

            this.SavePropertyValue(xcCircleBeam.GetType().GetProperties(), xcCircleBeam, xcCalMasonryStrItemsSources);

            //砌体加筋
            var xcReevesRebar = xcCalMasonryStr.GetType().GetProperty("XcReevesRebar")
                .GetValue(xcCalMasonryStr) as XcReevesRebar;

            this.SavePropertyValue(xcReevesRebar.GetType().GetProperties(), xcReevesRebar, xcCalMasonryStrItemsSources);

            //过梁
            var xcOverBeam =
                xcCalMasonryStr.GetType().GetProperty("XcOverBeam").GetValue(xcCalMasonryStr) as XcOverBeam;

            this.SavePropertyValue(xcOverBeam.GetType().GetProperties(), xcOverBeam, xcCalMasonryStrItemsSources);
        }

        #endregion

        #region 节点配置

        /// <summary>
        /// 保存节点配置数据对象
        /// </summary>
        private void SaveXcNodesetting()
        {
            //柱和墙柱节点设置
            this.SaveNodeSettingTabItems(this.nd_ColumnWallColumn);
            //墙节点设置
            this.SaveNodeSettingTabItems(this.nd_Calwall);
            //有框梁节点设置
            this.SaveNodeSettingTabItems(this.nd_CalFrameBeam);
            //无框梁节点设置
            this.SaveNodeSettingTabItems(this.nd_CalNoFrameBeam);
            //板节点设置
            this.SaveNodeSettingTabItems(this.nd_Calslab);
            //独基础
            this.SaveNodeSettingTabItems(this.nd_Calbase);
            //基础主梁
            this.SaveNodeSettingTabItems(this.nd_Calbasebeam);
            //基础次梁
            this.SaveNodeSettingTabItems(this.nd_Calbasenextbeam);
        }

        /// <summary>
        /// 保存节点设置标签项
        /// 没有初始图纸
        /// 单独写的方法区分
        /// </summary>
        /// <param name="NsetingContro">节点设置控件</param>
        private void SaveNodeSettingTabItems(NodeSettingControl NsetingContro)
        {
            // A control whose list has no selection is skipped, which is the case when that node
            // tab was never opened.
            if (NsetingContro.lb.SelectedItem == null)
            {
                return;
            }

            //保存节点设置项
            foreach (RichItemViewModel item in NsetingContro.lb.ItemsSource)
            {
                //获取简码对象
                XcNodeInfo currentinfo = NsetingContro.SourceNodeItemsData.FirstOrDefault(p =>
                    p.StirrupNum == Convert.ToInt32(item.Id) && p.NodeName == NsetingContro.NodeEditName
                );

                // Items are matched by stirrup number and edit name together. Each item Id must
                // convert to an int, and items without a match are left out.
                if (currentinfo == null)
                {
                    continue;
                }
                else
                {
                    // Particulars and CodeTextPos are copied the same way as in SaveNodeSettins.
                    currentinfo.Particulars = item.Particulars;
                    currentinfo.CodeTextPos = XcUtil.StringToCodeTextPos(item.CodeTextPos);
                    currentinfo.NodeImageSource = currentinfo.NodeImageSource.Replace("\\", @"\");
                }
            }

            //保存节点基础设置项
            NsetingContro.Nodexml =
                NsetingContro.NodeSetItemInfo.NodeImageSource.Trim('\'');
            // The stored image path carries single quotes, and Nodexml holds it without them, e.g.
            // 'x.png' becomes x.png. The path written back below is wrapped in quotes again. First
            // throws when no item has this edit name.
            var xcNodeSetItemInfo = xcSettingInfo.XcNodeSetting.XcNodeSetItemInfos.First(p =>
                p.NodeName == NsetingContro.NodeEditName);
            //保存
            xcNodeSetItemInfo.JoinNumber = NsetingContro.SourceNodeItemsData.JoinNumber;
            //单头单节点设置
            xcNodeSetItemInfo.SingleNumber = NsetingContro.SourceNodeItemsData.SingleNumber;
            //变截面节点设置
            xcNodeSetItemInfo.XsectionNumber = NsetingContro.SourceNodeItemsData.XsectionNumber;
            //最内层截面
            xcNodeSetItemInfo.InnerNumber = NsetingContro.SourceNodeItemsData.InnerNumber;
            //端头设置
            xcNodeSetItemInfo.HeadNumber = NsetingContro.SourceNodeItemsData.HeadNumber;

            // All counts saved here come from the control's SourceNodeItemsData, which the tab's
            // list handler set.
            xcNodeSetItemInfo.StirrupNum = NsetingContro.SourceNodeItemsData.StirrupNum;

            //保存节点图片
            //先获取相对路径 再截取为资源路径
            xcNodeSetItemInfo.NodeImageSource =
                $"'{FileUtils.StringToDownloadNodeImagesPath(NsetingContro.Nodexml)}'";
            //顶层数据集合中的设置刷新为：最新的设置
            this.xcSettingInfo.XcNodeSetting = XcNodeSettingJsonHelper.SaveEffectiveInfosByNodeName(
                this.xcSettingInfo.XcNodeSetting, xcNodeSetItemInfo.NodeName);

            //保存图纸对应的数字
            NsetingContro.NodeSetItemInfo = xcNodeSetItemInfo;
        }

        #endregion

        #region 保存箍筋设置

        /// <summary>
        /// 保存箍筋设置
        /// </summary>
        /// <param name="XcColumnStirrup"></param>
        private void SaveXcColumnStirrup(List<XcColumnStirrup> XcColumnStirrup)
        {
            // The list is refilled in place, so every holder of this list sees the new rows. The
            // argument must not be this same list, or Clear would empty it before the copy.
            xcSettingInfo.XcColumnStirrup.Clear();

            // Each, from MoreLinq, runs the action for every row in order, so the settings list
            // ends up in the grid's order.
            XcColumnStirrup.Each(p => xcSettingInfo.XcColumnStirrup.Add(p));
        }

        #endregion

        #region 保存钢筋搭接设置

        /// <summary>
        /// 保存钢筋搭接设置
        /// </summary>
        /// <param name="lapSetting"></param>
        private void SaveXcLapSetting(List<XcLapSetting> lapSetting)
        {
            // The lap list is refilled in place, the same way as the stirrup list.
            xcSettingInfo.XcLapSettings.Clear();

            lapSetting.Each(p => xcSettingInfo.XcLapSettings.Add(p));
        }

        #endregion

        #region 保存与计算

        /// <summary>
        /// 当标签项发生改变，关闭其他标签项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox che = sender as CheckBox;
            Panel panel = che == null ? null : che.Parent as Panel;
            if (panel == null)
            {
                return;
            }

            // Checking one box unchecks its siblings in the same panel, so they act like radio
            // buttons. Unchecking raises Unchecked, not Checked, so this handler does not recurse.
            foreach (CheckBox other in panel.Children.OfType<CheckBox>())
            {
                if (other != che)
                {
                    other.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 标高信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUpdateLevel_Click(object sender, RoutedEventArgs e)
        {
            //从Revit重新获取标高
            DataGridLevel.ItemsSource = this.doc.GetLevels().ToList();
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            // Saves without closing; the window keeps working on the same settings object
            // afterwards.
            this.SaveSettings();
        }

        /// <summary>
        /// 保存且关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveAndClose_Click(object sender, RoutedEventArgs e)
        {
            // SaveSettings writes the file first, so the read below picks up what was just saved.
            this.SaveSettings();

            //只有当json文件改变之后需要重新读取文件
            if (FileUtils.ProjectSettingFileIsExists())
            {
                // The reloaded object replaces the field just before the window closes.
                xcSettingInfo = FileUtils.ReadProjectSettingJson();
            }

            //监听其他场景
            ApplicationHelper.DataChangeState = DataState.MODIFIED;
            ApplicationHelper.SetDefaultRebarNum = DataState.MODIFIED;
            this.Close();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private void SaveSettings()
        {
            // Order: drawing, hooks, calculation, stirrups, laps, then nodes. Every part is
            // written into xcSettingInfo before the file is written in one step at the end.
            this.SaveGraveSettingValue(xcProportion.GetType().GetProperties(), xcProportion); //图表设置保存
            this.SaveHookSetting(xcHook); //弯钩设置保存
            this.SaveCalProperty(xcCalProperty); //计算设置保存
            // A copy of the grid rows is passed, so clearing the settings list cannot affect the
            // grid's own collection.
            this.SaveXcColumnStirrup(this.XcColumnStirrup.StirrupSettings.ToList()); //箍筋设置保存
            // Cast requires every item in dg_Lap to be an XcLapSetting. The copy is taken for the
            // same reason as the stirrup list.
            this.SaveXcLapSetting(this.dg_Lap.ItemsSource.Cast<XcLapSetting>().ToList()); //钢筋搭接设置保存
            //文件参数保存写入或覆盖
            this.SaveXcNodesetting(); //保存节点图片设置
            // The whole settings object is written at once, so a failure in any earlier step
            // leaves the file untouched.
            FileUtils.SaveProjectSettingJson(xcSettingInfo); //将修改后的设置保存到本地文件中
        }

        /// <summary>
        /// 项目设置的属性值改变
        /// 损耗模板切换时刷新损耗设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pro_ValueChange(object sender, PropertyValueChangedEventArgs e)
        {
            // OriginalSource is the edited PropertyItem; a null value ends the handler with the
            // wastage grids unchanged.
            PropertyItem proItem = e.OriginalSource as PropertyItem;
            if (proItem == null || proItem.Value == null)
            {
                return;
            }

            // A project setting whose new value names a wastage template switches both wastage
            // grids to that template. Any other value leaves them unchanged.
            TemplateSetting template = xcSettingInfo.Loss.WasteTemplateSetting
                .FirstOrDefault(s => s.Name == proItem.Value.ToString());
            if (template == null)
            {
                return;
            }

            //模板名称
            this.TemplateName.Text = template.Name;
            //直径
            this.dg_wasteDiaSettings.ItemsSource = template.WasteSettings;
            //其它
            this.dg_wasteOthSettings.ItemsSource = template.OtherWasteSettings;
        }


        /// <summary>
        /// 更新抗震等级至数据库（保证计算的时候，始终如一）
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        private void UpdateDBSeismic(string propertyName, string value)
        {
            // The column is updated first, and only then are the cached lookup keys re-read from
            // the table. Reversing this order would build the keys from the old value.
            string tableName = this.GetTabControlName();

            this.UpdateSeismic(tableName, propertyName, value);

            this.SetDBOtherproperty_Cal(tableName);

            this.SetDBOtherproperty_Node(tableName);

            this.SetDBOtherproperty_Lap(tableName);
        }

        /// <summary>
        /// 更新抗震等级
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        private void UpdateSeismic(string tableName, string propertyName, string value)
        {
            //表名和列名只允许为标识符
            if (tableName == null || propertyName == null ||
                !System.Text.RegularExpressions.Regex.IsMatch(tableName, "^[A-Za-z_][A-Za-z0-9_]*$") ||
                !System.Text.RegularExpressions.Regex.IsMatch(propertyName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                // Table and column names are spliced into the SQL text and cannot be passed as
                // parameters. Any null or non-identifier name therefore ends here without touching
                // the database.
                return;
            }

            // The value is embedded as a string literal with each single quote doubled, e.g. ab'c
            // becomes ab''c. A null value is written as an empty string.
            string safeValue = (value ?? "").Replace("'", "''");
            // Every row gets the new value except rows whose column already holds the twenty-zero
            // marker; those are left as they are.
            string sqlString =
                $"update {tableName} set {propertyName}='{safeValue}'  where {propertyName} != '00000000000000000000';";
            SqliteHelper.ExecuteNonQuery(sqlString);
        }

        /// <summary>
        /// 选择单元格
        /// 通过属性名计算其余单元格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _propertyGrid_SelectedPropertyItemChanged(object sender,
            RoutedPropertyChangedEventArgs<Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemBase> e)
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemBase propertyItem = e.NewValue;
            if (propertyItem == null)
            {
                return;
            }

            // The lookup goes by the display name shown in the grid, not by the property name.
            string propertyName = propertyItem.DisplayName;

            if (propertyName == null)
            {
                return;
            }

            //由范例数据计算其余单元格数据
            this.SetPropertyOtherSettingValue(propertyName);
        }

        /// <summary>
        /// 通过例表名获取弯钩设置类及其属性(后续添加锚固需修改此方法)
        /// </summary>
        /// <param name="tableName"></param>
        private void SetDBOtherproperty_Cal(string tableName)
        {
            // Only the CalPropertyProp table refreshes these keys; any other table name leaves the
            // cache as it is.
            if (tableName != "CalPropertyProp")
            {
                return;
            }

            string value_rebarGrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.RebarGrade)} from {tableName}"
            );
            string value_concreteGrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.RebarGrade)} from {tableName}"
            );
            string value_seismicgrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.SeismicGrade)} from {tableName}"
            );

            // The key joins three values with hyphens, e.g. a, b and c give "a-b-c". The lap
            // version below joins them with commas instead.
            DBSetting.calDBSetting_HandS["HandSetForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
        }

        /// <summary>
        /// 通过例表名获取节点设置类及其属性
        /// </summary>
        /// <param name="tableName"></param>
        private void SetDBOtherproperty_Node(string tableName)
        {
            if (tableName != "CalPropertyProp")
            {
                return;
            }

            string value_rebarGrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.RebarGrade)} from {tableName}"
            );
            string value_concreteGrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.RebarGrade)} from {tableName}"
            );
            string value_seismicgrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.SeismicGrade)} from {tableName}"
            );

            // Every member kind gets the same key, so all node lookups move together after a grade
            // change.
            DBSetting.calDBSetting_HS["ColumnForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["WallForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["BeamForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["NoBeamForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["SlabForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["MainBeamForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["NextBeamForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["ConnectBeamForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
            DBSetting.calDBSetting_HS["BaseForwardIndex"] =
                $"{value_rebarGrade}-{value_concreteGrade}-{value_seismicgrade}";
        }

        /// <summary>
        /// 钢筋搭接设置下的拼接题
        /// </summary>
        /// <param name="tableName"></param>
        private void SetDBOtherproperty_Lap(string tableName)
        {
            if (tableName != "CalPropertyProp")
            {
                return;
            }

            string value_rebarGrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.RebarGrade)} from {tableName}"
            );
            string value_concreteGrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.RebarGrade)} from {tableName}"
            );
            string value_seismicgrade = SqliteHelper.ExecuteScalar<string>(
                $"select {nameof(XcCalProperty.SeismicGrade)} from {tableName}"
            );

            // Anchor and BindWire share the same comma-joined key.
            DBSetting.calDBSetting_Lap["Anchor"] =
                $"{value_rebarGrade},{value_concreteGrade},{value_seismicgrade}";

            DBSetting.calDBSetting_Lap["BindWire"] =
                $"{value_rebarGrade},{value_concreteGrade},{value_seismicgrade}";
        }

        /// <summary>
        /// 将计算的数据绑定到钢筋搭接设置的下拉选择框中
        /// </summary>
        /// <param name="sourceValue"></param>
        /// <param name="targetValue"></param>
        private void ConverterCalculateDataToPropertyGrid(Object sourceValue, Object targetValue)
        {
            string sourceItemName = null;

            // sourceValue must split on '_' into at least three parts. The second part is the
            // table and the third is the filter column. For "A_Tbl_Col" the query is "select
            // A_Tbl_Col from Tbl where Col = (...)".
            var args = sourceValue.ToString().Split('_');
            // The lookup key into calDBSetting_HandS is the third part with an "S" prefix, e.g.
            // "SCol". Sources containing "SHS" use the third part as it stands.
            if (!sourceValue.ToString().Contains("SHS"))
            {
                sourceItemName = string.Format("S{0}", args[2]);
            }
            else
            {
                sourceItemName = string.Format("{0}", args[2]);
            }

            // The filter value comes from a cached setting, so its single quotes are doubled
            // before it goes into the literal.
            string whereValue = Convert.ToString(DBSetting.calDBSetting_HandS[sourceItemName]).Replace("'", "''");
            object value = SqliteHelper.ExecuteScalar<string>(
                $"select {sourceValue} from {args[1]} where {args[2]} =('{whereValue}')"
            );

            // A missing row is treated as an error rather than an empty list.
            if (value == null)
            {
                throw new Exception("SQLString 不能为空，返回结果为：" + sourceValue);
            }

            // The stored value is an '&'-separated list. Each piece becomes one entry numbered
            // from 1, e.g. "x&y&z" gives Ids 1, 2 and 3.
            string[] arr = value.ToString().Split('&');

            // targetValue splits the same way. Its third part names the list in dg_lap_Source that
            // receives the entries, and that list must already exist.
            string[] targetArr = targetValue.ToString().Split('_');

            for (int i = 0; i < arr.Length; i++)
            {
                // Entries are appended, so any entries already in the list stay in front of them.
                DBSetting.dg_lap_Source[targetArr[2]].Add(
                    new XcLapAnalysis
                    {
                        Id = i + 1,
                        Value = arr[i],
                        code = "30343",
                    }
                );
            }

            // Index 1 is the second entry, so both of these lists must already hold at least two
            // entries.
            DBSetting.dg_lap_Source["SHAN"][1].IsOtherChange = true;
            DBSetting.dg_lap_Source["SVAN"][1].IsOtherChange = true;
        }

        /// <summary>
        /// 特殊定制的某些单元格的赋值操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            Object source = null;
            Object target = null;
            // Only a ComboBox sender is handled; for any other sender source stays null and
            // nothing runs.
            if (sender is ComboBox)
            {
                var com = sender as ComboBox;
                Image image = com.Tag as Image;
                if (image == null)
                {
                    return;
                }

                // The Image in the ComboBox's Tag supplies the target name and the ComboBox's own
                // name supplies the source. Without an Image the handler does nothing.
                target = image.Name;
                source = com.Name;
            }

            if (source == null)
            {
                return;
            }

            //范例数据计算
            this.ConverterCalculateDataToPropertyGrid(source, target);
        }

        /// <summary>
        /// 由范例数据计算根据显隐性设置的其余单元格数据
        /// </summary>
        /// <param name="listItemName">合并的cal_propert属性</param>
        private void SetPropertyOtherSettingValue(string listItemName)
        {
            // The source arrays are read from index 1 upward; index 0 is never used. An array here
            // needs at least 5 elements because index 4 is read.
            if (DBSetting.SourceHorizontalAnchors.ContainsKey(listItemName))
            {
                for (int i = 1; i < 5; i++)
                {
                    // Only the second entry, index 1, of each target row is overwritten. Target
                    // keys run HAN1 to HAN4.
                    DBSetting.dg_lap_Source["HAN" + i][1].Value =
                        DBSetting.SourceHorizontalAnchors[listItemName][i];
                }
            }

            if (DBSetting.SourceHAnchor.ContainsKey(listItemName))
            {
                for (int i = 1; i < 5; i++)
                {
                    // The SHAN target keys also run 1 to 4, so each SourceHAnchor array needs at
                    // least 5 elements.
                    DBSetting.dg_lap_Source["SHAN" + i][1].Value = DBSetting.SourceHAnchor[listItemName][i];
                }
            }

            // The loop reads index 8, so each SourceHSS entry needs at least 9 elements. The same
            // holds for SourceVSS below, while SourceVerticalAnchors needs 7.
            if (DBSetting.SourceHSS.ContainsKey(listItemName))
            {
                for (int i = 1; i <= 8; i++)
                {
                    DBSetting.dg_lap_Source["SHS" + i][1].Value = DBSetting.SourceHSS[listItemName][i];
                }
            }

            if (DBSetting.SourceVerticalAnchors.ContainsKey(listItemName))
            {
                for (int i = 1; i <= 6; i++)
                {
                    // The VAN target keys run 1 to 6.
                    DBSetting.dg_lap_Source["VAN" + i][1].Value =
                        DBSetting.SourceVerticalAnchors[listItemName][i];
                }
            }

            if (DBSetting.SourceVAN.ContainsKey(listItemName))
            {
                for (int i = 1; i <= 4; i++)
                {
                    // The SVAN target keys run 1 to 4, so each SourceVAN array needs at least 5
                    // elements.
                    DBSetting.dg_lap_Source["SVAN" + i][1].Value = DBSetting.SourceVAN[listItemName][i];
                }
            }

            if (DBSetting.SourceVSS.ContainsKey(listItemName))
            {
                for (int i = 1; i <= 8; i++)
                {
                    DBSetting.dg_lap_Source["SVS" + i][1].Value = DBSetting.SourceVSS[listItemName][i];
                }
            }
        }

        //特定的comboxitems 属性   抗震等级 || 钢筋种类 || 锚固等级 ||混凝土等级
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            Object source = null;
            Object target = null;
            // sender is expected to be a ToggleButton with a Tag; the name and Tag are read
            // without checks.
            ToggleButton check = sender as ToggleButton;
            // The tests run in the order VAN, VS, HAN, HS, and the first match decides the source
            // prefix. A name matching none of them leaves source null and ends the handler.
            if (check.Name.Contains("VAN"))
            {
                // Replace swaps the button prefix for the source prefix and keeps the rest of the
                // name, which ConverterCalculateDataToPropertyGrid then splits on underscores.
                source = check.Name.Replace("BtnVAr", "AV_SVAN");
                target = check.Tag.ToString().Replace("Usr", "Sys");
            }
            else
            {
                // Because VAN is tested first, a name containing both VAN and VS takes the VAN
                // branch.
                if (check.Name.Contains("VS"))
                {
                    source = check.Name.Replace("BtnVAr", "AV_SVS");
                    target = check.Tag.ToString().Replace("Usr", "Sys");
                }
                else
                {
                    if (check.Name.Contains("HAN"))
                    {
                        source = check.Name.Replace("BtnHAr", "AH_SHAN");
                        target = check.Tag.ToString().Replace("Usr", "Sys");
                    }
                    else
                    {
                        if (check.Name.Contains("HS"))
                        {
                            source = check.Name.Replace("BtnHAr", "AH_SHS");
                            target = check.Tag.ToString().Replace("Usr", "Sys");
                        }
                    }
                }
            }

            if (source == null)
            {
                return;
            }

            // The target is the Tag with "Usr" replaced by "Sys". When the Tag holds no "Usr" the
            // two are equal, so only a Tag containing "Usr" goes on to recalculate.
            if (string.Equals(target as string, check.Tag as string))
            {
                MessageUtil.ShowTipMsg(0, "修改单元格", "当前单元格数据处于可见状态，请先切换");
                return;
            }

            //系统自动修改
            this.ConverterCalculateDataToPropertyGrid(source, target);
        }

        /// <summary>
        /// 计算设置的属性值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cal_PropertyValueChanged(object sender,
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyValueChangedEventArgs e)
        {
            // Any change in a calculation grid resets the selected lap row's border and source
            // row. With no lap row selected nothing happens.
            XcLapSetting lapSetting = this.dg_Lap.SelectedItem as XcLapSetting;
            if (lapSetting == null)
            {
                return;
            }

            // The lap row's border is reset and its SourceRow replaced by an empty analysis row.
            lapSetting.ResetBorderBrush();
            lapSetting.SourceRow = new XcLapAnalysis();
        }

        /// <summary>
        /// 获取当前计算设置选项卡对应的名称
        /// </summary>
        /// <returns></returns>
        private string GetTabControlName()
        {
            // The selected calculation tab's content must be a PropertyGrid; anything else gives
            // an empty name.
            TabItem tab = tabCtl_CalParameterSettings.SelectedItem as TabItem;
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg =
                tab == null ? null : tab.Content as Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;
            if (pg == null)
            {
                return "";
            }

            string name = pg.Name;
            // Property grids not listed here give an empty name.
            switch (name)
            {
                case "cal_columnAndWall_PG":
                    return "Column";
                case "cal_FrameBeam_PG":
                    return "FrameBeam";
                case "cal_NoFrameBeam_PG":
                    return "Beam";
                case "cal_Slab_PG":
                    return "Slab";
                case "cal_MainBeam_PG":
                    return "MainBeam";
                case "cal_NextBeam_PG":
                    return "NextBeam";
                case "cal_Base_PG":
                    return "Base";
            }

            return "";
        }

        #endregion

        #region 计算设置

        /// <summary>
        /// 修改计算设置选项卡时，加载对应的计算设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calTabControSelectedChanged(object sender, SelectionChangedEventArgs e)
        {
            // sender.ToString() gives "System.Object" only for a plain object sender, and the
            // handler ignores that case.
            if (sender.ToString() == "System.Object")
            {
                return;
            }

            TabItem tab = this.tabCtl_CalParameterSettings.SelectedItem as TabItem;
            if (tab != null)
            {
                // When the selected tab is one of these seven and its page flag is still false,
                // the handler returns before any rebuild.
                if ("mt_column".Equals(tab.Name) && !this.calColumnIsLoaded)
                {
                    return;
                }

                if ("mt_wall".Equals(tab.Name) && !this.calWallIsLoaded)
                {
                    return;
                }

                if ("mt_FrameBeam".Equals(tab.Name) && !this.calFrameBeamIsLoaded)
                {
                    return;
                }

                if ("mt_NoFrameBeam".Equals(tab.Name) && !this.calNoFrameBeamIsLoaded)
                {
                    return;
                }

                if ("mt_Slab".Equals(tab.Name) && !this.calSlabIsLoaded)
                {
                    return;
                }

                if ("mt_MainBeam".Equals(tab.Name) && !this.calBaseMainBeamIsLoaded)
                {
                    return;
                }

                if ("mt_Base".Equals(tab.Name) && !this.calBaseIsLoaded)
                {
                    return;
                }
            }

            //柱墙设置
            if (cal_columnAndWall_PG.PropertiesSource == null || !this.calColumnIsLoaded)
            {
                // A page is rebuilt when its grid has no source or its flag is false. Rebuilding
                // replaces the list the save reads, so its values are read afresh from
                // xcCalProperty.
                this.InitXcCalColumnAndWallColumn(xcCalProperty.XcCalColumnAndWallColumn);
                // After this the flag stays true, so later tab changes skip this page unless its
                // grid loses its source.
                this.calColumnIsLoaded = true;
            }

            //剪力墙
            if (cal_wall_PG.PropertiesSource == null || !this.calWallIsLoaded)
            {
                this.InitXcCalWall(xcCalProperty.XcCalWall);
                this.calWallIsLoaded = true;
            }

            //有框梁
            if (cal_FrameBeam_PG.PropertiesSource == null || !this.calFrameBeamIsLoaded)
            {
                this.InitXcCalFramBeam(xcCalProperty.XcCalFramBeam);
                this.calFrameBeamIsLoaded = true;
            }

            //无框梁
            if (cal_NoFrameBeam_PG.PropertiesSource == null || !this.calNoFrameBeamIsLoaded)
            {
                this.InitXcCalNoFramBeam(xcCalProperty.XcCalNoFramBeam);
                this.calNoFrameBeamIsLoaded = true;
            }

            //板
            if (cal_Slab_PG.PropertiesSource == null || !this.calSlabIsLoaded)
            {
                this.InitXcCalSlab(xcCalProperty.XcCalSlab);
                this.calSlabIsLoaded = true;
            }

            //独基
            if (cal_Base_PG.PropertiesSource == null || !this.calBaseIsLoaded)
            {
                this.InitXcCalBase(xcCalProperty.XcCalBase);
                this.calBaseIsLoaded = true;
            }

            //主梁
            if (cal_MainBeam_PG.PropertiesSource == null || !this.calBaseMainBeamIsLoaded)
            {
                this.InitXcCalBaseMainBeam(xcCalProperty.XcCalBaseMainBeam);
                this.calBaseMainBeamIsLoaded = true;
            }

            //次梁
            if (cal_NextBeam_PG.PropertiesSource == null || !this.calBaseNextBeamIsLoaded)
            {
                this.InitXcCalBaseNextBeam(xcCalProperty.XcCalBaseNextBeam);
                this.calBaseNextBeamIsLoaded = true;
            }

            //砌体加筋
            if (cal_MasonryStructure_PG.PropertiesSource == null || !this.calMasonryStructureIsLoaded)
            {
                this.InitInitXcCalMasonryStr(xcCalProperty.XcCalMasonryStr);
                this.calMasonryStructureIsLoaded = true;
            }
        }

        /// <summary>
        /// 柱子失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calColumnLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 剪力墙失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calWallLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 计算设置是否已加载
        /// </summary>
        /// <returns></returns>
        private bool CalIsLoaded()
        {
            // True as soon as any single calculation page has been loaded.
            bool result = calColumnIsLoaded || calWallIsLoaded || calFrameBeamIsLoaded || calNoFrameBeamIsLoaded ||
                          calSlabIsLoaded || calBaseMainBeamIsLoaded || calBaseNextBeamIsLoaded || calBaseIsLoaded ||
                          calMasonryStructureIsLoaded;
            return result;
        }

        /// <summary>
        /// 有框梁失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calFrameBeamLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 关闭窗口及清除临时文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Failures here are swallowed, so the window always closes. Collecting twice, with
                // finalizers run in between, also reclaims the objects those finalizers released.
                FileUtils.DelCacheOrDownloadPath(PathConst.CACHE);
                FileUtils.DelCacheOrDownloadPath(PathConst.TEMP);
                // GC.Collect forces a full collection at once rather than waiting for the runtime
                // to choose one.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 无框梁失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calNoFrameBeamLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 板失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calSlabLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 地次梁失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calNextBeamLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 地承台梁失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calMainBeamLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 独基失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calBaseLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 砌体加筋失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calMasonryStructureLostFocus(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        private void AddVariable(string name, object value, string category = null, string displayName = null,
            string description = null)
        {
            // Both dictionaries are created on first use. Attributes are recorded only when a
            // display name or description is given, and a repeated name overwrites the earlier
            // entry.
            if (Variables == null)
            {
                // Created here so the first variable can be stored without the caller setting up
                // the dictionary.
                Variables = new Dictionary<string, object>();
            }

            if (displayName != null || description != null)
            {
                var dictionaryAttributes = new DictionaryPropertyGridAdapter<string, object>.PropertyAttributes
                {
                    DisplayName = displayName,
                    Description = description,
                };
                if (VariableAttributes == null)
                {
                    VariableAttributes = new Dictionary<string, DictionaryPropertyGridAdapter<string, object>
                        .PropertyAttributes>();
                }

                // Attributes are keyed by the same name as the value, so the two dictionaries line
                // up.
                VariableAttributes[name] = dictionaryAttributes;
            }

            // The value is stored whether or not attributes were given, and a repeated name
            // replaces the earlier value.
            Variables[name] = value;
        }
    }
}
