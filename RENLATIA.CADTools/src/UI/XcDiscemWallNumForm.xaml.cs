/*
 * Dialog for picking the line layers and reference levels used for wall numbering, plus an integer
 * text distance. The constructors fill ListBoxRefLevels with CheckBoxes, one per level name, and
 * the second overload also seeds the layer list and the range. Layers are added through
 * XcLayerCheckForm or AddItem and removed by selection, and selecting a layer calls the optional
 * SetLayerVisible callback. Confirm checks that there is at least one layer, a parsable distance
 * and one checked level, then stores NumRange and IsColumnNumHasLine and closes. Callers read the
 * choices through GetSelectedLayerList and GetCheckLevelList.
 */
using Arthas.Controls.Metro;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcDiscemWallNumForm.xaml 的交互逻辑
    /// </summary>
    public partial class XcDiscemWallNumForm : MetroWindow
    {
        /// <summary>
        /// Optional callback. When it is null, selection changes in the layer list do nothing.
        /// </summary>
        public SetVisible SetLayerVisible;

        /// <summary>
        /// Starts at 3000 in the first constructor and at the range argument in the second. Confirm
        /// overwrites it only when TbNumRange parses as an int.
        /// </summary>
        public int NumRange { get; set; }

        public delegate void SetVisible(string strLayer);

        /// <summary>
        /// Set from CbColumnNumHasLine only when Confirm gets past the distance check; until then
        /// it stays true.
        /// </summary>
        public bool IsColumnNumHasLine = true;

        public MyDialogResult Result = MyDialogResult.Cancel;

        /// <param name="title">标题</param>
        /// <param name="lstLevelName">所有的标高</param>
        /// <param name="lstCheckedLevelName">需要选中的标高</param>
        public XcDiscemWallNumForm(string title, List<string> lstLevelName, List<string> lstCheckedLevelName)
        {
            InitializeComponent();
            this.Title = title;
            // 标高
            if (lstLevelName != null && lstLevelName.Count > 0)
            {
                // Items are cleared only when level names are supplied; with a null or empty list
                // the ListBox keeps its existing items.
                this.ListBoxRefLevels.Items.Clear();
                // count becomes each CheckBox's Tag, which is its zero-based position in
                // lstLevelName.
                int count = 0;

                // With no names to pre-check, every level starts checked; otherwise only the
                // listed names are checked. Example: levels [L1, L2, L3] with checked [L2] give L1
                // unchecked (Tag 0), L2 checked (Tag 1) and L3 unchecked (Tag 2).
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
            // The range is shown in TbNumRange, which is the value Confirm parses back.
            this.NumRange = 3000;
            this.TbNumRange.Text = NumRange.ToString();
        }

        /// <summary>
        /// Handles levels the same way as the other constructor, and also takes the initial layer
        /// list and the starting range. lstLayer is used without a null check, so it must not be
        /// null.
        /// </summary>
        public XcDiscemWallNumForm(List<string> lstLayer, string title, List<string> lstLevelName, List<string> lstCheckedLevelName, int range)
        {
            InitializeComponent();
            this.Title = title;
            this.ListBoxChoosenLineLayers.Items.Clear();
            lstLayer.ForEach(strName =>
            {
                ListBoxChoosenLineLayers.Items.Add(strName);
            });

            // 标高
            if (lstLevelName != null && lstLevelName.Count > 0)
            {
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
            this.NumRange = range;
            this.TbNumRange.Text = NumRange.ToString();
        }

        private void BtnChooseLayer_Click(object sender, RoutedEventArgs e)
        {
            XcLayerCheckForm form = new XcLayerCheckForm(false);
            form.ShowDialog();
            // A cancelled picker leaves the layer list unchanged.
            if (form.Result == MyDialogResult.Cancel) return;
            var lstSelectedLayerName = form.GetSelectedLayerList();
            if (lstSelectedLayerName != null && lstSelectedLayerName.Count > 0)
            {
                // Picked names are appended as they come, so a name already in the list is added
                // again.
                lstSelectedLayerName.ForEach(strName =>
                {
                    this.AddItem(strName);
                });
                // Result becomes Yes as soon as any layer is added, before Confirm is pressed.
                Result = MyDialogResult.Yes;
            }
        }

        private void BtnDelLayer_Click(object sender, RoutedEventArgs e)
        {
            // The selection is copied into a list first, because removing items while enumerating
            // SelectedItems directly would change the collection being iterated.
            foreach (string item in this.ListBoxChoosenLineLayers.SelectedItems.Cast<string>().ToList())
            {
                this.ListBoxChoosenLineLayers.Items.Remove(item);
            }
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            //获取图层数据
            var checkedName = this.GetSelectedLayerList();
            // Checks run in this order and the first failure shows a warning and keeps the window
            // open. NumRange and IsColumnNumHasLine are assigned before the level check, so they
            // are already updated when that check fails.
            if (checkedName.Count == 0)
            {
                MessageBox.Show("请至少选择一个图层!", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // int.TryParse rejects empty text and decimals such as "3000.5", and both of those
            // show this warning.
            if (!int.TryParse(this.TbNumRange.Text, out var numRange))
            {
                MessageBox.Show("请输入文字距离！", "提示!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.NumRange = numRange;
            // IsChecked is a bool?, so comparing with true treats the indeterminate (null) state
            // as unchecked.
            this.IsColumnNumHasLine = this.CbColumnNumHasLine.IsChecked == true;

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

        public void AddItem(string pStrName)
        {
            this.ListBoxChoosenLineLayers.Items.Add(pStrName);
        }


        private void ListBoxChoosenLineLayers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection or a missing callback does nothing; otherwise the selected layer
            // name is passed to the callback.
            if (this.ListBoxChoosenLineLayers.SelectedItem == null || this.SetLayerVisible == null) return;
            this.SetLayerVisible(this.ListBoxChoosenLineLayers.SelectedItem.ToString());
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = MyDialogResult.Cancel;
            this.Close();
        }

        public List<string> GetSelectedLayerList()
        {
            // Returns every layer in the list, not only the highlighted ones, each converted with
            // ToString.
            return this.ListBoxChoosenLineLayers.Items.OfType<object>().Select(item => item.ToString()).ToList();
        }

        public List<string> GetCheckLevelList()
        {
            // OfType skips items that are not CheckBoxes. Only checked boxes are returned, as
            // their Content text, in list order.
            var lstCheckedName = this.ListBoxRefLevels.Items.OfType<CheckBox>();
            return lstCheckedName.Where(checkedName => checkedName.IsChecked == true).Select(checkedName => checkedName.Content.ToString()).ToList();
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            Result = MyDialogResult.Cancel;
        }
    }
}
