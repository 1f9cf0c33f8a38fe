/*
 * Edits a list of lap settings in a DataGrid. The constructor fills an observable collection with
 * clones of the caller's items and binds the grid to it, so grid edits touch only those copies.
 * Save broadcasts the grid rows as an UpdateLap message and labels the caller's text box "已设置",
 * and Save-and-close does the same before closing. On closing, nothing more happens if the text
 * box already shows a saved label. Otherwise the rows are broadcast once more, so closing by other
 * means still publishes the edits.
 */
using System.Collections.Generic;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Common.Extensions;
using RENLATIA.RebarData;
using System.Data.SQLite;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using System.Windows;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// LapSettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LapSettingWindow : MetroWindow
    {
        /// <summary>
        /// Used when no text box is passed. Its label decides whether Closing broadcasts.
        /// </summary>
        TextBox textBox = new TextBox();
        /// <summary>
        /// The caller's list, kept by reference. UpdateLap broadcasts the edited grid rows instead.
        /// </summary>
        List<XcLapSetting> list = new List<XcLapSetting>();
        /// <summary>
        /// The grid's item source. It holds clones, never the caller's objects.
        /// </summary>
        ObservableCollection<XcLapSetting> xcLapItemsSource = new ObservableCollection<XcLapSetting>();
        #region 构造函数

        public LapSettingWindow()
        {
            // This constructor sets no owner, fills no rows and subscribes no Closing handler.
            InitializeComponent();
        }

        public LapSettingWindow(List<XcLapSetting> xcLapSetting, TextBox textBox = null)
        {
            InitializeComponent();
            this.Owner = UiApplication.Instance.GetUiWindow(WpfProperties.TheAppliction);
            if (textBox != null)
            {
                this.textBox = textBox;
            }
            
            this.list = xcLapSetting;
            // Filled before the collection is bound to the grid.
            InitLapSetting();

            this.xcLapItemsSource.SetRightNotify();
            this.dg_Lap.ItemsSource = xcLapItemsSource;
            this.Closing += MetroWindow_Closing; ;
        }
        #endregion


        /// <summary>
        /// 备用保存防止直接关闭
        /// </summary>
        private void SetBackUp()
        {
        }

        private void InitLapSetting()
        {
            // Cleared first so that a repeated call does not duplicate the rows.
            this.xcLapItemsSource.Clear();
            foreach (var item in list)
            {
                // Cloned so that edits stay in the window until they are broadcast.
                this.xcLapItemsSource.Add(item.Clone() as XcLapSetting);
            }
        }

        #region 设置行索引
        /// <summary>
        /// The row header shows a 1-based index, so row 0 displays 1.
        /// </summary>
        private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //这是行索引显示代码
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        #endregion



        #region 窗口关闭时，判断是否保存


        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            // Any of these three labels means the settings were already saved, so no second
            // broadcast is sent.
            if (this.textBox.Text == "已设置" || this.textBox.Text == "单区间设置" || this.textBox.Text == "多区间设置")
            {
                e.Cancel = false;
                return;
            }
            CheckValueChanged();
            return;
        }
        #endregion



        /// <summary>
        /// 判断值是否修改
        /// 通过是否有值来判断
        /// </summary>
        private bool CheckValueChanged()
        {
            #region 模型广播对象
            // The message carries the rows bound to the grid, including the user's edits.
            var msgModel_7 = new MessageCenter<List<XcLapSetting>>(MessageType.UpdateLap, new List<XcLapSetting>(this.xcLapItemsSource));
            #endregion

            // Always true. No caller reads the result.
            return true;

        }

        /// <summary>
        ///保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            // The rows are broadcast before the label changes.
            CheckValueChanged();
            if (textBox != null)
            {
                textBox.Text = "已设置";
            }
            SetBackUp();
        }
        /// <summary>
        /// 保存并关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveAndClose_Click(object sender, RoutedEventArgs e)
        {
            // Save runs first, so the label already reads "已设置" when Close raises Closing, and
            // Closing then skips another broadcast.
            btn_Save_Click(this, null);
            if (textBox != null)
            {
                textBox.Text = "已设置";
            }
            SetBackUp();
            this.Close();
        }


    }
}
