/*
 * Shows a modal window where the user builds a list of CAD layer names and ticks Revit levels,
 * then hands both lists to a routine supplied by the caller. Discem drives the whole flow. It
 * picks a layer from an imported CAD, opens the form with that layer already listed and the
 * document's levels ticked, and after ShowDialog returns it uses Result to choose between
 * Cancelled and calling work. Both constructors fill the level list by the same rules, and the
 * second one also preloads layers. The Choose and Delete buttons edit the layer list, Confirm
 * validates the input, and the two getters read the final state once the window has closed.
 */
using Arthas.Controls.Metro;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.CADTools.Utils;
using Autodesk.Revit.DB;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcDiscemNumForm.xaml 的交互逻辑
    /// </summary>
    public partial class XcDiscemNumForm : MetroWindow
    {
        /// <summary>
        /// Dialog for numbering. It collects layer names and checked levels, and after it closes
        /// the caller reads Result and the two list getters. SetLayerVisible is optional and is
        /// called with a layer name when the selection changes.
        /// </summary>
        public SetVisible SetLayerVisible;

        public int NumRange { get; set; }

        public delegate void SetVisible(string strLayer);

        /// <summary>
        /// Starts as Cancel and becomes Yes only after layers are added or Confirm passes
        /// validation.
        /// </summary>
        public MyDialogResult Result = MyDialogResult.Cancel;

        /// <param name="title">标题</param>
        /// <param name="lstLevelName">所有的标高</param>
        /// <param name="lstCheckedLevelName">需要选中的标高</param>
        public XcDiscemNumForm(string title, List<string> lstLevelName, List<string> lstCheckedLevelName)
        {
            // ListBoxRefLevels is created by InitializeComponent, so that call must run before the
            // level list is filled.
            InitializeComponent();
            // If lstLevelName is null or empty, the level list is not cleared and keeps whatever
            // the XAML gives it.
            this.Title = title;
            // 标高
            if (lstLevelName != null && lstLevelName.Count > 0)
            {
                // With no checked-level list, every level starts checked. Otherwise only the
                // listed names are checked. Tag holds the level's position.
                this.ListBoxRefLevels.Items.Clear();
                // The lambda captures count and advances it once per name, whether the box is
                // ticked or not. Example: levels L1, L2, L3 with checked list [L2] give tags 0, 1,
                // 2, with only L2 ticked.
                int count = 0;

                // An empty checked list counts the same as null, so every level starts ticked.
                if (lstCheckedLevelName != null && lstCheckedLevelName.Count > 0)
                {
                    lstLevelName.ForEach(strName =>
                    {
                        // Contains uses ordinary string equality, so a name must match exactly,
                        // including case. Checked names that are not in lstLevelName are ignored.
                        if (lstCheckedLevelName.Contains(strName) == true)
                        {
                            this.ListBoxRefLevels.Items.Add(new CheckBox()
                            {
                                Tag = count,
                                Content = strName,
                                IsChecked = true
                            });
                        }
                        else
                        {
                            this.ListBoxRefLevels.Items.Add(new CheckBox()
                            {
                                Tag = count,
                                Content = strName,
                                IsChecked = false
                            });
                        }
                        count++;
                    });
                }
                else
                {
                    lstLevelName.ForEach(strName =>
                    {
                        this.ListBoxRefLevels.Items.Add(new CheckBox()
                        {
                            Tag = count,
                            Content = strName,
                            IsChecked = true
                        });

                        count++;
                    });
                }
            }

        }

        /// <summary>
        /// lstLayer must not be null, because ForEach is called on it directly.
        /// </summary>
        public XcDiscemNumForm(List<string> lstLayer, string title, List<string> lstLevelName, List<string> lstCheckedLevelName, int range)
        {
            InitializeComponent();
            this.Title = title;
            // Layer names are added in the order given, and duplicates are kept.
            this.ListBoxChoosenLineLayers.Items.Clear();
            lstLayer.ForEach(strName =>
            {
                ListBoxChoosenLineLayers.Items.Add(strName);
            });

            // 标高
            if (lstLevelName != null && lstLevelName.Count > 0)
            {
                // The level list follows the same rules as in the first constructor: tick only the
                // listed names, or tick all when no checked list is given.
                this.ListBoxRefLevels.Items.Clear();
                int count = 0;
                if (lstCheckedLevelName != null && lstCheckedLevelName.Count > 0)
                {
                    lstLevelName.ForEach(strName =>
                    {
                        if (lstCheckedLevelName.Contains(strName) == true)
                        {
                            this.ListBoxRefLevels.Items.Add(new CheckBox()
                            {
                                Tag = count,
                                Content = strName,
                                IsChecked = true
                            });
                        }
                        else
                        {
                            this.ListBoxRefLevels.Items.Add(new CheckBox()
                            {
                                Tag = count,
                                Content = strName,
                                IsChecked = false
                            });
                        }
                        count++;
                    });
                }
                else
                {
                    lstLevelName.ForEach(strName =>
                    {
                        this.ListBoxRefLevels.Items.Add(new CheckBox()
                        {
                            Tag = count,
                            Content = strName,
                            IsChecked = true
                        });

                        count++;
                    });
                }
            }
        }

        private void BtnChooseLayer_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the picker closes, so its Result and its list are read only
            // after the user has finished with it.
            XcLayerCheckForm form = new XcLayerCheckForm(false);
            form.ShowDialog();
            // Cancelling the picker leaves the list unchanged. Duplicate names are not filtered
            // out.
            if (form.Result == MyDialogResult.Cancel) return;
            var lstSelectedLayerName = form.GetSelectedLayerList();
            if (lstSelectedLayerName != null && lstSelectedLayerName.Count > 0)
            {
                lstSelectedLayerName.ForEach(strName =>
                {
                    this.AddItem(strName);
                });
                // Result becomes Yes as soon as layers are added, independent of Confirm.
                Result = MyDialogResult.Yes;
            }
        }

        private void BtnDelLayer_Click(object sender, RoutedEventArgs e)
        {
            // The selection is copied first, because removing from Items changes SelectedItems
            // during iteration.
            foreach (string item in this.ListBoxChoosenLineLayers.SelectedItems.Cast<string>().ToList())
            {
                // Items.Remove drops the first equal string, so with duplicate names each selected
                // copy removes one occurrence.
                this.ListBoxChoosenLineLayers.Items.Remove(item);
            }
        }

        /// <summary>
        /// Checks run in order: at least one layer, then at least one checked level.
        /// </summary>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            //获取图层数据
            var checkedName = this.GetSelectedLayerList();
            // The count covers every listed layer, so the user does not have to highlight any.
            if (checkedName.Count == 0)
            {
                // The method returns without closing, so the user can fix the input and press
                // Confirm again.
                MessageBox.Show("请至少选择一个图层!", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //获取标高数据
            var checkedLevelNames = this.GetCheckLevelList();
            if (checkedLevelNames.Count == 0)
            {
                MessageBox.Show("至少选择一个标高!", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            Result = MyDialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 识别编号：选择导入的CAD与其上的编号图层，在本窗口中确定图层与标高，交给 work（CAD文件、导入的变换、图层、标高）
        /// </summary>
        /// <param name="name">编号的名称，如“柱编号”</param>
        /// <returns>用户取消时为 Cancelled，否则为 work 的结果</returns>
        public static Autodesk.Revit.UI.Result Discem(Document doc, string name, SetVisible showLayer,
            System.Func<string, Transform, List<string>, List<string>, Autodesk.Revit.UI.Result> work)
        {
            // PickCadLayer returns the chosen layer name and, through its out parameters, the CAD
            // file path and the import transform. A null name is treated as the user backing out.
            var layer = XcRevitApiUtil.PickCadLayer(doc, name, out string filePath, out Transform transform);
            if (layer == null) return Autodesk.Revit.UI.Result.Cancelled;
            // Levels come from the document's Level elements by name. Because the checked list is
            // null, all of them start ticked, and the picked layer is already in the layer list.
            var form = new XcDiscemNumForm(new List<string> { layer }, "识别" + name, doc.GetFilterElements<Level>().Select(o => o.Name).ToList(), null, 0)
            {
                // showLayer may be null, because the selection handler checks for that before
                // calling it.
                SetLayerVisible = showLayer
            };
            form.ShowDialog();
            // Any Result other than Yes returns Cancelled without calling work.
            if (form.Result != MyDialogResult.Yes) return Autodesk.Revit.UI.Result.Cancelled;
            // The lists are read from the window after it has closed, and its controls still hold
            // their items at this point.
            return work(filePath, transform, form.GetSelectedLayerList(), form.GetCheckLevelList());
        }

        public void AddItem(string pStrName)
        {
            // There is no duplicate check. The method is public, so a caller can also add layers
            // before showing the window.
            this.ListBoxChoosenLineLayers.Items.Add(pStrName);
        }


        private void ListBoxChoosenLineLayers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem becomes null when, for example, the selected layer is deleted. The
            // guard keeps the callback from receiving null, and without a callback nothing is
            // shown.
            if (this.ListBoxChoosenLineLayers.SelectedItem == null || this.SetLayerVisible == null) return;
            this.SetLayerVisible(this.ListBoxChoosenLineLayers.SelectedItem.ToString());
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = MyDialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The layer names come back in list order, with duplicates included.
        /// </summary>
        public List<string> GetSelectedLayerList()
        {
            // Returns every listed layer, not just the highlighted ones.
            return this.ListBoxChoosenLineLayers.Items.OfType<object>().Select(item => item.ToString()).ToList();
        }

        public List<string> GetCheckLevelList()
        {
            // OfType skips any item that is not a CheckBox.
            var lstCheckedName = this.ListBoxRefLevels.Items.OfType<CheckBox>();
            // Comparing with true also leaves out a box whose IsChecked is null, the indeterminate
            // state. Level names come back in list order.
            return lstCheckedName.Where(checkedName => checkedName.IsChecked == true).Select(checkedName => checkedName.Content.ToString()).ToList();
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            Result = MyDialogResult.Cancel;
        }
    }
}
