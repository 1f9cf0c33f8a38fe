/*
 * Backs a WPF tabbed window that edits one reinforcement calculation settings object in property
 * grids and writes the edits back when the user saves or closes. The constructor keeps the passed
 * object as backup and derives the working object xcCalProperty from it. An Init method chosen by
 * runtime type flattens the object's ElementProperty entries and its sections into one
 * ObservableCollection of RichItemViewModel rows, which is bound to a grid. Saving dispatches on
 * xcCalProperty's type and copies each row's Value by reflection into the same-named properties,
 * then copies row 0 onto the common element entry. Closing compares xcCalProperty with backup by
 * binary serialization and then either saves or offers to restore the backup.
 */
using Arthas.Controls.Metro;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.CommandUi;
using RENLATIA.Rebar.UI.Helper;
using RENLATIA.Rebar.UI.Model;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using RENLATIA.Rebar.UI.FenleVio;
using Xceed.Wpf.Toolkit.PropertyGrid;
using RENLATIA.Rebar.UI.Model.DataModel;
using RENLATIA.Rebar.UI._Entity;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// CalSettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CalSettingWindow : MetroWindow
    {
        #region 字段
        /// <summary>
        /// Working object that SaveCalProperty, CheckedIfChangedValue and the closing handler
        /// switch on. It is filled from backup in the constructor and refreshed from backup again
        /// after a restore.
        /// </summary>
        private object xcCalProperty;
        /// <summary>
        /// The settings object handed to the constructor. It is the baseline for change detection,
        /// the source a restore clones from, and it is replaced from xcCalProperty after the Save
        /// button is clicked.
        /// </summary>
        public object backup;
        /// <summary>
        /// Typed views of backup that CheckedIfChangedValue assigns by casting before it compares a
        /// section.
        /// </summary>
        private XcCalPropertyColumnModel xcColumnBk;
        private XcCalWall xcWallBk;
        private XcCalPropertyBeamModel xcCalBeamBk;
        private XcCalSlab xcSlabBk;
        private XcCalBase xcBaseBk;
        /// <summary>
        /// Optional TextBox from the constructor. Btn_Click hands it to each created
        /// ICalSettingCmd, so commands receive null when the caller passed none.
        /// </summary>
        private TextBox textBox;
        /// <summary>
        /// One row collection per element kind, built by the Init methods. Row 0 is always the
        /// first row that ReadClass produced from ElementProperty, and the save and lost-focus code
        /// reads that row by index.
        /// </summary>
        private ObservableCollection<RichItemViewModel> columnAndWallColumnItemsSources;
        private ObservableCollection<RichItemViewModel> xcCalWallItemsSources;
        private ObservableCollection<RichItemViewModel> framBeamItemsSources;
        private ObservableCollection<RichItemViewModel> noFramBeamItemsSources;
        private ObservableCollection<RichItemViewModel> xcFloorItemsSources;
        private ObservableCollection<RichItemViewModel> xcBaseItemsSources;
        private ObservableCollection<RichItemViewModel> xcBaseMainBeamItemsSources;
        private ObservableCollection<RichItemViewModel> xcNextItemsSources;
        private ObservableCollection<RichItemViewModel> xcCalMasonryStrItemsSources;
        /// <summary>
        /// Per-tab flags. SetControlHiddenVisible uses them to schedule FindLinkParameterToControl
        /// only once per tab, and the Init methods set them too. calWallIsLoaded is shared by the
        /// shear wall and wall-beam paths, and InitXcCalBase sets calSlabIsLoaded.
        /// </summary>
        private bool calColumnIsLoaded;
        private bool calWallIsLoaded;
        private bool calFrameBeamIsLoaded;
        private bool calNoFrameBeamIsLoaded;
        private bool calSlabIsLoaded;
        private bool calBaseMainBeamIsLoaded;
        private bool calBaseNextBeamIsLoaded;
        private bool calMasonryIsLoaded;
        #endregion


        #region 构造函数
        /// <summary>
        /// Parameterless constructor. It only builds the XAML, so every row collection stays null
        /// and xcCalProperty and backup stay unset.
        /// </summary>
        public CalSettingWindow()
        {
            try
            {
                this.InitializeComponent();

            }
            catch (Exception ex)
            {
                // A failure while the XAML is built is logged and not rethrown, so the caller
                // still gets a window instance.
                DiagnosticHelper.Log(ex.ToString());
            }
        }

        /// <summary>
        /// Main constructor. xcCalValue decides which Init method runs and which grid is filled;
        /// textBox is optional and is only used by Btn_Click.
        /// </summary>
        public CalSettingWindow(object xcCalValue,TextBox textBox=null)
        {
            try
            {
                this.InitializeComponent();
                // The caller's object is kept by reference, so the Init methods below read rows
                // from this same instance.
                backup = xcCalValue;
                // Fills xcCalProperty from backup. All later saving writes into xcCalProperty, and
                // backup stays the comparison baseline.
                ObjectCloner.CopyPropertiesTo(backup, out xcCalProperty);
                // The this qualifier is needed because the parameter hides the field of the same
                // name.
                this.textBox=textBox;

                // Every tab change rebinds the newly selected tab's grid and may queue that tab's
                // one-time link setup.
                tabCtl_CalParameterSettings.SelectionChanged += new SelectionChangedEventHandler(delegate
                {
                    SetControlHiddenVisible();
                });

                // The handler is hooked in code, so every Close call, including the one from
                // btn_SaveAndClose_Click, goes through the change check.
                this.Closing += MetroWindow_Closing;
                // This runs before InitColumnWall, so for the initially selected tab the
                // collections are still null and the flag is false. The deferred
                // FindLinkParameterToControl is therefore queued and the flag is set now. The
                // queued call runs after the constructor returns, by which time Init has bound the
                // grid.
                SetControlHiddenVisible();
                // Builds and binds the rows for the passed object. Any exception here, as in the
                // lines above, is caught below and only logged.
                InitColumnWall(xcCalValue);
            }
            catch (Exception ex)
            {
                DiagnosticHelper.Log(ex.ToString());
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Type dispatcher for the Init methods. An object matching none of the listed types leaves
        /// every collection null and every grid unbound.
        /// </summary>
        private void InitColumnWall(object xcCalValue)
        {
            // The is tests run in order and the first match wins. If one listed type derives from
            // another listed type above it, the object takes the earlier branch.
            if (xcCalValue is XcCalColumnAndWallColumn xcCalColumnAndWallColumn)
            {
                InitXcCalColumnAndWallColumn(xcCalColumnAndWallColumn);
            }
            else if (xcCalValue is XcCalWall xcCalWall)
            {
                InitXcCalWall(xcCalWall);
            }
            else if (xcCalValue is XcCalFramBeam xcCalFramBeam)
            {
                InitXcCalFramBeam(xcCalFramBeam);
            }
            else if (xcCalValue is XcCalNoFramBeam xcCalNoFramBeam)
            {
                InitXcCalNoFramBeam(xcCalNoFramBeam);
            }
            else if (xcCalValue is XcCalWall_Beam xcCalWall_Beam)
            {
                InitXcCalWall_Beam(xcCalWall_Beam);
            }
            else if (xcCalValue is XcCalSlab xcCalSlab)
            {
                InitXcCalSlab(xcCalSlab);
            }
            else if (xcCalValue is XcCalBase xcCalBase)
            {
                InitXcCalBase(xcCalBase);
            }
            else if (xcCalValue is XcCalBaseMainBeam xcCalBaseMainBeam)
            {
                InitXcCalBaseMainBeam(xcCalBaseMainBeam);
            }
            else if (xcCalValue is XcCalBaseNextBeam xcCalBaseNextBeam)
            {
                InitXcCalBaseNextBeam(xcCalBaseNextBeam);
            }
            else if (xcCalValue is XcCalMasonryStr xcCalMasonryStr)
            {
                InitInitXcCalMasonryStr(xcCalMasonryStr);
            }
        }

        #region 初始化结构值

        /// <summary>
        /// 初始化结构柱、暗柱和构造柱
        /// </summary>
        /// <param name="xcCalColumnAndWallColumn"></param>
        private void InitXcCalColumnAndWallColumn(XcCalColumnAndWallColumn xcCalColumnAndWallColumn)
        {
            // The rows are built from a clone, so setting the common entry's display value below
            // does not touch the caller's object.
            var newModel = xcCalColumnAndWallColumn.Clone();

            // Finds the ElementProperty entry whose DisplayName is "常见构件". The assignments below
            // dereference it, so such an entry must exist.
            var self = newModel.ElementProperty.Seek(q => q.DisplayName == "常见构件");
            // A fresh model from RalvoZaLayoutRuleLib, whose ElementProperty is used only as a
            // source of values in the "common" branch.
            var data = RalvoZaLayoutRuleLib.GetCalColumnAndWallColumnModel();
            // For SelfName "common", the default model's entry is marked with SelfName "common"
            // and Value true. Its bool, double and string properties are then copied onto the
            // found entry.
            if (newModel.ElementProperty.SelfName == "common") //常见构件
            {
                data.ElementProperty.SelfName = "common";
                data.ElementProperty.Value = true;
                // SetClassValue copies only bool, double and string values and skips the property
                // named Values. Properties of other types on the found entry keep the cloned
                // values.
                SetClassValue(self, data.ElementProperty);
            }
            else
            {

                // Any SelfName other than "common" gets the fixed display value "结构柱" on the found
                // entry.
                self.Value = "结构柱";
            }
            // Rebinds only the local parameter to the clone, so every ReadClass call below reads
            // the clone while the caller's reference is unchanged.
            xcCalColumnAndWallColumn = newModel;

            //公共设置项
            columnAndWallColumnItemsSources = ReadClass(new object(), xcCalColumnAndWallColumn.ElementProperty, xcCalColumnAndWallColumn.ElementProperty);

            //结构柱
            var realItemsSources = ReadClass(new XcCalPropertyStructureColumnModel(), xcCalColumnAndWallColumn.XcCalPropertyStructureColumnModel, xcCalColumnAndWallColumn.ElementProperty);
            // Sections are appended after the ElementProperty rows in a fixed order: structure
            // column, construction column, then column model. The save path looks rows up by the
            // first name match, so on a shared property name the earlier section's row wins.
            foreach (var item in realItemsSources)
            {
                columnAndWallColumnItemsSources.Add(item);
            }

            var con_realItemsSources = ReadClass(new XcCalPropertyConstructionColumnModel(), xcCalColumnAndWallColumn.XcCalPropertyConstructionColumnModel, xcCalColumnAndWallColumn.ElementProperty);
            foreach (var item in con_realItemsSources)
            {
                columnAndWallColumnItemsSources.Add(item);
            }

            var str_realItemsSources = ReadClass(new XcCalPropertyColumnModel(), xcCalColumnAndWallColumn.XcCalPropertyColumnModel, xcCalColumnAndWallColumn.ElementProperty);
            foreach (var item in str_realItemsSources)
            {
                columnAndWallColumnItemsSources.Add(item);
            }
            // Runs after all sections are appended, so the combo box fill sees the complete row
            // set.
            DataSourceComboboxStringFill(columnAndWallColumnItemsSources);
            // The rows go to the grid on the column and wall tab. InitXcCalWall binds the same
            // grid, which is why SetControlHiddenVisible falls back to the wall rows there.
            cal_columnAndWall_PG.PropertiesSource = columnAndWallColumnItemsSources;
            // Marks the column tab as loaded, so selecting that tab later rebinds it without
            // queuing FindLinkParameterToControl.
            calColumnIsLoaded = true;
        }



        /// <summary>
        /// 初始化剪力墙
        /// </summary>
        /// <param name="xcCalWall"></param>
        private void InitXcCalWall(XcCalWall xcCalWall)
        {
            // Shear wall rows start with the ElementProperty rows, so row 0 is the common entry
            // that SaveXcCalWall and tabItem4_LostFocus use.
            xcCalWallItemsSources = ReadClass(new object(), xcCalWall.ElementProperty, xcCalWall.ElementProperty);

            var realItemsSources = ReadClass(new XcCalPropertyShearWallModel(), xcCalWall.XcCalPropertyShearWallModel, xcCalWall.ElementProperty);
            foreach (var item in realItemsSources)
            {
                xcCalWallItemsSources.Add(item);
            }
            DataSourceComboboxStringFill(xcCalWallItemsSources);
            // Shear wall rows are shown on the column and wall grid, not on the wall-beam grid.
            cal_columnAndWall_PG.PropertiesSource = xcCalWallItemsSources;
            // Shares this flag with InitXcCalWall_Beam and the wall-beam tab, so after a shear
            // wall init, switching to the wall-beam tab queues no link setup.
            calWallIsLoaded = true;
        }

        /// <summary>
        /// 初始化框架梁
        /// </summary>
        /// <param name="xcCalFramBeam"></param>
        private void InitXcCalFramBeam(XcCalFramBeam xcCalFramBeam)
        {
            //公共设置项
            framBeamItemsSources = ReadClass(new object(), xcCalFramBeam.ElementProperty, xcCalFramBeam.ElementProperty);

            //上部钢筋
            var realItemsSources = ReadClass(new XcCalPropertyAboveBeamReinModel(), xcCalFramBeam.XcCalPropertyBeamAboveModel, xcCalFramBeam.ElementProperty);
            foreach (var item in realItemsSources)
            {
                framBeamItemsSources.Add(item);
            }
            //下部钢筋
            var realItemsSources1 = ReadClass(new XcCalPropertyBelowBeamReinModel(), xcCalFramBeam.XcCalPropertyBeamBelowModel, xcCalFramBeam.ElementProperty);
            foreach (var item in realItemsSources1)
            {
                framBeamItemsSources.Add(item);
            }
            //侧面钢筋-吊筋
            var realItemsSources2 = ReadClass(new XcCalPropertyHangingBarModel(), xcCalFramBeam.XcCalPropertyBeamSurfaceModel, xcCalFramBeam.ElementProperty);
            foreach (var item in realItemsSources2)
            {
                framBeamItemsSources.Add(item);
            }
            //箍筋-拉筋
            var realItemsSources3 = ReadClass(new XcCalPropertyStirrupTieBarModel(), xcCalFramBeam.XcCalPropertyBeamHoopModel, xcCalFramBeam.ElementProperty);
            foreach (var item in realItemsSources3)
            {
                framBeamItemsSources.Add(item);
            }
            //悬挑端
            var realItemsSources4 = ReadClass(new XcCalPropertyOverhangModel(), xcCalFramBeam.XcCalPropertyBeamOverhangModel, xcCalFramBeam.ElementProperty);
            foreach (var item in realItemsSources4)
            {
                framBeamItemsSources.Add(item);
            }

            DataSourceComboboxStringFill(framBeamItemsSources);
            cal_FrameBeam_PG.PropertiesSource = framBeamItemsSources;
            calFrameBeamIsLoaded = true;
        }

        /// <summary>
        /// 初始化非框架梁
        /// </summary>
        /// <param name="xcCalNoFramBeam"></param>
        private void InitXcCalNoFramBeam(XcCalNoFramBeam xcCalNoFramBeam)
        {
            //公共设置项
            noFramBeamItemsSources = ReadClass(new object(), xcCalNoFramBeam.ElementProperty, xcCalNoFramBeam.ElementProperty);

            //上部钢筋
            var no_realItemsSources = ReadClass(new XcCalPropertyAboveBeamReinModel(), xcCalNoFramBeam.XcCalPropertyBeamAboveModel, xcCalNoFramBeam.ElementProperty);
            foreach (var item in no_realItemsSources)
            {
                noFramBeamItemsSources.Add(item);
            }
            //下部钢筋
            var no_realItemsSources1 = ReadClass(new XcCalPropertyBelowBeamReinModel(), xcCalNoFramBeam.XcCalPropertyBeamBelowModel, xcCalNoFramBeam.ElementProperty);
            foreach (var item in no_realItemsSources1)
            {
                noFramBeamItemsSources.Add(item);
            }
            //侧面钢筋-吊筋
            var no_realItemsSources2 = ReadClass(new XcCalPropertyHangingBarModel(), xcCalNoFramBeam.XcCalPropertyBeamSurfaceModel, xcCalNoFramBeam.ElementProperty);
            foreach (var item in no_realItemsSources2)
            {
                noFramBeamItemsSources.Add(item);
            }
            //箍筋-拉筋
            var no_realItemsSources3 = ReadClass(new XcCalPropertyStirrupTieBarModel(), xcCalNoFramBeam.XcCalPropertyBeamHoopModel, xcCalNoFramBeam.ElementProperty);
            foreach (var item in no_realItemsSources3)
            {
                noFramBeamItemsSources.Add(item);
            }
            //悬挑端
            var no_realItemsSources4 = ReadClass(new XcCalPropertyOverhangModel(), xcCalNoFramBeam.XcCalPropertyBeamOverhangModel, xcCalNoFramBeam.ElementProperty);
            foreach (var item in no_realItemsSources4)
            {
                noFramBeamItemsSources.Add(item);
            }

            DataSourceComboboxStringFill(noFramBeamItemsSources);
            cal_noFrameBeam_PG.PropertiesSource = noFramBeamItemsSources;
            calNoFrameBeamIsLoaded = true;
        }

        /// <summary>
        /// 初始化连梁/暗梁
        /// </summary>
        /// <param name="xcCalWall"></param>
        private void InitXcCalWall_Beam(XcCalWall xcCalWall)
        {
            // Fills the same xcCalWallItemsSources field as InitXcCalWall, but the second part is
            // the case-beam section instead of the shear wall section.
            xcCalWallItemsSources = ReadClass(new object(), xcCalWall.ElementProperty, xcCalWall.ElementProperty);

            var realItemsSources = ReadClass(new XcCalPropertyCaseBeamModel(), xcCalWall.XcCalPropertyCaseBeamModel, xcCalWall.ElementProperty);
            foreach (var item in realItemsSources)
            {
                xcCalWallItemsSources.Add(item);
            }
            DataSourceComboboxStringFill(xcCalWallItemsSources);
            // Unlike InitXcCalWall, this binds the wall-beam grid, the one SetControlHiddenVisible
            // binds for tabItem_wallbeam.
            cal_wallBeam_PG.PropertiesSource = xcCalWallItemsSources;
            // Sets the shared wall flag, so the first visit to the wall-beam tab skips the
            // deferred link setup.
            calWallIsLoaded = true;
        }

        /// <summary>
        /// 初始化板
        /// </summary>
        /// <param name="xcCalSlab"></param>
        private void InitXcCalSlab(XcCalSlab xcCalSlab)
        {
            // Slab rows are shown in cal_Masonry_PG. SetControlHiddenVisible rebinds that same
            // grid to slab, base or masonry rows depending on the selected tab.
            xcFloorItemsSources = ReadClass(new object(), xcCalSlab.ElementProperty, xcCalSlab.ElementProperty);

            var realItemsSources = ReadClass(new XcCalPropertySlabAreaModel(), xcCalSlab.XcCalPropertySlabAreaModel, xcCalSlab.ElementProperty);
            foreach (var item in realItemsSources)
            {
                xcFloorItemsSources.Add(item);
            }
            DataSourceComboboxStringFill(xcFloorItemsSources);
            // The slab, base and masonry paths all bind cal_Masonry_PG; whichever binding ran last
            // is what the grid shows.
            cal_Masonry_PG.PropertiesSource = xcFloorItemsSources;
            // Neither SetControlHiddenVisible nor CalIsLoaded reads this flag.
            calSlabIsLoaded = true;
        }

        /// <summary>
        /// 初始化独立基础
        /// </summary>
        /// <param name="xcCalBase"></param>
        private void InitXcCalBase(XcCalBase xcCalBase)
        {
            //公共设置项
            xcBaseItemsSources = ReadClass(new object(), xcCalBase.ElementProperty, xcCalBase.ElementProperty);

            //条形基础
            var realItemsSources1 = ReadClass(new XcCalPropertyBaseStripModel(), xcCalBase.XcCalPropertyBaseStripModel, xcCalBase.ElementProperty);
            foreach (var item in realItemsSources1)
            {
                xcBaseItemsSources.Add(item);
            }
            //独立基础
            var realItemsSources2 = ReadClass(new XcCalPropertyBaseIndependentModel(), xcCalBase.XcCalPropertyBaseIndependentModel, xcCalBase.ElementProperty);
            foreach (var item in realItemsSources2)
            {
                xcBaseItemsSources.Add(item);
            }
            //筏形基础
            var realItemsSources3 = ReadClass(new XcCalPropertyBaseRaftModel(), xcCalBase.XcCalPropertyBaseRaftModel, xcCalBase.ElementProperty);
            foreach (var item in realItemsSources3)
            {
                xcBaseItemsSources.Add(item);
            }
            //桩承台
            var realItemsSources4 = ReadClass(new XcCalPropertyBasePileModel(), xcCalBase.XcCalPropertyBasePileModel, xcCalBase.ElementProperty);
            foreach (var item in realItemsSources4)
            {
                xcBaseItemsSources.Add(item);
            }
            //柱墩
            var realItemsSources5 = ReadClass(new XcCalPropertyBaseCierModel(), xcCalBase.XcCalPropertyBaseCierModel, xcCalBase.ElementProperty);
            foreach (var item in realItemsSources5)
            {
                xcBaseItemsSources.Add(item);
            }

            DataSourceComboboxStringFill(xcBaseItemsSources);
            // Foundation rows also go to cal_Masonry_PG, after the common rows and the strip,
            // independent, raft, pile-cap and pier sections, in that order.
            cal_Masonry_PG.PropertiesSource = xcBaseItemsSources;
            // The foundation path sets the same flag as the slab path.
            calSlabIsLoaded = true;
        }

        /// <summary>
        /// 初始化基础主梁
        /// </summary>
        /// <param name="xcCalBaseMainBeam"></param>
        private void InitXcCalBaseMainBeam(XcCalBaseMainBeam xcCalBaseMainBeam)
        {
            //公共设置项
            xcBaseMainBeamItemsSources = ReadClass(new object(), xcCalBaseMainBeam.ElementProperty, xcCalBaseMainBeam.ElementProperty);

            //上部钢筋
            var realItemsSources = ReadClass(new XcCalPropertyAboveBeamReinModel(), xcCalBaseMainBeam.XcCalPropertyBeamAboveModel, xcCalBaseMainBeam.ElementProperty);
            foreach (var item in realItemsSources)
            {
                xcBaseMainBeamItemsSources.Add(item);
            }
            //下部钢筋
            var realItemsSources1 = ReadClass(new XcCalPropertyBelowBeamReinModel(), xcCalBaseMainBeam.XcCalPropertyBeamBelowModel, xcCalBaseMainBeam.ElementProperty);
            foreach (var item in realItemsSources1)
            {
                xcBaseMainBeamItemsSources.Add(item);
            }
            //侧面钢筋-吊筋
            var realItemsSources2 = ReadClass(new XcCalPropertyHangingBarModel(), xcCalBaseMainBeam.XcCalPropertyBeamSurfaceModel, xcCalBaseMainBeam.ElementProperty);
            foreach (var item in realItemsSources2)
            {
                xcBaseMainBeamItemsSources.Add(item);
            }
            //箍筋-拉筋
            var realItemsSources3 = ReadClass(new XcCalPropertyStirrupTieBarModel(), xcCalBaseMainBeam.XcCalPropertyBeamHoopModel, xcCalBaseMainBeam.ElementProperty);
            foreach (var item in realItemsSources3)
            {
                xcBaseMainBeamItemsSources.Add(item);
            }

            // Main foundation beam rows have no overhang section, unlike the frame beam rows. They
            // are bound to the grid that the tabItem_mainbeam case rebinds.
            DataSourceComboboxStringFill(xcBaseMainBeamItemsSources);
            cal_mainBeam_PG.PropertiesSource = xcBaseMainBeamItemsSources;
            calBaseMainBeamIsLoaded = true;
        }

        /// <summary>
        /// 初始化基础次梁
        /// </summary>
        /// <param name="xcCalBaseNextBeam"></param>
        private void InitXcCalBaseNextBeam(XcCalBaseNextBeam xcCalBaseNextBeam)
        {
            //公共设置项
            xcNextItemsSources = ReadClass(new object(), xcCalBaseNextBeam.ElementProperty, xcCalBaseNextBeam.ElementProperty);

            //上部钢筋
            var realItemsSources = ReadClass(new XcCalPropertyAboveBeamReinModel(), xcCalBaseNextBeam.XcCalPropertyBeamAboveModel, xcCalBaseNextBeam.ElementProperty);
            foreach (var item in realItemsSources)
            {
                xcNextItemsSources.Add(item);
            }
            //下部钢筋
            var realItemsSources1 = ReadClass(new XcCalPropertyBelowBeamReinModel(), xcCalBaseNextBeam.XcCalPropertyBeamBelowModel, xcCalBaseNextBeam.ElementProperty);
            foreach (var item in realItemsSources1)
            {
                xcNextItemsSources.Add(item);
            }
            //侧面钢筋-吊筋
            var realItemsSources2 = ReadClass(new XcCalPropertyHangingBarModel(), xcCalBaseNextBeam.XcCalPropertyBeamSurfaceModel, xcCalBaseNextBeam.ElementProperty);
            foreach (var item in realItemsSources2)
            {
                xcNextItemsSources.Add(item);
            }
            //箍筋-拉筋
            var realItemsSources3 = ReadClass(new XcCalPropertyStirrupTieBarModel(), xcCalBaseNextBeam.XcCalPropertyBeamHoopModel, xcCalBaseNextBeam.ElementProperty);
            foreach (var item in realItemsSources3)
            {
                xcNextItemsSources.Add(item);
            }

            DataSourceComboboxStringFill(xcNextItemsSources);
            // Secondary foundation beam rows follow the same four-section order as the main beam
            // and are bound to the next-beam grid.
            cal_nextBeam_PG.PropertiesSource = xcNextItemsSources;
            calBaseNextBeamIsLoaded = true;
        }

        /// <summary>
        /// 初始化砌体结构(除构造柱)
        /// </summary>
        /// <param name="xcCalMasonryStr"></param>
        private void InitInitXcCalMasonryStr(XcCalMasonryStr xcCalMasonryStr)
        {
            // Works on a clone, as the column path does, so the display value set on the common
            // entry stays out of the caller's object.
            var newModel = xcCalMasonryStr.Clone();

            // The common entry is found by DisplayName "常见构件" and dereferenced below only when
            // SelfName matches one of the three names.
            var self = newModel.ElementProperty.Seek(q => q.DisplayName == "常见构件");
            // SelfName picks the display text: "tabMoren" gives "构造柱", "tabMoren2" gives "构造柱有小区"
            // and "tabMoren3" gives "构造柱合肥". Any other SelfName keeps the cloned value.
            if (newModel.ElementProperty.SelfName == "tabMoren") //默认
            {
                self.Value = "构造柱";
            }
            else if (newModel.ElementProperty.SelfName == "tabMoren2") //小区
            {
                self.Value = "构造柱有小区";
            }
            else if (newModel.ElementProperty.SelfName == "tabMoren3") //合肥
            {
                self.Value = "构造柱合肥";
            }
            // As in the column path, only the local parameter is rebound, so the ReadClass calls
            // below read the clone.
            xcCalMasonryStr = newModel;

            //公共设置项
            // Seeded with the ElementProperty rows, as the other types are. Its first three rows
            // are what SaveXcCalMasonryStr reads by index.
            xcCalMasonryStrItemsSources = ReadClass(new object(), xcCalMasonryStr.ElementProperty, xcCalMasonryStr.ElementProperty);

            //构造柱
            var realItemsSources = ReadClass(new XcCalPropertyConstructionColumnModel(), xcCalMasonryStr.XcCalPropertyConstructionColumnModel, xcCalMasonryStr.ElementProperty);
            foreach (var item in realItemsSources)
            {
                xcCalMasonryStrItemsSources.Add(item);
            }

            //圈梁
            var realItemsSources1 = ReadClass(new XcCalPropertyGroundTitleModel(), xcCalMasonryStr.XcCalPropertyGroundTitleModel, xcCalMasonryStr.ElementProperty);
            foreach (var item in realItemsSources1)
            {
                xcCalMasonryStrItemsSources.Add(item);
            }
            //砌体加筋
            var realItemsSources2 = ReadClass(new XcCalPropertyMasonryStrModel(), xcCalMasonryStr.XcCalPropertyMasonryStrModel, xcCalMasonryStr.ElementProperty);
            foreach (var item in realItemsSources2)
            {
                xcCalMasonryStrItemsSources.Add(item);
            }
            //过梁
            var realItemsSources3 = ReadClass(new XcCalPropertyLintelBeamModel(), xcCalMasonryStr.XcCalPropertyLintelBeamModel, xcCalMasonryStr.ElementProperty);
            foreach (var item in realItemsSources3)
            {
                xcCalMasonryStrItemsSources.Add(item);
            }

            // The sections follow the common rows in this order: construction column, ring beam,
            // masonry reinforcement, lintel. A shared property name resolves to the earliest of
            // these rows when saving.
            DataSourceComboboxStringFill(xcCalMasonryStrItemsSources);
            // Binding cal_Masonry_PG here replaces whatever slab or base rows that grid held.
            cal_Masonry_PG.PropertiesSource = xcCalMasonryStrItemsSources;
            calMasonryIsLoaded = true;
        }



        #endregion


        #region 保存

        /// <summary>
        /// Runs on every close. CheckedIfChangedValue returns true when nothing differs from
        /// backup, and in that case the settings are saved. Otherwise the user must choose between
        /// restoring the backup and staying in the window.
        /// </summary>
        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            // An xcCalProperty of an unmatched type makes CheckedIfChangedValue return false, so
            // it takes the restore prompt path.
            if (!CheckedIfChangedValue())
            {

                // The result is compared through its string form, so only the Yes button takes the
                // restore branch.
                var dialog = System.Windows.MessageBox.Show("恢复到打开前的值?", "警告", MessageBoxButton.YesNo);
                if (dialog.ToString() == "Yes")
                {
                    // The restore copies from a clone, so backup itself is not handed to
                    // SetClassValue.
                    var aa = ObjectCloner.Clone(backup);
                    // Restores only the top-level bool, double and string properties of
                    // xcCalProperty. Nested section objects are not restored by this call.
                    SetClassValue(xcCalProperty, aa);
                    // Then fills xcCalProperty from backup again, and the close goes ahead.
                    ObjectCloner.CopyPropertiesTo(backup, out xcCalProperty);
                    return;

                }
                else
                {
                    // Choosing No cancels the close and keeps the window open with the current
                    // edits.
                    e.Cancel = true;
                }
            }
            else
            {
                // Nothing was found to differ, so the rows are written into xcCalProperty before
                // the window closes.
                SaveCalProperty();
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of xcCalProperty. The first matching case wins, and a
        /// type matching no case saves nothing.
        /// </summary>
        private void SaveCalProperty()
        {
            // Both XcCalWall and XcCalWall_Beam route to SaveXcCalWall. An XcCalWall_Beam reaches
            // its own case only if it does not match the XcCalWall pattern above it.
            switch (xcCalProperty)
            {
                case XcCalColumnAndWallColumn xcCalColumnAndWallColumn:
                    SaveXcCalColumnAndWallColumn(xcCalColumnAndWallColumn);
                    break;
                case XcCalWall xcCalWall:
                    SaveXcCalWall(xcCalWall);
                    break;
                case XcCalFramBeam xcCalFramBeam:
                    SaveXcCalBeam(xcCalFramBeam);
                    break;
                case XcCalNoFramBeam xcCanNoFramBeam:
                    SaveXcCalNoBeam(xcCanNoFramBeam);
                    break;
                case XcCalWall_Beam xcCalWall_Beam:
                    SaveXcCalWall(xcCalWall_Beam);
                    break;
                case XcCalSlab xcCalSlab:
                    SaveXcCalSlab(xcCalSlab);
                    break;
                case XcCalBase xcCalBase:
                    SaveXcCalBase(xcCalBase);
                    break;
                case XcCalBaseMainBeam xcCalBaseMainBeam:
                    SaveXcCalMainBeam(xcCalBaseMainBeam);
                    break;
                case XcCalBaseNextBeam xcCalBaseNextBeam:
                    SaveXcCalNextBeam(xcCalBaseNextBeam);
                    break;
                case XcCalMasonryStr xcCalMasonryStr:
                    SaveXcCalMasonryStr(xcCalMasonryStr);
                    break;
            }
        }

        #region 保存页面设置的属性值
        /// <summary>
        /// 保存结构柱、构造柱及暗柱设置
        /// </summary>
        /// <param name="xcCalColumnAndWallColumn"></param>
        private void SaveXcCalColumnAndWallColumn(XcCalColumnAndWallColumn xcCalColumnAndWallColumn)
        {
            // Every Save method follows the same pattern: push rows into each section by property
            // name, push rows into ElementProperty, copy row 0 onto the "常见构件" entry, then call
            // SetCommonComportent on the active document.
            SavePropertyValue(typeof(XcCalPropertyStructureColumnModel).GetProperties(), xcCalColumnAndWallColumn.XcCalPropertyStructureColumnModel, columnAndWallColumnItemsSources);
            SavePropertyValue(typeof(XcCalPropertyConstructionColumnModel).GetProperties(), xcCalColumnAndWallColumn.XcCalPropertyConstructionColumnModel, columnAndWallColumnItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), xcCalColumnAndWallColumn.XcCalPropertyColumnModel, columnAndWallColumnItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), xcCalColumnAndWallColumn.ElementProperty, columnAndWallColumnItemsSources);
            // Index 0 is the first ElementProperty row, so that row's bool, double and string
            // values become the common entry's values. An empty collection throws here.
            SetClassValue(xcCalColumnAndWallColumn.ElementProperty.Seek(q => q.DisplayName == "常见构件"), columnAndWallColumnItemsSources[0]);
            // The document comes from CommandHelper.GetActiveUIDocument, so saving needs an active
            // UI document.
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 保存剪力墙
        /// </summary>
        /// <param name="xcCalWall"></param>
        private void SaveXcCalWall(XcCalWall xcCalWall)
        {
            // Writes both the shear wall section and the case-beam section from the same row set.
            // A section whose properties have no matching row names keeps its values, because rows
            // without a match are skipped.
            SavePropertyValue(typeof(XcCalPropertyShearWallModel).GetProperties(), xcCalWall.XcCalPropertyShearWallModel, xcCalWallItemsSources);
            SavePropertyValue(typeof(XcCalPropertyCaseBeamModel).GetProperties(), xcCalWall.XcCalPropertyCaseBeamModel, xcCalWallItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), xcCalWall.ElementProperty, xcCalWallItemsSources);
            // The common entry of the wall is looked up by DisplayName, as in the other element
            // kinds; only the masonry save uses the Name lookups.
            SetClassValue(xcCalWall.ElementProperty.Seek(q => q.DisplayName == "常见构件"), xcCalWallItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 框架梁
        /// </summary>
        /// <param name="xcCalFramBeam"></param>
        private void SaveXcCalBeam(XcCalFramBeam xcCalFramBeam)
        {
            // Frame beam sections are written in the same order they were appended during init,
            // each from the framBeamItemsSources rows.
            SavePropertyValue(typeof(XcCalPropertyAboveBeamReinModel).GetProperties(), xcCalFramBeam.XcCalPropertyBeamAboveModel, framBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBelowBeamReinModel).GetProperties(), xcCalFramBeam.XcCalPropertyBeamBelowModel, framBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyHangingBarModel).GetProperties(), xcCalFramBeam.XcCalPropertyBeamSurfaceModel, framBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyStirrupTieBarModel).GetProperties(), xcCalFramBeam.XcCalPropertyBeamHoopModel, framBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyOverhangModel).GetProperties(), xcCalFramBeam.XcCalPropertyBeamOverhangModel, framBeamItemsSources);
            // ElementProperty is written through the property list of the overhang model type, and
            // the row lookup is by name as for the sections.
            SavePropertyValue(typeof(XcCalPropertyOverhangModel).GetProperties(), xcCalFramBeam.ElementProperty, framBeamItemsSources);
            // Copies the first frame beam row onto the common entry. Seek must find "常见构件", or
            // SetClassValue is given a null target.
            SetClassValue(xcCalFramBeam.ElementProperty.Seek(q => q.DisplayName == "常见构件"), framBeamItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 非框架梁
        /// </summary>
        /// <param name="xcCalNoFramBeam"></param>
        private void SaveXcCalNoBeam(XcCalNoFramBeam xcCalNoFramBeam)
        {
            SavePropertyValue(typeof(XcCalPropertyAboveBeamReinModel).GetProperties(), xcCalNoFramBeam.XcCalPropertyBeamAboveModel, noFramBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBelowBeamReinModel).GetProperties(), xcCalNoFramBeam.XcCalPropertyBeamBelowModel, noFramBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyHangingBarModel).GetProperties(), xcCalNoFramBeam.XcCalPropertyBeamSurfaceModel, noFramBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyStirrupTieBarModel).GetProperties(), xcCalNoFramBeam.XcCalPropertyBeamHoopModel, noFramBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyOverhangModel).GetProperties(), xcCalNoFramBeam.XcCalPropertyBeamOverhangModel, noFramBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyOverhangModel).GetProperties(), xcCalNoFramBeam.ElementProperty, noFramBeamItemsSources);
            SetClassValue(xcCalNoFramBeam.ElementProperty.Seek(q => q.DisplayName == "常见构件"), noFramBeamItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 板
        /// </summary>
        /// <param name="XcCalSlab"></param>
        private void SaveXcCalSlab(XcCalSlab XcCalSlab)
        {
            // The slab save writes only the slab area section and ElementProperty from
            // xcFloorItemsSources.
            SavePropertyValue(typeof(XcCalPropertySlabAreaModel).GetProperties(), XcCalSlab.XcCalPropertySlabAreaModel, xcFloorItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), XcCalSlab.ElementProperty, xcFloorItemsSources);
            SetClassValue(XcCalSlab.ElementProperty.Seek(q => q.DisplayName == "常见构件"), xcFloorItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 独立基础
        /// </summary>
        /// <param name="XcCalBase"></param>
        private void SaveXcCalBase(XcCalBase XcCalBase)
        {
            // The five foundation sections are written in turn, each one from the shared
            // xcBaseItemsSources rows.
            SavePropertyValue(typeof(XcCalPropertyBaseStripModel).GetProperties(), XcCalBase.XcCalPropertyBaseStripModel, xcBaseItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBaseIndependentModel).GetProperties(), XcCalBase.XcCalPropertyBaseIndependentModel, xcBaseItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBaseRaftModel).GetProperties(), XcCalBase.XcCalPropertyBaseRaftModel, xcBaseItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBasePileModel).GetProperties(), XcCalBase.XcCalPropertyBasePileModel, xcBaseItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBaseCierModel).GetProperties(), XcCalBase.XcCalPropertyBaseCierModel, xcBaseItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), XcCalBase.ElementProperty, xcBaseItemsSources);
            SetClassValue(XcCalBase.ElementProperty.Seek(q => q.DisplayName == "常见构件"), xcBaseItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 基础主梁
        /// </summary>
        /// <param name="XcCalMainBeam"></param>
        private void SaveXcCalMainBeam(XcCalBaseMainBeam XcCalMainBeam)
        {
            // The main foundation beam has four sections; the overhang section used by frame beams
            // is not written here.
            SavePropertyValue(typeof(XcCalPropertyAboveBeamReinModel).GetProperties(), XcCalMainBeam.XcCalPropertyBeamAboveModel, xcBaseMainBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBelowBeamReinModel).GetProperties(), XcCalMainBeam.XcCalPropertyBeamBelowModel, xcBaseMainBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyHangingBarModel).GetProperties(), XcCalMainBeam.XcCalPropertyBeamSurfaceModel, xcBaseMainBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyStirrupTieBarModel).GetProperties(), XcCalMainBeam.XcCalPropertyBeamHoopModel, xcBaseMainBeamItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), XcCalMainBeam.ElementProperty, xcBaseMainBeamItemsSources);
            SetClassValue(XcCalMainBeam.ElementProperty.Seek(q => q.DisplayName == "常见构件"), xcBaseMainBeamItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 基础次梁
        /// </summary>
        /// <param name="xcCalBaseNextBeam"></param>
        private void SaveXcCalNextBeam(XcCalBaseNextBeam xcCalBaseNextBeam)
        {
            // Secondary foundation beam save, built the same way as the main beam save but using
            // xcNextItemsSources.
            SavePropertyValue(typeof(XcCalPropertyAboveBeamReinModel).GetProperties(), xcCalBaseNextBeam.XcCalPropertyBeamAboveModel, xcNextItemsSources);
            SavePropertyValue(typeof(XcCalPropertyBelowBeamReinModel).GetProperties(), xcCalBaseNextBeam.XcCalPropertyBeamBelowModel, xcNextItemsSources);
            SavePropertyValue(typeof(XcCalPropertyHangingBarModel).GetProperties(), xcCalBaseNextBeam.XcCalPropertyBeamSurfaceModel, xcNextItemsSources);
            SavePropertyValue(typeof(XcCalPropertyStirrupTieBarModel).GetProperties(), xcCalBaseNextBeam.XcCalPropertyBeamHoopModel, xcNextItemsSources);
            SavePropertyValue(typeof(XcCalPropertyColumnModel).GetProperties(), xcCalBaseNextBeam.ElementProperty, xcNextItemsSources);
            SetClassValue(xcCalBaseNextBeam.ElementProperty.Seek(q => q.DisplayName == "常见构件"), xcNextItemsSources[0]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 砌体结构
        /// </summary>
        /// <param name="xcCalMasonryStr"></param>
        private void SaveXcCalMasonryStr(XcCalMasonryStr xcCalMasonryStr)
        {
            // The four masonry sections are written first. After that, three named entries take
            // rows 0, 1 and 2 instead of a single "常见构件" entry.
            SavePropertyValue(typeof(XcCalPropertyConstructionColumnModel).GetProperties(), xcCalMasonryStr.XcCalPropertyConstructionColumnModel, xcCalMasonryStrItemsSources);
            SavePropertyValue(typeof(XcCalPropertyGroundTitleModel).GetProperties(), xcCalMasonryStr.XcCalPropertyGroundTitleModel, xcCalMasonryStrItemsSources);
            SavePropertyValue(typeof(XcCalPropertyMasonryStrModel).GetProperties(), xcCalMasonryStr.XcCalPropertyMasonryStrModel, xcCalMasonryStrItemsSources);
            SavePropertyValue(typeof(XcCalPropertyLintelBeamModel).GetProperties(), xcCalMasonryStr.XcCalPropertyLintelBeamModel, xcCalMasonryStrItemsSources);
            SavePropertyValue(typeof(XcCalPropertyConstructionColumnModel).GetProperties(), xcCalMasonryStr.ElementProperty, xcCalMasonryStrItemsSources);
            // Entries are matched by Name "tabMoren", "tabMoren2" and "tabMoren3" and receive rows
            // 0 to 2 in order. The collection needs at least three rows, or the indexer throws.
            SetClassValue(xcCalMasonryStr.ElementProperty.Seek(q => q.Name == "tabMoren"), xcCalMasonryStrItemsSources[0]);
            SetClassValue(xcCalMasonryStr.ElementProperty.Seek(q => q.Name == "tabMoren2"), xcCalMasonryStrItemsSources[1]);
            SetClassValue(xcCalMasonryStr.ElementProperty.Seek(q => q.Name == "tabMoren3"), xcCalMasonryStrItemsSources[2]);
            SetCommonComportent(CommandHelper.GetActiveUIDocument().Document);
        }

        /// <summary>
        /// 保存单个对象的值
        /// </summary>
        /// <param name="propertyInfos"></param>
        /// <param name="obj"></param>
        /// <param name="richItemViewModel"></param>
        private void SavePropertyValue(PropertyInfo[] propertyInfos, object obj, ObservableCollection<RichItemViewModel> richItemViewModel)
        {
            // Walks the given property list against obj. Properties whose type is one of the
            // listed wrapper types are filled member by member, and every other property is set
            // directly from the row with the same Name.
            foreach (var item1 in propertyInfos)
            {
                // These ten wrapper types are treated as containers: their own properties are
                // filled from rows, while the wrapper object itself is never looked up by name.
                if (item1.PropertyType == typeof(XcCalPropertyValidate) || item1.PropertyType == typeof(XcCalPropertyRebarSpec)
                    || item1.PropertyType == typeof(XcCalPropertyLaneStirrup) || item1.PropertyType == typeof(XcCalPropertyItem)
                    || item1.PropertyType == typeof(XcCalPropertyCirCivilRebar) || item1.PropertyType == typeof(XcCalPropertyBangRebar)
                    || item1.PropertyType == typeof(XcCalPropertyBackgroundColor) || item1.PropertyType == typeof(XcCalPropertyColumnModel)
                    || item1.PropertyType == typeof(XcCalPropertyLevelMarkModel) || item1.PropertyType == typeof(XcCalPropertyCommonModel))
                {
                    // The existing wrapper instance is read from obj, changed in place, and then
                    // set back on obj.
                    var oldItem = item1.GetValue(obj);
                    foreach (var item2 in item1.PropertyType.GetProperties())
                    {
                        // Rows are matched by Name with FirstOrDefault. If two rows share a name,
                        // for example the same property in two sections, the first appended row
                        // supplies the value for both.
                        var values = richItemViewModel.FirstOrDefault(s => s.Name == item2.Name);

                        // Rows that Value.IsNullOrEmpty reports as empty are skipped, so the
                        // member keeps its current value.
                        if (Value.IsNullOrEmpty(values))
                        {
                            continue;
                        }
                        // Value types are converted through ToString then Parse. A row value of
                        // "True" becomes true, and a value of 12.5 is written back as 12.5. Text
                        // that does not parse throws and stops the save at this member.
                        if (item2.PropertyType == typeof(bool))
                        {
                            item2.SetValue(oldItem, bool.Parse(values.Value.ToString()));
                        }
                        else if (item2.PropertyType == typeof(double))
                        {
                            item2.SetValue(oldItem, double.Parse(values.Value.ToString()));
                        }
                        else if (item2.PropertyType == typeof(int))
                        {
                            item2.SetValue(oldItem, int.Parse(values.Value.ToString()));
                        }
                        else if (item2.PropertyType == typeof(string))
                        {
                            // Strings are assigned as they are; a non-string value in a string row
                            // makes SetValue throw.
                            item2.SetValue(oldItem, values.Value);

                        }
                        else if (item2.PropertyType == typeof(XcCalExtractRange))
                        {
                            // The as cast yields null when the row holds some other type, so the
                            // member is then set to null.
                            XcCalExtractRange xcCalExtractRange = values.Value as XcCalExtractRange;
                            item2.SetValue(oldItem, xcCalExtractRange);
                        }
                        else if (item2.PropertyType == typeof(XcCalStandardConfiguration))
                        {
                            XcCalStandardConfiguration xcCalStandardConfiguration = values.Value as XcCalStandardConfiguration;
                            item2.SetValue(oldItem, xcCalStandardConfiguration);
                        }
                        else
                        {
                            item2.SetValue(oldItem, values.Value);
                        }
                    }
                    // Writes the wrapper back, which matters when the property's setter does more
                    // than store the reference.
                    item1.SetValue(obj, oldItem);
                }
                else
                {
                    // For a plain property, the row is matched by the property's own Name.
                    var values = richItemViewModel.FirstOrDefault(s => s.Name == item1.Name);

                    // Only a missing row is skipped here. A row with a null Value still goes on to
                    // the conversion below.
                    if (null == values)
                    {
                        continue;

                    }
                    // The same conversions as for wrapper members: bool, double and int are parsed
                    // from the text form, strings are assigned as they are, and the two
                    // configuration types go through an as cast.
                    if (item1.PropertyType == typeof(bool))
                    {
                        item1.SetValue(obj, bool.Parse(values.Value.ToString()));
                    }
                    else if (item1.PropertyType == typeof(double))
                    {
                        item1.SetValue(obj, double.Parse(values.Value.ToString()));
                    }
                    else if (item1.PropertyType == typeof(int))
                    {
                        item1.SetValue(obj, int.Parse(values.Value.ToString()));
                    }
                    else if (item1.PropertyType == typeof(string))
                    {
                        item1.SetValue(obj, values.Value);

                    }
                    else if (item1.PropertyType == typeof(XcCalExtractRange))
                    {
                        XcCalExtractRange xcCalExtractRange = values.Value as XcCalExtractRange;
                        item1.SetValue(obj, xcCalExtractRange);
                    }
                    else if (item1.PropertyType == typeof(XcCalStandardConfiguration))
                    {
                        XcCalStandardConfiguration xcCalStandardConfiguration = values.Value as XcCalStandardConfiguration;
                        item1.SetValue(obj, xcCalStandardConfiguration);
                    }
                    else
                    {
                        // Any other property type takes the row's Value object unchanged, so it
                        // must already match the property type.
                        item1.SetValue(obj, values.Value);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 检查属性值是否有改变
        /// </summary>
        /// <returns></returns>
        private bool CheckedIfChangedValue()
        {
            // Returns true when every compared section of xcCalProperty serializes the same as its
            // backup counterpart. Only the listed sections are compared; ElementProperty never is.
            switch (xcCalProperty)
            {
                case XcCalColumnAndWallColumn xcCalColumnAndWallColumn:
                    var stuColumn = xcCalColumnAndWallColumn.XcCalPropertyStructureColumnModel;
                    var conColumn = xcCalColumnAndWallColumn.XcCalPropertyConstructionColumnModel;
                    var conWall = xcCalColumnAndWallColumn.XcCalPropertyColumnModel;

                    // The column case casts backup directly and compares its sections without
                    // XmlDeserialize. A backup of another type makes these casts throw.
                    var stuColumnBk = ((XcCalColumnAndWallColumn)backup).XcCalPropertyStructureColumnModel;
                    var conColumnBk = ((XcCalColumnAndWallColumn)backup).XcCalPropertyConstructionColumnModel;
                    var stuWallBk = ((XcCalColumnAndWallColumn)backup).XcCalPropertyColumnModel;

                    // The && chain stops at the first differing section, so later sections are not
                    // serialized once a difference is found.
                    if (checkedValue(stuColumn, stuColumnBk) && checkedValue(conColumn, conColumnBk) &&
                        checkedValue(conWall, stuWallBk))
                    {
                        return true;
                    }
                    return false;

                case XcCalWall xcCalWall:
                    // Stores the cast backup in xcWallBk. The cast throws if backup is not an
                    // XcCalWall.
                    xcWallBk = (XcCalWall)backup;
                    // Each backup section goes through XmlDeserialize with the section type before
                    // the comparison, while the current section is compared as it stands.
                    if (checkedValue(xcCalWall.XcCalPropertyShearWallModel, xcWallBk.XcCalPropertyShearWallModel.XmlDeserialize(typeof(XcCalPropertyShearWallModel))) &&
                        checkedValue(xcCalWall.XcCalPropertyCaseBeamModel, xcWallBk.XcCalPropertyCaseBeamModel.XmlDeserialize(typeof(XcCalPropertyCaseBeamModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalFramBeam xcCalFramBeam:
                    // All four beam kinds cast backup to XcCalPropertyBeamModel and keep it in the
                    // xcCalBeamBk field.
                    xcCalBeamBk = (XcCalPropertyBeamModel)backup;
                    if (checkedValue(xcCalFramBeam.XcCalPropertyBeamAboveModel, xcCalBeamBk.XcCalPropertyBeamAboveModel.XmlDeserialize(typeof(XcCalPropertyAboveBeamReinModel))) &&
                        checkedValue(xcCalFramBeam.XcCalPropertyBeamBelowModel, xcCalBeamBk.XcCalPropertyBeamBelowModel.XmlDeserialize(typeof(XcCalPropertyBelowBeamReinModel))) &&
                        checkedValue(xcCalFramBeam.XcCalPropertyBeamSurfaceModel, xcCalBeamBk.XcCalPropertyBeamSurfaceModel.XmlDeserialize(typeof(XcCalPropertyHangingBarModel))) &&
                        checkedValue(xcCalFramBeam.XcCalPropertyBeamHoopModel, xcCalBeamBk.XcCalPropertyBeamHoopModel.XmlDeserialize(typeof(XcCalPropertyStirrupTieBarModel))) &&
                        checkedValue(xcCalFramBeam.XcCalPropertyBeamOverhangModel, xcCalBeamBk.XcCalPropertyBeamOverhangModel.XmlDeserialize(typeof(XcCalPropertyOverhangModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalNoFramBeam xcCalNoFramBeam:
                    xcCalBeamBk = (XcCalPropertyBeamModel)backup;
                    if (checkedValue(xcCalNoFramBeam.XcCalPropertyBeamAboveModel, xcCalBeamBk.XcCalPropertyBeamAboveModel.XmlDeserialize(typeof(XcCalPropertyAboveBeamReinModel))) &&
                        checkedValue(xcCalNoFramBeam.XcCalPropertyBeamBelowModel, xcCalBeamBk.XcCalPropertyBeamBelowModel.XmlDeserialize(typeof(XcCalPropertyBelowBeamReinModel))) &&
                        checkedValue(xcCalNoFramBeam.XcCalPropertyBeamSurfaceModel, xcCalBeamBk.XcCalPropertyBeamSurfaceModel.XmlDeserialize(typeof(XcCalPropertyHangingBarModel))) &&
                        checkedValue(xcCalNoFramBeam.XcCalPropertyBeamHoopModel, xcCalBeamBk.XcCalPropertyBeamHoopModel.XmlDeserialize(typeof(XcCalPropertyStirrupTieBarModel))) &&
                        checkedValue(xcCalNoFramBeam.XcCalPropertyBeamOverhangModel, xcCalBeamBk.XcCalPropertyBeamOverhangModel.XmlDeserialize(typeof(XcCalPropertyOverhangModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalWall_Beam xcCalWall_Beam:
                    xcWallBk = (XcCalWall)backup;
                    if (checkedValue(xcCalWall_Beam.XcCalPropertyShearWallModel, xcWallBk.XcCalPropertyShearWallModel.XmlDeserialize(typeof(XcCalPropertyShearWallModel))) &&
                        checkedValue(xcCalWall_Beam.XcCalPropertyCaseBeamModel, xcWallBk.XcCalPropertyCaseBeamModel.XmlDeserialize(typeof(XcCalPropertyCaseBeamModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalSlab xcCalSlab:
                    xcSlabBk = (XcCalSlab)backup;
                    // The slab comparison covers only the slab area section.
                    if (checkedValue(xcCalSlab.XcCalPropertySlabAreaModel, xcSlabBk.XcCalPropertySlabAreaModel.XmlDeserialize(typeof(XcCalPropertySlabAreaModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalBase xcCalBase:
                    xcBaseBk = (XcCalBase)backup;
                    if (checkedValue(xcCalBase.XcCalPropertyBaseStripModel, xcBaseBk.XcCalPropertyBaseStripModel.XmlDeserialize(typeof(XcCalPropertyBaseStripModel))) &&
                        checkedValue(xcCalBase.XcCalPropertyBaseIndependentModel, xcBaseBk.XcCalPropertyBaseIndependentModel.XmlDeserialize(typeof(XcCalPropertyBaseIndependentModel))) &&
                        checkedValue(xcCalBase.XcCalPropertyBaseRaftModel, xcBaseBk.XcCalPropertyBaseRaftModel.XmlDeserialize(typeof(XcCalPropertyBaseRaftModel))) &&
                        checkedValue(xcCalBase.XcCalPropertyBasePileModel, xcBaseBk.XcCalPropertyBasePileModel.XmlDeserialize(typeof(XcCalPropertyBasePileModel))) &&
                        checkedValue(xcCalBase.XcCalPropertyBaseCierModel, xcBaseBk.XcCalPropertyBaseCierModel.XmlDeserialize(typeof(XcCalPropertyBaseCierModel))))

                    {
                        return true;
                    }
                    return false;

                case XcCalBaseMainBeam xcCalBaseMainBeam:
                    xcCalBeamBk = (XcCalPropertyBeamModel)backup;
                    if (checkedValue(xcCalBaseMainBeam.XcCalPropertyBeamAboveModel, xcCalBeamBk.XcCalPropertyBeamAboveModel.XmlDeserialize(typeof(XcCalPropertyAboveBeamReinModel))) &&
                        checkedValue(xcCalBaseMainBeam.XcCalPropertyBeamBelowModel, xcCalBeamBk.XcCalPropertyBeamBelowModel.XmlDeserialize(typeof(XcCalPropertyBelowBeamReinModel))) &&
                        checkedValue(xcCalBaseMainBeam.XcCalPropertyBeamSurfaceModel, xcCalBeamBk.XcCalPropertyBeamSurfaceModel.XmlDeserialize(typeof(XcCalPropertyHangingBarModel))) &&
                        checkedValue(xcCalBaseMainBeam.XcCalPropertyBeamHoopModel, xcCalBeamBk.XcCalPropertyBeamHoopModel.XmlDeserialize(typeof(XcCalPropertyStirrupTieBarModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalBaseNextBeam xcCalBaseNextBeam:
                    xcCalBeamBk = (XcCalPropertyBeamModel)backup;
                    if (checkedValue(xcCalBaseNextBeam.XcCalPropertyBeamAboveModel, xcCalBeamBk.XcCalPropertyBeamAboveModel.XmlDeserialize(typeof(XcCalPropertyAboveBeamReinModel))) &&
                        checkedValue(xcCalBaseNextBeam.XcCalPropertyBeamBelowModel, xcCalBeamBk.XcCalPropertyBeamBelowModel.XmlDeserialize(typeof(XcCalPropertyBelowBeamReinModel))) &&
                        checkedValue(xcCalBaseNextBeam.XcCalPropertyBeamSurfaceModel, xcCalBeamBk.XcCalPropertyBeamSurfaceModel.XmlDeserialize(typeof(XcCalPropertyHangingBarModel))) &&
                        checkedValue(xcCalBaseNextBeam.XcCalPropertyBeamHoopModel, xcCalBeamBk.XcCalPropertyBeamHoopModel.XmlDeserialize(typeof(XcCalPropertyStirrupTieBarModel))))
                    {
                        return true;
                    }
                    return false;

                case XcCalMasonryStr xcCalMasonryStr:
                    // Masonry mixes both styles: the construction column is compared directly,
                    // while the other three sections go through XmlDeserialize.
                    var masonryBk = (XcCalMasonryStr)backup;
                    conColumn = xcCalMasonryStr.XcCalPropertyConstructionColumnModel;
                    conColumnBk = masonryBk.XcCalPropertyConstructionColumnModel;
                    if (checkedValue(conColumn, conColumnBk) &&
                        checkedValue(xcCalMasonryStr.XcCalPropertyGroundTitleModel, masonryBk.XcCalPropertyGroundTitleModel.XmlDeserialize(typeof(XcCalPropertyGroundTitleModel))) &&
                        checkedValue(xcCalMasonryStr.XcCalPropertyMasonryStrModel, masonryBk.XcCalPropertyMasonryStrModel.XmlDeserialize(typeof(XcCalPropertyMasonryStrModel))) &&
                        checkedValue(xcCalMasonryStr.XcCalPropertyLintelBeamModel, masonryBk.XcCalPropertyLintelBeamModel.XmlDeserialize(typeof(XcCalPropertyLintelBeamModel))))
                    {
                        return true;
                    }
                    return false;
            }
            // An xcCalProperty of any unlisted type, or a null one, counts as changed.
            return false;
        }


        /// <summary>
        /// 检查单个对象的值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="backValue"></param>
        /// <returns></returns>
        private bool checkedValue(object value, object backValue)
        {
            // Compares two objects by serializing each with the shared binary serializer and
            // comparing the bytes, so equality depends on every serialized member, not on Equals.
            var valueBytes = (byte[])Utility.BinarySerializer.Value.Serialize(value);
            var backValueBytes = (byte[])Utility.BinarySerializer.Value.Serialize(backValue);
            // If either result is null, equality holds only when both are null: null with null
            // gives true, and null with a byte array gives false.
            if (valueBytes == null || backValueBytes == null)
            {
                return valueBytes == backValueBytes;
            }
            // SequenceEqual requires the same length and the same byte at each position.
            if (valueBytes.SequenceEqual(backValueBytes))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 控件方法

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            // Saves without closing, so the window stays open.
            SaveCalProperty();
            // Replaces backup with a copy of the saved xcCalProperty, so a later close compares
            // against the saved values rather than the ones the window opened with.
            ObjectCloner.CopyPropertiesTo(xcCalProperty, out backup);
        }

        /// <summary>
        /// 保存并关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveAndClose_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the Save button, this handler does not refresh backup before closing.
            SaveCalProperty();
            // Close raises Closing, so MetroWindow_Closing compares xcCalProperty with the backup
            // from when the window opened and acts on that result.
            this.Close();
        }

        #endregion

        /// <summary>
        /// 计算配筋计算设置赋值
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        private void SetClassValue(object target, object source)
        {
            // Copies values from source into target by matching property names. The two objects
            // can be of unrelated types, and both must be non-null because GetType is called on
            // each.
            var destProperties = target.GetType().GetProperties();
            var sourceProperties = source.GetType().GetProperties();

            foreach (var mine in destProperties)
            {
                // The property named Values is never written, whatever its type.
                if (mine.Name != "Values")
                {
                    // A target property with no same-named source property is skipped.
                    var property = sourceProperties.Seek(q => q.Name == mine.Name, null);
                    if (property == null)
                    {
                        continue;
                    }
                    var propertyValue = property.GetValue(source, null);
                    // Only bool, double and string values are copied. An int, an enum, another
                    // object or a null source value matches no case and leaves the target property
                    // unchanged.
                    switch (propertyValue)
                    {
                        case bool _:
                            mine.SetValue(target, (bool)propertyValue);
                            continue;
                        case double _:
                            mine.SetValue(target, (double)propertyValue);
                            continue;
                        case string _:
                            mine.SetValue(target, (string)propertyValue);
                            continue;
                    }
                }
            }
        }
        #endregion

        #region 各tabControl控制textbox显隐

        /// <summary>
        /// textbox加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Shows only the text boxes whose Tag matches the current tab. On the column tab, Tag
            // "columnAndWall" is visible and any other Tag is hidden. Tags are cast to string, so
            // a Tag of any other type throws.
            if (sender is TextBox textBox)
            {
                switch (GetTabControlName())
                {
                    case "tabItem_columnAndWall":
                        // Hidden keeps the box's layout space. A null Tag does not equal the
                        // expected name, so the box is hidden.
                        textBox.Visibility = (string)textBox.Tag != "columnAndWall" ? Visibility.Hidden : Visibility.Visible;
                        break;
                    case "tabItem_FrameBeam":
                        textBox.Visibility = (string)textBox.Tag != "FramBeam" ? Visibility.Hidden : Visibility.Visible;
                        break;
                    case "tabItem_nobeam":
                        textBox.Visibility = (string)textBox.Tag != "noFramBeam" ? Visibility.Hidden : Visibility.Visible;
                        break;
                    case "tabItem_mainbeam":
                        textBox.Visibility = (string)textBox.Tag != "BaseMainBeam" ? Visibility.Hidden : Visibility.Visible;
                        break;
                    case "tabItem_nextbeam":
                        textBox.Visibility = (string)textBox.Tag != "BaseNextBeam" ? Visibility.Hidden : Visibility.Visible;
                        break;
                    case "tabItem_Masonry":
                        textBox.Visibility = (string)textBox.Tag != "MasonryStr" ? Visibility.Hidden : Visibility.Visible;
                        break;
                }
            }
        }


        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            // Requires the sender to be a Button whose CommandParameter is a Type implementing
            // ICalSettingCmd.
            Button btn = (Button)sender;
            // Creates a fresh command instance on each click through the type's parameterless
            // constructor.
            ICalSettingCmd obj = (ICalSettingCmd)Activator.CreateInstance(btn.CommandParameter as Type);
            // The command acts on the TextBox passed to the window constructor, which may be null.
            obj?.Process(this.textBox);
        }

        /// <summary>
        /// 设置textbox显隐
        /// </summary>
        private void SetControlHiddenVisible()
        {
            // Called on each tab change and once from the constructor. It rebinds the selected
            // tab's grid to its rows, which are null if that element kind was never built.
            switch (GetTabControlName())
            {
                case "tabItem_columnAndWall":
                    // Falls back to the shear wall rows, because InitXcCalWall also shows its rows
                    // on this grid.
                    cal_columnAndWall_PG.PropertiesSource = columnAndWallColumnItemsSources ?? xcCalWallItemsSources;
                    if (!calColumnIsLoaded)
                    {
                        // BeginInvoke queues FindLinkParameterToControl on the grid's dispatcher,
                        // so it runs after the current handler and the pending binding work
                        // instead of inside the tab switch.
                        cal_columnAndWall_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_columnAndWall_PG);
                        }));
                        // The flag is set at once rather than in the queued call, so a quick
                        // second switch back to this tab does not queue the call twice.
                        calColumnIsLoaded = true;
                    }
                    break;
                case "tabItem_FrameBeam":
                    cal_FrameBeam_PG.PropertiesSource = framBeamItemsSources;
                    if (!calFrameBeamIsLoaded)
                    {
                        cal_FrameBeam_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_FrameBeam_PG);
                        }));
                        calFrameBeamIsLoaded = true;
                    }
                    break;
                case "tabItem_nobeam":
                    cal_noFrameBeam_PG.PropertiesSource = noFramBeamItemsSources;
                    if (!calNoFrameBeamIsLoaded)
                    {
                        cal_noFrameBeam_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_noFrameBeam_PG);
                        }));
                        calNoFrameBeamIsLoaded = true;
                    }
                    break;
                case "tabItem_wallbeam":
                    cal_wallBeam_PG.PropertiesSource = xcCalWallItemsSources;
                    if (!calWallIsLoaded)
                    {
                        cal_wallBeam_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_wallBeam_PG);
                        }));
                        calWallIsLoaded = true;
                    }
                    break;
                case "tabItem_mainbeam":
                    cal_mainBeam_PG.PropertiesSource = xcBaseMainBeamItemsSources;
                    if (!calBaseMainBeamIsLoaded)
                    {
                        cal_mainBeam_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_mainBeam_PG);
                        }));
                        calBaseMainBeamIsLoaded = true;
                    }
                    break;
                case "tabItem_nextbeam":
                    cal_nextBeam_PG.PropertiesSource = xcNextItemsSources;
                    if (!calBaseNextBeamIsLoaded)
                    {
                        cal_nextBeam_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_nextBeam_PG);
                        }));
                        calBaseNextBeamIsLoaded = true;
                    }
                    break;
                case "tabItem_Masonry":
                    cal_Masonry_PG.PropertiesSource = xcCalMasonryStrItemsSources;
                    if (!calMasonryIsLoaded)
                    {
                        cal_Masonry_PG.Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            FindLinkParameterToControl(cal_Masonry_PG);
                        }));
                        calMasonryIsLoaded = true;
                    }
                    break;
                // The slab and base tabs rebind the shared cal_Masonry_PG and never queue
                // FindLinkParameterToControl.
                case "tabItem_slab":
                    cal_Masonry_PG.PropertiesSource = xcFloorItemsSources;
                    break;
                case "tabItem_base":
                    cal_Masonry_PG.PropertiesSource = xcBaseItemsSources;
                    break;
            }
        }

        /// <summary>
        /// 设置tabControl失去焦点后属性网格控件可修改属性
        /// </summary>
        private void SetControlHidden()
        {
            switch (xcCalProperty)
            {
                case XcCalColumnAndWallColumn xcCalColumnAndWallColumn:
                    var stuColumn = xcCalColumnAndWallColumn.XcCalPropertyStructureColumnModel;
                    var conColumn = xcCalColumnAndWallColumn.XcCalPropertyConstructionColumnModel;
                    var conWall = xcCalColumnAndWallColumn.XcCalPropertyColumnModel;
                    break;
                case XcCalWall xcCalWall:
                    xcWallBk = (XcCalWall)backup;

                    break;
                case XcCalFramBeam xcCalFramBeam:
                    break;
                case XcCalNoFramBeam xcCalNoFramBeam:
                    break;
                case XcCalWall_Beam xcCalWall_Beam:
                    xcWallBk = (XcCalWall)backup;

                    break;
                case XcCalSlab xcCalSlab:
                    xcSlabBk = (XcCalSlab)backup;
                    break;
                case XcCalBase xcCalBase:
                    xcBaseBk = (XcCalBase)backup;

                    break;
                case XcCalBaseMainBeam xcCalBaseMainBeam:
                    break;
                case XcCalBaseNextBeam xcCalBaseNextBeam:
                    break;
                case XcCalMasonryStr xcCalMasonryStr:
                    conColumn = xcCalMasonryStr.XcCalPropertyConstructionColumnModel;
                    var conColumnBk = ((XcCalMasonryStr)backup).XcCalPropertyConstructionColumnModel;

                    break;
            }
        }

        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    // FindName looks the grid up in the tab item's name scope. The handler does
                    // nothing unless the named grid is a PropertyGrid.
                    if (tabItem.FindName("cal_columnAndWall_PG") is PropertyGrid propertyGrid)
                    {
                        // Copies the bool, double and string values of the grid's selected object
                        // into row 0 of the column rows. The collection and SelectedObject must
                        // both be non-null.
                        SetClassValue(columnAndWallColumnItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }

        }
        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem2_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    // Same pattern for the frame beam tab, but the target is row 0 of
                    // framBeamItemsSources.
                    if (tabItem.FindName("cal_FrameBeam_PG") is PropertyGrid propertyGrid)
                    {
                        SetClassValue(framBeamItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }
        }
        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem3_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    if (tabItem.FindName("cal_noFrameBeam_PG") is PropertyGrid propertyGrid)
                    {
                        SetClassValue(noFramBeamItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }

        }
        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem4_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    if (tabItem.FindName("cal_wallBeam_PG") is PropertyGrid propertyGrid)
                    {
                        SetClassValue(xcCalWallItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }

        }
        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem5_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    if (tabItem.FindName("cal_mainBeam_PG") is PropertyGrid propertyGrid)
                    {
                        SetClassValue(xcBaseMainBeamItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }

        }

        /// <summary>
        /// 检查控件是否加载过
        /// </summary>
        /// <returns></returns>
        private bool CalIsLoaded()
        {
            // Maps the selected tab's Name to its loaded flag. The slab and base tabs and any
            // unknown tab return false.
            switch (GetTabControlName())
            {
                case "tabItem_columnAndWall":
                    return calColumnIsLoaded;
                case "tabItem_FrameBeam":
                    return calFrameBeamIsLoaded;
                case "tabItem_nobeam":
                    return calNoFrameBeamIsLoaded;
                case "tabItem_wallbeam":
                    return calWallIsLoaded;
                case "tabItem_mainbeam":
                    return calBaseMainBeamIsLoaded;
                case "tabItem_nextbeam":
                    return calBaseNextBeamIsLoaded;
                case "tabItem_Masonry":
                    return calMasonryIsLoaded;
                // Tabs without a flag here, such as tabItem_slab and tabItem_base, report not
                // loaded.
                default:
                    return false;
            }
        }

        /// <summary>
        /// 获取当前选择的tab页的头名称
        /// </summary>
        /// <returns></returns>
        private string GetTabControlName()
        {
            // The selected item must be a MetroTabItem, or the cast throws. Its Name is the key
            // every switch on tab names compares against.
            return ((MetroTabItem)tabCtl_CalParameterSettings.SelectedItem).Name;
        }

        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem1_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    // The slab handler writes into row 0 of xcFloorItemsSources, taking values
                    // from the grid shared with the masonry and base rows.
                    if (tabItem.FindName("cal_Masonry_PG") is PropertyGrid propertyGrid)
                    {
                        SetClassValue(xcFloorItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }
        }
        /// <summary>
        /// 获取失去焦点的tab页的name
        /// </summary>
        /// <returns></returns>
        private void tabItem6_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (sender)
            {
                case MetroTabItem tabItem:
                    // Uses the same cal_Masonry_PG grid as tabItem1_LostFocus, but writes into row
                    // 0 of the masonry rows.
                    if (tabItem.FindName("cal_Masonry_PG") is PropertyGrid propertyGrid)
                    {
                        SetClassValue(xcCalMasonryStrItemsSources[0], propertyGrid.SelectedObject);
                    }
                    break;
            }
        }
        #endregion
    }
}
