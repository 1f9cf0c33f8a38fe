/*
 * Lists slab or raft-slab rows for a Revit document in a grid and copies the rebar settings of the
 * row selected in the AddHorizontalRebar window onto the rows selected here. One instance is kept
 * in a static field; GetWindowInstance hands it out, and it is released when the window closes.
 * The level combo box decides which slabs are loaded, and Add and Delete change floors in the
 * model and the row list together. The radio buttons set _updateType. BtnConfirm then either runs
 * a pending static AddHorizontalRebar.UpdateRebarsInfo, or copies settings through UpdateRebarInfo
 * and pushes the rows back into AddHorizontalRebar.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Exception;
using RENLATIA.Common.Helper;
using RENLATIA.Common.UIHelper;
using RENLATIA.Rebar.Helper;
using RENLATIA.Rebar.Service.Revit;
using RENLATIA.Rebar.UI.BIZ;
using RENLATIA.Rebar.UI.ElemData.Builder;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.VIEW.ManualRebarInfoPanel;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    ///     XcSetRebarByManual.xaml 的交互逻辑
    /// </summary>
    public partial class XcSetRebarByManual : Arthas.Controls.Metro.MetroWindow
    {
        private readonly UIDocument _uiDoc;
        private readonly Document _doc;
        /// <summary>
        /// Level whose slabs are listed in slab mode. It is replaced when another name is picked in
        /// CbLevels.
        /// </summary>
        private Level _currentLevel;
        /// <summary>
        /// Fixed at construction. True lists foundation slabs from the whole document, and false
        /// lists rebar hosts on the current level. Add, Delete and the row casts all branch on it.
        /// </summary>
        private readonly bool _isRaftSlab;

        /// <summary>
        /// Shared instance handed out by GetWindowInstance and set back to null in
        /// MetroWindow_Closed.
        /// </summary>
        private static XcSetRebarByManual _windowInstance;

        private List<Level> _levels;

        /// <summary>
        /// Set only by the three radio buttons. BtnConfirm_Click switches on it, and
        /// UpdateUiElementInfo passes it to UpdateRebarsInfo.
        /// </summary>
        private UpdateRebarInfoType _updateType;

        private XcSetRebarByManual(UIDocument uiDoc, List<Level> levels, Level currentLevel, string title, bool isRaftSlab)
        {
            InitializeComponent();

            Title = title;

            _isRaftSlab = isRaftSlab;

            _uiDoc = uiDoc;

            _doc = _uiDoc.Document;

            _currentLevel = currentLevel;

            _levels = levels;

            InitCbLevels(_levels, _currentLevel);

            InitData(isRaftSlab);
        }

        /// <summary>
        /// Returns the current window if it exists and is loaded; otherwise it builds a new one.
        /// When an instance is reused, every argument is ignored, so a different document, level
        /// list or mode takes effect only after that window has closed. An instance created but not
        /// yet shown is not loaded, so the next call replaces it.
        /// </summary>
        public static XcSetRebarByManual GetWindowInstance(UIDocument uiDoc, List<Level> levels, Level currentLevel, string title, bool isRaftSlab)
        {
            if (_windowInstance == null || !_windowInstance.IsLoaded)
            {
                _windowInstance = new XcSetRebarByManual(uiDoc, levels, currentLevel, title, isRaftSlab);
            }

            return _windowInstance;
        }

        /// <summary>
        /// The items are level names, not Level objects. CbLevels_SelectionChanged maps a picked
        /// name back to a Level.
        /// </summary>
        private void InitCbLevels(List<Level> levels, Level currentLevel)
        {
            CbLevels.ItemsSource = levels.Select(l => l.Name).ToList();

            CbLevels.SelectedItem = currentLevel.Name;
        }

        /// <summary>
        /// Rows are appended to ElemRebarInfoList, and rows already listed are not removed here.
        /// This holds for the constructor and for every level change.
        /// </summary>
        private void InitData(bool isRaftSlab)
        {
            if (isRaftSlab)
            {
                // Raft mode ignores the level and lists every Floor whose FloorType has
                // IsFoundationSlab set. A floor whose type cannot be read as a FloorType counts as
                // not a foundation slab.
                ElemRebarInfoList.AddRange(from Floor floor in _doc.Collection<Floor>() where ((_doc.GetElement(floor.GetTypeId()) as FloorType)?.IsFoundationSlab ?? false) select new XcUiFloorBuilder(floor.Id).Build());

                return;
            }

            // Slab mode asks GetCanAddRebarHostIds for the host ids on the current level and
            // builds one row per id with XcUiFloorBuilder.
            var floorIds = _doc.GetCanAddRebarHostIds(_currentLevel);
            //楼板

            ElemRebarInfoList.AddRange(floorIds.Select(id => new XcUiFloorBuilder(id).Build()).ToList());
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The level is read again from the document by its id before use.
            var currentLevel = _doc.GetElement(_currentLevel.Id) as Level;

            // Adding is refused when a row already covers the target. In raft mode that is any
            // listed floor whose type is a foundation slab; in slab mode it is any row whose
            // LevelId equals the current level's integer id.
            if (ElemRebarInfoList.Any(el =>
            {
                if (_isRaftSlab)
                {
                    return (((el as XcUIRaftSlab).Element(_doc) as Floor).Document.GetElement(((el as XcUIRaftSlab).Element(_doc) as Floor).GetTypeId()) as FloorType)?.IsFoundationSlab ?? false;
                }
                else
                {
                    return (el as XcUIBaseSlab).LevelId == currentLevel.Id.IntegerValue;
                }
            }))
            {
                TaskDialog.Show("提示", $"{currentLevel.Name}层已有{(_isRaftSlab ? "筏板" : "楼板")}元素");

                return;
            }

            // NewFloor receives the level, the raft flag and the click arguments. A null or empty
            // result is reported, and nothing is added.
            var floors = _doc.NewFloor(currentLevel, _isRaftSlab, e);

            if (floors == null || floors.Count <= 0)
            {
                TaskDialog.Show("提示", "没有楼板，无法创建！");
                return;
            }

            UI_BizHelper.ShowWarn("创建成功！", this);

            // startCount is the list index the first new row takes. With 3 rows and 2 new floors
            // it is 3, so the grid scrolls to row 3 while the selection moves to the last row, 4.
            int startCount = ElemRebarInfoList.Count;
            ElemRebarInfoList.AddRange(floors.Select(fl => new XcUiFloorBuilder(fl.Id).Build()));
            DgRebarInfo.ScrollIntoView(DgRebarInfo.Items[startCount]);
            DgRebarInfo.SelectedIndex = DgRebarInfo.Items.Count - 1;

            // The view then shows the first floor created.
            _uiDoc.ShowElements(floors.First());
        }

        /// <summary>
        /// Raft mode deletes every selected row in one call. Slab mode deletes every selected row
        /// inside one "删除楼板" transaction.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (_isRaftSlab)
            {
                _doc.DirectlyDeletedElement<Floor>(DgRebarInfo.SelectedItems.Cast<XcUIRaftSlab>().Select(slab => slab.Id.IntegerValue).ToList());
            }
            else
            {
                _doc.BeginTransaction("删除楼板", _ =>
                                                {
                                                    foreach (var uiSlab in DgRebarInfo.SelectedItems.Cast<XcUIBaseSlab>())
                                                    {
                                                        _doc.DirectlyDeletedElement<Floor>(uiSlab.Id);
                                                    }
                                                });
            }


            UI_BizHelper.ShowWarn($"删除成功", this);

            // The indexes are collected into a list first and removed highest first, so each
            // removal leaves the lower indexes valid. Selected rows at 1 and 3 are removed as 3,
            // then 1.
            foreach (var index in DgRebarInfo.SelectedItems.Cast<XcUIBaseSlab>().Select(slab => ElemRebarInfoList.IndexOf(slab)).OrderByDescending(i => i).ToList())
            {
                ElemRebarInfoList.RemoveAt(index);
            }
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // A pending update held in the static AddHorizontalRebar.UpdateRebarsInfo takes
            // priority. It is refreshed, given a bar distribution by mode, applied and then
            // cleared, and the method returns without closing this window.
            if (AddHorizontalRebar.UpdateRebarsInfo != null)
            {
                var updateRebarsInfo = AddHorizontalRebar.UpdateRebarsInfo;

                updateRebarsInfo.UpdateInfo();

                try
                {
                    // CopyCurrentGlobal distributes TYPE_MAIN bars and CopyCurrentAllGlobal
                    // distributes TYPE_ALL, while SingleUpdate keeps the distribution already set.
                    // Update runs only for these three modes.
                    switch (_updateType)
                    {
                        case UpdateRebarInfoType.CopyCurrentGlobal:
                            updateRebarsInfo.DistributeBarType = DistributeBarTypeEnum.TYPE_MAIN;
                            break;
                        case UpdateRebarInfoType.CopyCurrentAllGlobal:
                            updateRebarsInfo.DistributeBarType = DistributeBarTypeEnum.TYPE_ALL;
                            break;
                    }

                    switch (_updateType)
                    {
                        case UpdateRebarInfoType.CopyCurrentGlobal:
                        case UpdateRebarInfoType.CopyCurrentAllGlobal:
                        case UpdateRebarInfoType.SingleUpdate:
                            {
                                updateRebarsInfo.Update();
                            }
                            break;
                        default:
                            break;
                    }

                    ElemRebarInfo.GetInstance().AddUpdated();

                }
                catch (System.Exception exception)
                {
                    UI_BizHelper.ShowWarn(exception.Message, this);
                }

                AddHorizontalRebar.UpdateRebarsInfo = null;

                return;
            }

            switch (_updateType)
            {
                // Current-element mode: the selected grid row's id drives UpdateRebarInfo, which
                // still walks every selected row. Afterwards the whole row list replaces
                // AddHorizontalRebar's entrance list, is saved into the shared ElemRebarInfo and
                // marked updated, and both lists in AddHorizontalRebar are refreshed.
                case UpdateRebarInfoType.CopyCurrentGlobal:
                    {
                        try
                        {
                            UpdateRebarInfo((DgRebarInfo.SelectedItem as XcUIBaseElem).Id.IntegerValue);

                            AddHorizontalRebar.Instance._uiEntranceInfos = ElemRebarInfoList.ToList<XcUIBaseElem>();

                            AddHorizontalRebar.Instance.SaveUIToBaseInfo(ElemRebarInfo.GetInstance(), AddHorizontalRebar.Instance._uiEntranceInfos);

                            ElemRebarInfo.GetInstance().AddUpdated();

                            AddHorizontalRebar.Instance.RefreshInfoList();
                            AddHorizontalRebar.Instance.RefreshBarList();
                        }
                        catch (XcBilViewWithExpressionCalculationException calculationException)
                        {
                            calculationException.DealError(AddHorizontalRebar.Instance, AddHorizontalRebar.Instance._uiEntranceInfos);

                            AddHorizontalRebar.Instance.RefreshBarList();
                        }
                        catch (System.Exception exception)
                        {
                            AddHorizontalRebar.Instance.Error(exception.Message);
                            AddHorizontalRebar.Instance.RefreshBarList();
                        }

                    }
                    break;

                // All-levels mode calls UpdateRebarInfo once per listed row, passing that row's
                // id. Each call applies the source settings to every selected row using that id.
                case UpdateRebarInfoType.CopyCurrentAllGlobal:
                    {
                        try
                        {
                            foreach (var elem in ElemRebarInfoList.ToList<XcUIBaseElem>())
                            {
                                UpdateRebarInfo(elem.Id.IntegerValue);
                            }

                            AddHorizontalRebar.Instance._uiEntranceInfos = ElemRebarInfoList.ToList<XcUIBaseElem>();

                            AddHorizontalRebar.Instance.SaveUIToBaseInfo(ElemRebarInfo.GetInstance(), AddHorizontalRebar.Instance._uiEntranceInfos);

                            ElemRebarInfo.GetInstance().AddUpdated();

                            AddHorizontalRebar.Instance.RefreshInfoList();
                            AddHorizontalRebar.Instance.RefreshBarList();
                        }
                        catch (XcBilViewWithExpressionCalculationException calculationException)
                        {
                            calculationException.DealError(AddHorizontalRebar.Instance, AddHorizontalRebar.Instance._uiEntranceInfos);

                            AddHorizontalRebar.Instance.RefreshBarList();
                        }
                        catch (System.Exception exception)
                        {
                            AddHorizontalRebar.Instance.Error(exception.Message);
                            AddHorizontalRebar.Instance.RefreshBarList();
                        }

                    }
                    break;

                // Current-level mode merges the rows into the existing entrance list instead of
                // replacing it.
                case UpdateRebarInfoType.SingleUpdate:
                    {
                        try
                        {
                            // Here the id comes from the row's model element rather than from the
                            // row's own Id.
                            int currentId = (DgRebarInfo.SelectedItem as XcUIBaseElem).Element(_doc).Id.IntegerValue;

                            UpdateRebarInfo(currentId);

                            var info = new List<XcUIBaseElem>();

                            if (AddHorizontalRebar.Instance._uiEntranceInfos != null && AddHorizontalRebar.Instance._uiEntranceInfos.Count > 0)
                            {
                                foreach (var elem in AddHorizontalRebar.Instance._uiEntranceInfos.ToList())
                                {
                                    info.Add(elem);
                                }
                            }

                            // Rows are matched by Id: an existing entry with the same Id is
                            // removed, and the row is appended. With entrances [A, B] and rows
                            // [B2, C], where B2 has B's Id, the result is [A, B2, C].
                            foreach (var elem in ElemRebarInfoList.ToList<XcUIBaseElem>())
                            {
                                var m = info.FirstOrDefault(b => b.Id == elem.Id);

                                if (m != null)
                                {
                                    info.Remove(m);
                                }

                                info.Add(elem);
                            }

                            AddHorizontalRebar.Instance._uiEntranceInfos = info.ToList();

                            AddHorizontalRebar.Instance.SaveUIToBaseInfo(ElemRebarInfo.GetInstance(), AddHorizontalRebar.Instance._uiEntranceInfos);

                            // This mode updates the checkboxes in AddHorizontalRebar instead of
                            // refreshing its info list.
                            AddHorizontalRebar.Instance.UpdateCheckedBoxes();

                            ElemRebarInfo.GetInstance().AddUpdated();
                        }
                        catch (XcBilViewWithExpressionCalculationException calculationException)
                        {
                            calculationException.DealError(AddHorizontalRebar.Instance, AddHorizontalRebar.Instance._uiEntranceInfos);

                            AddHorizontalRebar.Instance.RefreshBarList();
                        }
                        catch (System.Exception exception)
                        {
                            AddHorizontalRebar.Instance.Error(exception.Message);
                            AddHorizontalRebar.Instance.RefreshBarList();
                        }
                    }
                    break;

                default:
                    break;
            }

            // Every mode reaches this line, including after a caught error.
            Close();
        }

        /// <summary>
        /// Does nothing when no row is selected. currentElemId names the model element passed to
        /// stair and raft updates, and it is also the id handed to _doc.Collection for the other
        /// types.
        /// </summary>
        private void UpdateRebarInfo(int currentElemId)
        {
            if (!(DgRebarInfo.SelectedItems.Count > 0))
            {
                return;
            }

            var currentModelElem = _doc.GetElement(new ElementId(currentElemId));

            foreach (XcUIBaseElem uiElementInfo in DgRebarInfo.SelectedItems)
            {
                // Elements are collected per selected row, keyed by the row's type, the given id
                // and the row's level.
                var elements = _doc.Collection(uiElementInfo.GetType(), currentElemId, uiElementInfo.GetLevelId());

                // The settings come from a Clone of the row selected in AddHorizontalRebar's
                // DgSrcElem, taken once per target row. If nothing is selected there, the cast
                // yields null and the Clone call throws.
                var currentUiElementInfo = ((XcUIBaseElem)AddHorizontalRebar.Instance.DgSrcElem.SelectedItem).Clone();

                // Stairs and raft slabs copy a fixed set of fields and update only
                // currentModelElem. When the source and target are of different kinds, the
                // reflection branch below is used.
                if (currentUiElementInfo is XcUIStairs currentUiStair && uiElementInfo is XcUIStairs rebarStair)
                {
                    CopyStairRebarInfo(currentUiStair, rebarStair);

                    UpdateUiElementInfo(uiElementInfo, new List<Element> { currentModelElem });
                }
                else if (currentUiElementInfo is XcUIRaftSlab currentRaftSlab && uiElementInfo is XcUIRaftSlab targetRaftSlab)
                {
                    //筏板
                    CopyRaftSlabRebarInfo(currentRaftSlab, targetRaftSlab);

                    UpdateUiElementInfo(uiElementInfo, new List<Element> { currentModelElem });
                }
                else
                {
                    // All other kinds copy by reflection and update every collected element.
                    CopyXcUiElemReflection(currentUiElementInfo, uiElementInfo);

                    UpdateUiElementInfo(uiElementInfo, elements);
                }
            }
        }

        /// <summary>
        /// UpdateInfo is called before Update, the same order BtnConfirm_Click uses for a pending
        /// update.
        /// </summary>
        private void UpdateUiElementInfo(XcUIBaseElem currentUiElementInfo, List<Element> elements)
        {
            var updateRebars = new UpdateRebarsInfo(_doc, elements, currentUiElementInfo, _updateType);
            updateRebars.UpdateInfo();
            updateRebars.Update();
        }

        private void CopyStairRebarInfo(XcUIStairs originalStair, XcUIStairs targetStair)
        {
            // Only the fields assigned here move to the target stair; every other field keeps its
            // value.
            targetStair.UpResConnection = originalStair.UpResConnection;
            targetStair.DownResConnection = originalStair.DownResConnection;

            //楼梯起步角
            targetStair.StructLen = originalStair.StructLen;
            //楼梯尽端角
            targetStair.BackSpace = originalStair.BackSpace;

            //楼梯起步板净跨
            targetStair.ResLen = originalStair.ResLen;

            //楼梯休息板净跨
            targetStair.FormLen = originalStair.FormLen;

            targetStair.UpEndStartRebarC = originalStair.UpEndStartRebarC;
            targetStair.UpEndEndRebarC = originalStair.UpEndEndRebarC;
            targetStair.DownEndStartRebarC = originalStair.DownEndStartRebarC;
            targetStair.DownEndEndRebarC = originalStair.DownEndEndRebarC;

            targetStair.StairUpBackRebarC1 = originalStair.StairUpBackRebarC1;
            targetStair.StairUpBackRebarC2 = originalStair.StairUpBackRebarC2;
            targetStair.StairUpBackRebarD1 = originalStair.StairUpBackRebarD1;
            targetStair.StairUpBackRebarD2 = originalStair.StairUpBackRebarD2;

            targetStair.StairDownBackRebarC1 = originalStair.StairDownBackRebarC1;
            targetStair.StairDownBackRebarC2 = originalStair.StairDownBackRebarC2;
            targetStair.StairDownBackRebarD1 = originalStair.StairDownBackRebarD1;
            targetStair.StairDownBackRebarD2 = originalStair.StairDownBackRebarD2;

            targetStair.IsCheckUpBack = originalStair.IsCheckUpBack;
            targetStair.IsCheckDownBack = originalStair.IsCheckDownBack;

            targetStair.TBarUpInfo = originalStair.TBarUpInfo;
            targetStair.TBarDownInfo = originalStair.TBarDownInfo;
        }

        /// <summary>
        /// Copies the X and Y rebar info and the three anti-slip settings. Other raft fields stay
        /// as they were.
        /// </summary>
        private void CopyRaftSlabRebarInfo(XcUIRaftSlab originalRaftSlab, XcUIRaftSlab targetRaftSlab)
        {
            targetRaftSlab.XRebarInfo = originalRaftSlab.XRebarInfo;
            targetRaftSlab.YRebarInfo = originalRaftSlab.YRebarInfo;

            targetRaftSlab.AntiSlipX = originalRaftSlab.AntiSlipX;
            targetRaftSlab.AntiSlipY = originalRaftSlab.AntiSlipY;
            targetRaftSlab.AntiSlipVertical = originalRaftSlab.AntiSlipVertical;
        }

        /// <summary>
        /// Each of the eight rebar types is initialised with InifReflectionInfo before any
        /// CopyReflectionInfo call. The copy calls then run for the same eight types in the same
        /// order.
        /// </summary>
        public void CopyXcUiElemReflection<T>(T originalElem, T targetElem) where T : XcUIBaseElem
        {
            XcUIElemReflectionHelper.InifReflectionInfo<XcUIWallPier>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUIHorizontalEdgeBar>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUIRaftEdgeBar>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUIFoundationEdgeBar>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUIHorizontalPointScatterBar>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUIFoundationRebar>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUICommonRebar>();
            XcUIElemReflectionHelper.InifReflectionInfo<XcUISlabRebar>();

            XcUIElemReflectionHelper.CopyReflectionInfo<XcUIWallPier>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUIHorizontalEdgeBar>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUIRaftEdgeBar>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUIFoundationEdgeBar>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUIHorizontalPointScatterBar>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUIFoundationRebar>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUICommonRebar>(originalElem, targetElem);
            XcUIElemReflectionHelper.CopyReflectionInfo<XcUISlabRebar>(originalElem, targetElem);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel drops any pending update and clears all data in the shared ElemRebarInfo, if
            // an instance exists, before closing.
            if (AddHorizontalRebar.UpdateRebarsInfo != null)
            {
                AddHorizontalRebar.UpdateRebarsInfo = null;
            }

            ElemRebarInfo.GetInstance()?.ClearAllData();

            Close();
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // Clears only the grid rows; no floor in the model is touched.
            ElemRebarInfoList.Clear();
        }

        private void CbLevels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores a cleared selection and a re-pick of the current level's name.
            if (CbLevels.SelectedItem == null || CbLevels.SelectedItem?.ToString() == _currentLevel.Name)
            {
                return;
            }
            // The name always comes from _levels, so First finds a match. With duplicate names it
            // takes the first level of that name.
            _currentLevel = _levels.First(l => l.Name == CbLevels.SelectedItem.ToString());

            InitData(_isRaftSlab);
        }

        private void DgRebarInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void MetroWindow_Closed(object sender, System.EventArgs e)
        {
            // Clearing the static field lets the next GetWindowInstance call build a fresh window.
            _windowInstance = null;
        }

        /// <summary>
        /// The three radio handlers set the mode: RdbCurrentElem selects CopyCurrentGlobal,
        /// RdbCurrentLevel selects SingleUpdate and RdbAllLevel selects CopyCurrentAllGlobal.
        /// </summary>
        private void RdbCurrentElem_Checked(object sender, RoutedEventArgs e)
        {
            _updateType = UpdateRebarInfoType.CopyCurrentGlobal;
        }

        private void RdbCurrentLevel_Checked(object sender, RoutedEventArgs e)
        {
            _updateType = UpdateRebarInfoType.SingleUpdate;
        }

        private void RdbAllLevel_Checked(object sender, RoutedEventArgs e)
        {
            _updateType = UpdateRebarInfoType.CopyCurrentAllGlobal;
        }
    }
}
