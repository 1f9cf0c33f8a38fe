/*
 * Shows key/value property rows in a DataGrid, opened either from a ListViewViewModel or from an
 * XcPopupBoxInfo. The XcPopupBoxInfo constructor binds the grid to a clone of that object's rows
 * and disables the grid when IsRadioChecked is Y. Ending an edit in the "属性" column renames or
 * adds an entry in the info's ListViewValue, or rejects a duplicate or NONE key. Double-click
 * gives focus to the text boxes and combo boxes that sit directly under a cell or row. Confirm and
 * cancel both close the window and then write a status label into the caller's text box.
 */
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.FenleVio;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System;
using System.ComponentModel;
using RENLATIA.Common.Extensions;
using Arthas.Controls.Metro;
 
using System.Windows.Documents;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Linq;


namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// ListViewItemWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ListViewItemWindow
    {
        ObservableCollection<ListBoxAttribute> list2 = new ObservableCollection<ListBoxAttribute>();

        /// <summary>
        /// 是否相同值
        /// </summary>
        public bool isSameValue;

        /// <summary>
        /// 文本框扩展，用来记录设置值
        /// </summary>
        private TextBox textBox = new TextBox();

        /// <summary>
        /// 图元实例
        /// </summary>
        public ListViewViewModel listViewViewModel;

        /// <summary>
        /// Set only by the XcPopupBoxInfo constructor. It supplies the rows and the key list that
        /// edits are checked against.
        /// </summary>
        XcPopupBoxInfo xcPopupBoxInfo;

        ObservableCollection<PropertyKeyValue> listItems;

        ObservableCollection<PropertyKeyValue> bk;

        /// <summary>
        /// 对话框重载一
        /// </summary>
        /// <param name="_listViewViewModel">参数是图元选中对象</param>
        public ListViewItemWindow(ListViewViewModel _listViewViewModel)
        {


            InitializeComponent();
            
            this.Owner = UiApplication.Instance.GetUiWindow(WpfProperties.TheAppliction);
            this.dataGrid.MouseDoubleClick += this.DataGrid_MouseDoubleClick;
            this.listViewViewModel = _listViewViewModel;
            this.Closing += MetroWindow_Closing;
            // Init has an empty body.
            Init();
        }

        /// <summary>
        /// 对话框重载四：从XcPopupBoxInfo对象获取
        /// </summary>
        /// <param name="_xcPopupBoxInfo"></param>
        /// <param name="tb"></param>
        public ListViewItemWindow(XcPopupBoxInfo _xcPopupBoxInfo, TextBox tb)
        {
            InitializeComponent();
            
            this.Owner = UiApplication.Instance.GetUiWindow(WpfProperties.TheAppliction);
            this.dataGrid.MouseDoubleClick += this.DataGrid_MouseDoubleClick;
            this.xcPopupBoxInfo = _xcPopupBoxInfo;

            if (tb != null)
            {
                this.textBox = tb;
            }
            // Cell selection lets a single cell become current, so that CurrentCell.Column is set
            // when the user double-clicks.
            this.dataGrid.SelectionUnit = DataGridSelectionUnit.Cell;
            //首先判断属性值是否同值
            if (_xcPopupBoxInfo.IsRadioChecked == YNType.Y)
            {
                // The grid starts disabled when all values are the same.
                // DataGrid_CurrentCellChanged and PART_ListView1_SelectionChanged enable it again.
                this.dataGrid.IsEnabled = false;
            }
            else
            {
                this.dataGrid.IsEnabled = true;
            }
            // The grid is bound to a clone, which is why edits are mirrored into ListViewValue by
            // key.
            this.dataGrid.ItemsSource = _xcPopupBoxInfo.SetClone();
        }
        /// <summary>
        /// 对话框重载二
        /// </summary>
        /// <param name="_listViewViewModel">参数是图元选中对象</param>
        /// <param name="textBox">UI窗口的文本框实例,标记点击哪个文本框弹出Window</param>
        public ListViewItemWindow(ListViewViewModel _listViewViewModel, TextBox textBox)
        {
            InitializeComponent();
            
            this.Owner = UiApplication.Instance.GetUiWindow(WpfProperties.TheAppliction);
            this.dataGrid.MouseDoubleClick += this.DataGrid_MouseDoubleClick;
            this.listViewViewModel = _listViewViewModel;
            // The caller's text box is taken as given, with no null fallback to the default one.
            this.textBox = textBox;
            this.Closing += MetroWindow_Closing;
            Init();


        }
       

        /// <summary>
        /// DataGrid单元格结束编辑触发方法
        /// </summary>
        /// <param name="sender">DataGrid控件</param>
        /// <param name="e">事件</param>
        private void DataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            //Text列
            if (e.Column.Header.ToString() == "属性")
            {
                //并取出输入的文字
                string text = (e.EditingElement as TextBox).Text;
                // The grid rows are copies: the edited row's key before this edit (null on a new
                // row) finds its entry in ListViewValue.
                string oldKey = (e.Row.Item as XcPopupBoxInfo.PKeyValueAboutIsChecked)?.KeyF;
                // Because of the oldKey != null test, a new row never matches an entry, so its key
                // is added instead of renamed.
                var oldItem = this.xcPopupBoxInfo.ListViewValue.FirstOrDefault(k => oldKey != null && k.KeyF == oldKey);
                //判断是否已经存在指定文字
                if (false == text.EqualsIgnoreCase(KeySetMayType.NONE.GetAttributeValue<DescriptionAttribute, string>(t => t.Description))
                    && false == this.xcPopupBoxInfo.ListViewValue.ContainsKeyF(text))
                {
                    // Rename case: editing row "A" to "B", where "B" is not NONE and not yet
                    // present, changes entry A's key to B.
                    if (oldItem != null)
                    {
                        // A renamed row renames its entry.
                        oldItem.KeyF = text;
                    }
                    else
                    {
                        //添加到List列表上
                        this.xcPopupBoxInfo.ListViewValue.Add(new XcPopupBoxInfo.PKeyValueAboutIsChecked()
                        {
                            KeyF = text,
                            IsChecked = YNType.N
                        });
                    }
                }
                else if (text != oldKey)
                {
                    // Reached when the text equals the NONE description (ignoring case) or is
                    // already a key. Leaving a key unchanged ("A" back to "A") is let through.
                    // Cancelling keeps the cell in edit mode.
                    e.Cancel = true;

                    MetroMessageBox.Show("不能违背规则！请重新填写！");
                }
            }
        }

        /// <summary>
        /// 使用递归得到子元素的方法
        /// </summary>
        /// <typeparam name="T">控件类型</typeparam>
        /// <param name="parent">父控件</param>
        /// <returns>返回订阅的事件</returns>
        private T GetVisualChild<T>(DependencyObject parent) where T : Visual
        {
            // Depth-first search. Each child is tested first and then its subtree is searched
            // before the next sibling. The first match is returned, or null when none is found.
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = this.GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// 文本修改事件，保证文本已修改优先
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Any move of the current cell enables the grid again, even when it was disabled
            // because all values were the same.
            this.dataGrid.IsEnabled = true;
        }


        /// <summary>
        /// DataGrid双击触发方法
        /// </summary>
        /// <param name="sender">DataGrid控件</param>
        /// <param name="e">事件</param>
        private void DataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // 设置可编辑
            //如果其中一行变成可编辑
            if (this.dataGrid.CurrentCell.Column != null)
            {
                //这里是为了实现如果DataGrid行可编辑时,那么弹出控件也随之可编辑
                DataGridCell cellContent = GetVisualChild<DataGridCell>(this.dataGrid) as DataGridCell;

                // GetVisualChild returns the first DataGridCell in the grid's tree, which is not
                // necessarily the current cell. FindVisualChild looks at direct children only and
                // never returns null.
                List<TextBox> texbox = this.FindVisualChild<TextBox>(cellContent) as List<TextBox>;
                List<ComboBox> combobox = this.FindVisualChild<ComboBox>(cellContent) as List<ComboBox>;
                // Each control is focused in turn, so focus ends on the last one found.
                texbox.ForEach((t) => { t.Focus(); });
                combobox.ForEach((t) => { t.Focus(); });
            }
            else
            {
                // With no current column, this falls back to the selected row's container. That is
                // null when nothing is selected or the row is not generated.
                DataGridRow row = this.dataGrid.ItemContainerGenerator.ContainerFromItem(this.dataGrid.SelectedItem) as DataGridRow;
                if (row == null)
                {
                    return;
                }
                List<TextBox> texbox = this.FindVisualChild<TextBox>(row) as List<TextBox>;
                List<ComboBox> combobox = this.FindVisualChild<ComboBox>(row) as List<ComboBox>;
                texbox.ForEach((t) => { t.Focus(); });
                combobox.ForEach((t) => { t.Focus(); });
            }
        }

        /// <summary>
        /// 添加或删除后，更新列表状态
        /// </summary>
        /// <param name="sender">列表控件</param>
        /// <param name="e">列表选中变化事件</param>
        private void PART_ListView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change enables the grid again.
            this.dataGrid.IsEnabled = true;
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// 表格值变化时触发
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">值改变事件参数</param>
        private void Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// 查询子列表
        /// </summary>
        /// <typeparam name="ChildType">依赖视觉的子类型</typeparam>
        /// <param name="obj">DataGrid列表的行控件</param>
        /// <returns>依赖视觉的子类型集合</returns>
        private List<ChildType> FindVisualChild<ChildType>(DependencyObject obj)
                       where ChildType : DependencyObject
        {
            ChildType childItem = null;
            List<ChildType> FindList = new List<ChildType>();
            // Only the immediate children of obj are scanned, with no recursion, so nested
            // controls are not found.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                childItem = child as ChildType;
                if (childItem != null)
                {
                    FindList.Add(childItem);
                }
            }
            return FindList;
        }

        /// <summary>
        ///已设置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //判断是否有修改
            JudgeChange();

            // Close runs before the label is set, so Closing sees the old label and calls
            // JudgeChange.
            this.Close();

            this.textBox.Text = "已设置";

            // When IsChecked is true, the label reads "已设置(已修改)" and the template's HyperLeft
            // block becomes a green "编辑" link.
            if (this.xcPopupBoxInfo.IsChecked == true)
            {
                this.textBox.Text = "已设置(已修改)";
                var tb = this.textBox.Template.FindName("HyperLeft", this.textBox) as TextBlock;
                tb.Text = "编辑";
                tb.Foreground = System.Windows.Media.Brushes.Green;
            }
            return;
        }

        /// <summary>
        /// 设置取消操作方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Cancel only closes the window and resets the label to "设置". Edits already written
            // into ListViewValue stay there.
            this.Close();
            this.textBox.Text = "设置";
            return;
        }

        /// <summary>
        /// 判断属性是否有修改
        /// </summary>
        private bool JudgeChange()
        {
            // Always true.
            return true;

        }




        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            // Either confirm label lets the close proceed without calling JudgeChange.
            if (this.textBox.Text == "已设置" || this.textBox.Text == "已设置(已修改)")
            {
                e.Cancel = false;
                return;
            }
            JudgeChange();
            return;
        }
    }


}
