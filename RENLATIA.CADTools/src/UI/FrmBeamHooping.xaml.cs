/*
 * WPF window that lists frame beams' stirrup data for editing and hands the edited list to a
 * subscriber. The constructor loads every structural framing instance whose number name starts
 * with KL_, groups the beams with BeamGroup and binds them to lstGrid. The Loaded handler and
 * level changes then reload the list by the configured hoop area name and, with the current-level
 * option checked, by level. Set-all writes stirrup parameters of the selected rows inside one
 * transaction, and Confirm and Add pass lstBeam, an all-levels flag and the combo box's level to
 * SaveRebar, so a handler must be attached first: raising an event with no subscriber throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Config;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// FrmBeamHooping.xaml 的交互逻辑
    /// </summary>
    public partial class FrmBeamHooping : MetroWindow
    {
        /// <summary>
        ///  委托传参过去，后续用于保存箍筋钢筋信息
        /// </summary>
        /// <param name="lstAllHoop"></param>
        /// <param name="blnLevels"></param>
        /// <param name="currentLevel"></param>

        public delegate int dlgSave(List<XcBeamHoopingRebarInfo> lstAllHoop, bool blnLevels, Autodesk.Revit.DB.Level currentLevel);
        /// <summary>
        /// 被订阅事件
        /// </summary>
        public event dlgSave SaveRebar;
        private Document doc = null;
        /// <summary>
        /// The list shown in the grid and passed to SaveRebar; every reload replaces it.
        /// </summary>
        private List<XcBeamHoopingRebarInfo> lstBeam;
        #region ---------构造函数---------

        /// <summary>
        /// ------构造函数-----
        /// </summary>
        /// <param name="pDoc"></param>
        /// <param name="plevels"></param>

        public FrmBeamHooping(Document pDoc, List<Level> plevels)
        {
            this.doc = pDoc;
            FilteredElementCollector collectorBeam = new FilteredElementCollector(doc);
            var beamList = collectorBeam.OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralFraming).ToElementIds();
            var lstIds = beamList.Select(o => o.IntegerValue).ToList();
            IList<XcUIBaseBeam> lstBeamIn = XcUIBaseBeam.Get(doc, null, true, null, lstIds);  //获取所有梁对象用于分组
            // Only beams whose number name starts with KL_ form this first list; a later reload
            // may replace it with the hoop-area filtered list.
            lstBeamIn = lstBeamIn.Where(b => b.NumberName.StartsWith("KL_")).ToList();
            lstBeam = BeamGroup(lstBeamIn.ToList());

            InitializeComponent();
            foreach (var lv in plevels)
            {
                CbLevels.Items.Add(lv.Name);
            }
            // plevels must not be empty: FirstOrDefault then returns null and reading .Name
            // throws.
            CbLevels.SelectedValue = plevels.FirstOrDefault().Name;

            lstGrid.ItemsSource = lstBeam;

        }
        #endregion
        private void CbLevels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The level is taken from the active view's generating level, not from the combo box;
            // the combo's value only gates the reload.
            Level currentLevel = doc.ActiveView.GenLevel as Level;
            if (CbLevels.SelectedValue == null)
                return;
            LoadDataByLevel(currentLevel);
        }

        private void LoadDataByLevel(Level currentLevel)
        {
            #region 梁包括箍筋加入数据字典
            // Without a configured hoop area name nothing is reloaded and the grid keeps its
            // previous list.
            if (String.IsNullOrEmpty(XcConfigManager.Instance.Config.RebarConfig.BeamRebar.HoopAreaName))
                return;
            // The name goes into the pattern unescaped and must match at the start of NumberName
            // or right after an underscore; name KL2 matches both 'KL2-1' and 'A_KL2'.
            Regex regKL2 = new Regex("(^|_)" + XcConfigManager.Instance.Config.RebarConfig.BeamRebar.HoopAreaName); //匹配KL2
            Regex regKL10d = new Regex(@"^\+\d+(?!\+)");
            FilteredElementCollector collectorBeam = new FilteredElementCollector(doc);
            var lstIds = collectorBeam.OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralFraming).ToElementIds().Select(o => o.IntegerValue).ToList();
            var lstBeamIn = XcUIBaseBeam.Get(doc, null, true, null, lstIds).ToList();
            var lstHoop = lstBeamIn.Where(b => regKL2.IsMatch(b.NumberName)).ToList();
            // Fallback when no name matches: beams whose number name has no underscore and begins
            // with '+' followed by digits, such as '+12'.
            if (lstHoop.Count == 0)
                lstHoop = lstBeamIn.Where(b => !b.NumberName.Contains("_") && regKL10d.IsMatch(b.NumberName)).ToList();
            if (lstHoop.Count == 0)
                return;
            lstBeam = BeamGroup(lstHoop);
            #endregion

            if (CbLevels.SelectedValue == null)
                return;

            string lvName = CbLevels.SelectedValue.ToString();

            if (RdbCurrentLevel.IsChecked == true)
            {
                // With the current-level option checked, only beams whose level name equals the
                // combo box text stay; beams without a level drop out.
                lstBeam = lstBeam.Where(b => b.ElementLevel != null && b.ElementLevel.Name == lvName).ToList();
            }
            lstGrid.ItemsSource = lstBeam;


        }

        /// <summary>
        /// example "a1+b1+c1-555","a2+b1+c1-666"
        /// </summary>
        /// <param name="lstBeamIn"></param>
        private List<XcBeamHoopingRebarInfo> BeamGroup(List<XcUIBaseBeam> lstBeamIn)
        {
            var lstBeamBack = new List<XcBeamHoopingRebarInfo>();
            if (lstBeamIn == null || lstBeamIn.Count == 0)
                return lstBeamBack;
            // The lazy pattern takes the text before the first '-', so 'a1+b1+c1-555' and
            // 'a1+b1+c1-666' share the key 'a1+b1+c1'; a name with no '-' gives an empty key.
            Regex groupRegex = new Regex(@".*?(?=-)");
            var groups = lstBeamIn.GroupBy(o => groupRegex.Match(o.NumberName).Value).ToList();
            var lstGroupFilter = groups.Where(o => !string.IsNullOrEmpty(o.Key)).ToList();

            var lstNoGroup = groups.Where(o => string.IsNullOrEmpty(o.Key)).SelectMany(o => o).ToList();   //没有组的实例（类型名中没有-）
            foreach (var item in lstGroupFilter)
            {
                var count = item.Count();
                // A key held by a single beam is treated as ungrouped.
                if (count < 2)
                {
                    lstNoGroup.Add(item.First());
                    continue;
                }
                // A group becomes one row built from its first beam with a covered range line,
                // carrying the group's count; if no member has one, only the group's first beam
                // goes to the ungrouped list.
                var first = item.FirstOrDefault(o => o.CoveredRangeLine != null);
                if (first == null)
                {
                    lstNoGroup.Add(item.First());
                    continue;
                }
                XcBeamHoopingRebarInfo info = new XcBeamHoopingRebarInfo(first, count);    // 使用范围线长度匹配图元实例
                lstBeamBack.Add(info);
            }

            // Each ungrouped beam becomes its own row through the single-beam constructor, after
            // all grouped rows.
            foreach (var item in lstNoGroup)
            {
                XcBeamHoopingRebarInfo info = new XcBeamHoopingRebarInfo(item);
                lstBeamBack.Add(info);
            }

            return lstBeamBack;
        }

        private void FrmBeamHooping_Loaded(object sender, RoutedEventArgs e)
        {
            Level currentLevel = doc.ActiveView.GenLevel as Level;
            LoadDataByLevel(currentLevel);
        }

        private void btnSetAll_Click(object sender, RoutedEventArgs e)
        {
            var lstSelect = lstGrid.SelectedItems;
            if (lstSelect == null || lstSelect.Count == 0)
                return;
            // Revit takes parameter changes only inside a transaction.
            Transaction transaction = new Transaction(doc, "设置配筋");
            transaction.Start();
            foreach(var item in lstSelect)
            {
                XcBeamHoopingRebarInfo model = item as XcBeamHoopingRebarInfo;
                if (model == null)
                    continue;
                // A row without its own stirrup element writes to whatever GetSideBar finds for
                // its beam number; when that is null the row changes nothing.
                if (model.BeamHooping == null)
                {
                    var side2 = model.GetSideBar(model.BeamHooping, model.BeamNo);
                    if (side2 != null)
                    {
                        side2.SetParamValue("Rebar_Qua", model.Num.ToString());
                        side2.SetParamValue("RebarBarDiameter", model.Note);
                        side2.SetParamValue("RebarBarSpace", model.Space);
                        side2.SetParamValue("Rebar_Leg_Quan", model.Leg);
                    }
                }
                else
                {
                    model.BeamHooping.SetParamValue("Rebar_Qua", model.Num.ToString());
                    model.BeamHooping.SetParamValue("RebarBarDiameter", model.Note);
                    model.BeamHooping.SetParamValue("RebarBarSpace", model.Space);
                    model.BeamHooping.SetParamValue("Rebar_Leg_Quan", model.Leg);
                }
            }
            // One commit covers the parameter writes of every selected row.
            transaction.Commit();
        }

        private void lstGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click zooms to and selects the row's stirrup element; rows without one are
            // ignored.
            if (!(lstGrid.SelectedItem is XcBeamHoopingRebarInfo model) || model.BeamHooping == null)
                return;
            var uiDoc = new Autodesk.Revit.UI.UIDocument(doc);
            uiDoc.ShowElements(model.BeamHooping.Id);
            uiDoc.Selection.SetElementIds(new List<ElementId> { model.BeamHooping.Id });
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            Level currentLevel = ChosenLevel();
            // The second argument is true when the current-level option is unchecked, meaning all
            // levels.
            SaveRebar(lstBeam, RdbCurrentLevel.IsChecked == false, currentLevel);
            this.Close();
        }

        /// <summary>
        /// 层下拉框所选的标高：列表中的梁即该层的梁
        /// </summary>
        private Level ChosenLevel() => new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
            .FirstOrDefault(o => o.Name == CbLevels.SelectedValue as string);

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            Level currentLevel = ChosenLevel();
            SaveRebar(lstBeam, RdbCurrentLevel.IsChecked == false, currentLevel);
            this.Close();
            // The cross-section picker opens modally after this window closes and receives the
            // same lstBeam that was just saved.
            new FrmSelectCrossSectionLine(new Autodesk.Revit.UI.UIDocument(doc), lstBeam).ShowDialog();
        }


        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!(lstGrid.SelectedItem is XcBeamHoopingRebarInfo beamHooping) || beamHooping.CoveredLine == null || beamHooping.SourceElem == null)
                return;
            // A row with fewer than two covered lengths is reset to a single length, the beam's
            // bounding-box diagonal, and nothing else changes.
            if (beamHooping.CoveredLine.Count < 2 && beamHooping.SourceElem is Element beam)
            {
                beamHooping.CoveredLine.Reset();
                beamHooping.CoveredLine.Add(beam.get_BoundingBox(null).Min.DistanceTo(beam.get_BoundingBox(null).Max));
                return;
            }
            // Otherwise OpeningNum is appended as a length and Num is scaled by total over first
            // length, rounded up; Num 10 with lengths 4 and 2 plus OpeningNum 1 gives ceil(10*7/4)
            // = 18.
            beamHooping.CoveredLine.Add(beamHooping.OpeningNum);
            beamHooping.Num = Convert.ToInt32(Math.Ceiling(beamHooping.Num * (beamHooping.CoveredLine.Sum() / beamHooping.CoveredLine[0])));
            beamHooping.OpeningNum = 0;
            // After the scaling, opening and suspension counts return to 0 and Leg to 2.
            beamHooping.SuspensionNum = 0;
            beamHooping.Leg = 2;
        }
    }

}
