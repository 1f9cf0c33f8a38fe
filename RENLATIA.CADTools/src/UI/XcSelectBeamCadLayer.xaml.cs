/*
 * Lets the user pick CAD layers for beam rebar annotations in two lists (centre and special), plus
 * reference levels, then reports the choice through a caller-supplied callback. Before confirming,
 * the caller sets ToolTips and MMthSetLayerVisible. Confirm checks that a level is chosen, derives
 * a mode from ToolTips, and in mode 1 saves both layer lists, fills SelectedLevelList and passes
 * each level name to the callback. Closing the window reuses SelectedLevelList as a signal: when
 * it is set, one centre layer is picked and passed to the same callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI;
using RENLATIA.Common.Model;
using RENLATIA.Common.Utils;
using RENLATIA.Common;
using RENLATIA.CADTools.Part;
using System.Text.RegularExpressions;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSelectBeamCadLayer.xaml 的交互逻辑
    /// </summary>
    public partial class XcSelectBeamCadLayer : MetroWindow
    {
        public XcSelectBeamCadLayer(List<Level> pLstAllLevel)
        {
            InitializeComponent();
            // Kept so that BtnChooseLevel_Click can map the positions returned by the level dialog
            // back to levels in this same list.
            _lstAllLevel = pLstAllLevel;
        }

        /// <summary>
        /// 可选的楼层；选中的楼层在 LisBRefLevels 中
        /// </summary>
        private readonly List<Level> _lstAllLevel;
        /// <summary>
        /// Stays null unless a mode 1 confirm fills it. Window_Closed treats null as "nothing to
        /// do".
        /// </summary>
        public List<string> SelectedLevelList;
        public string ToolTips;
        /// <summary>
        /// Starts at 0, so a first confirm whose ToolTips matches neither keyword takes the plain
        /// close path.
        /// </summary>
        private int _selType;
        /// <summary>
        /// The caller must set MMthSetLayerVisible before confirming; invoking it while null throws
        /// NullReferenceException.
        /// </summary>
        public delegate void SetVisible(string pStrLayer);
        public SetVisible MMthSetLayerVisible;
        /// <summary>
        /// Set to MyDialogResult.Imperial only by a mode 1 confirm; otherwise it keeps its default
        /// value.
        /// </summary>
        public MyDialogResult Result;
        #region 单击按钮
        private void BtnChooseCenterRebarInfoLayer_Click(object sender, RoutedEventArgs e)
        {
            var selectData = new XcSelectFile();
            // Modal: LayerCodeList is read only after this dialog closes.
            selectData.ShowDialog();
            // Center layers are replaced only on a confirmed selection, and duplicates are skipped
            // by AddItem.
            if (selectData.DialogResult != true) return;
            LisbBeamCenterRebInfoLayers.Items.Clear();
            foreach (var item in selectData.LayerCodeList)
            {
                AddItem(item);
            }
        }

        private void BtnDeleteCenterRebarInfoLayer_Click(object sender, RoutedEventArgs e)
        {
            // Removing SelectedItem shrinks SelectedItems, so the loop ends once every selected
            // entry is gone.
            while (LisbBeamCenterRebInfoLayers.SelectedItems.Count > 0)
            {
                LisbBeamCenterRebInfoLayers.Items.Remove(LisbBeamCenterRebInfoLayers.SelectedItem);
            }
        }

        private void BtnChooseSpecialRebInfoLayer_Click(object sender, RoutedEventArgs e)
        {
            var selectData = new XcSelectFile();
            selectData.ShowDialog();
            // The special layers are replaced whenever LayerCodeList is non-null, whatever the
            // dialog result.
            if (selectData.LayerCodeList != null)
            {
                LisbBeamSpecialRebInfoLayers.Items.Clear();
                foreach (var item in selectData.LayerCodeList)
                {
                    // Applies the same duplicate check as AddItem, but against the special list.
                    if (!LisbBeamSpecialRebInfoLayers.Items.Contains(item))
                    {
                        LisbBeamSpecialRebInfoLayers.Items.Add(item);
                    }
                }
            }
        }
        private void BtnDeleteSpecialRebInfoLayer_Click(object sender, RoutedEventArgs e)
        {
            while (LisbBeamSpecialRebInfoLayers.SelectedItems.Count > 0)
            {
                LisbBeamSpecialRebInfoLayers.Items.Remove(LisbBeamSpecialRebInfoLayers.SelectedItem);
            }
        }

        /// <summary>
        /// 在楼层对话框中勾选楼层，确定后所选楼层替换列表中的楼层
        /// </summary>
        private void BtnChooseLevel_Click(object sender, RoutedEventArgs e)
        {
            // Passes the names already listed so the dialog can start from the current selection.
            var selectLevel = new XcSelectLevelForm(_lstAllLevel, LisBRefLevels.Items.Cast<object>().Select(o => o.ToString()).ToList());
            selectLevel.ShowDialog();
            // A null CheckedIndexs leaves the list untouched, while an empty one clears it.
            if (selectLevel.CheckedIndexs == null) return;
            LisBRefLevels.Items.Clear();
            // Each index must be a valid position in _lstAllLevel. Only the level name is stored,
            // so later code works with names, not Level objects.
            selectLevel.CheckedIndexs.ForEach(i => LisBRefLevels.Items.Add(_lstAllLevel[i].Name));
        }

        /// <summary>
        /// Public, so callers can seed centre layers before showing the window. Items.Contains
        /// compares the strings for equality.
        /// </summary>
        public void AddItem(string pStrName)
        {
            if (!LisbBeamCenterRebInfoLayers.Items.Contains(pStrName))
            {
                LisbBeamCenterRebInfoLayers.Items.Add(pStrName);
            }
        }
        #endregion

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Without a level there is nothing to report, so confirm stops here and the window
            // stays open.
            if (LisBRefLevels.Items.Count == 0)
            {
                XCMessageBox.Show(@"请至少选择一个楼层！", "提示");
                return;
            }
            // The second space-separated word of ToolTips selects the mode. _selType keeps its
            // earlier value when neither keyword matches.
            var toolTipParts = Regex.Split(ToolTips ?? string.Empty, " ");
            var bt = toolTipParts.Length > 1 ? toolTipParts[1] : string.Empty;
            if (bt.Contains("梁原位标注配置"))
            {
                _selType = 1;
            }
            else if (bt.Contains("二次梁识别配置"))
            {
                _selType = 2;
            }
            // Only mode 1 saves layers, fills SelectedLevelList and shows each level's layer.
            // Other modes just close with true.
            if (_selType == 1)
            {
                // Both lists go through the same save call, centre layers first and then special
                // layers.
                XcBaseDataManager.SaveCadBeamRebarLayerNameIntoFile(m_lstLeftAndRightRebarLayerNames());
                XcBaseDataManager.SaveCadBeamRebarLayerNameIntoFile(m_lstBeamRebarLayerNames());
                Result = MyDialogResult.Imperial;
                SelectedLevelList = (from object item in LisBRefLevels.Items select item.ToString()).ToList();
                for (int i = 0; i < LisBRefLevels.Items.Count; i++)
                {
                    // Moving the selection makes SelectedItem point at item i. After the loop, the
                    // last level is left selected.
                    LisBRefLevels.SelectedIndex = i;
                    MMthSetLayerVisible(LisBRefLevels.SelectedItem.ToString());
                }
            }


            // Setting DialogResult closes the dialog, which raises Window_Closed.
            DialogResult = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Builds a new list on each call, in list-box order, from each item's ToString.
        /// </summary>
        public List<string> m_lstLeftAndRightRebarLayerNames()
        {
            List<string> pLstLayerName = new List<string>();
            foreach (var item in LisbBeamCenterRebInfoLayers.Items)
            {
                pLstLayerName.Add(item.ToString());
            }
            return pLstLayerName;
        }

        /// <summary>
        /// Same as above, for the special-layer list.
        /// </summary>
        public List<string> m_lstBeamRebarLayerNames()
        {
            List<string> pLstLayerName = new List<string>();
            foreach (var item in LisbBeamSpecialRebInfoLayers.Items)
            {
                pLstLayerName.Add(item.ToString());
            }
            return pLstLayerName;
        }

        /// <summary>
        /// 关闭窗口时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Does work only after a mode 1 confirm. One layer is used directly, several are
            // chosen in a dialog, and with none the callback receives an empty string.
            var holdLevel = SelectedLevelList;
            if (holdLevel == null) return;
            var layer = string.Empty;
            if (LisbBeamCenterRebInfoLayers.Items.Count == 1)
            {
                layer = LisbBeamCenterRebInfoLayers.Items[0].ToString();
            }
            else if (LisbBeamCenterRebInfoLayers.Items.Count >= 1)
            {
                var layerCodeList = LisbBeamCenterRebInfoLayers.Items.Cast<object>().ToList();
                var dFrame = new XcInputDataFrame(layerCodeList) { ShowInTaskbar = false };
                // If the choice dialog returns false, the method returns without invoking the
                // callback.
                if (dFrame.ShowDialog() == false)
                {
                    return;
                }
                // Assumes an item is selected in the combo box once the dialog succeeds.
                layer = dFrame.CbLayerInfo.SelectedItem.ToString();
            }
            MMthSetLayerVisible(layer);
        }
    }
}
