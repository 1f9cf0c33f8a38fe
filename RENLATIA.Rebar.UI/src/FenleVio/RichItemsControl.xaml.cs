/*
 * Shows RichItemViewModel rows in a WPF user control and keeps its action buttons in step with the
 * row editors. Text box handlers grey a box whose text fails a simple test and disable each Button
 * directly inside the first Grid found in the control. Valid text or a combo selection enables
 * them again, while every combo box greys itself on load. Focusing a text box subscribes
 * itemsControl1_Error, which counts rows in error, reports the count through OnErrorsChanged and
 * unsubscribes. Row buttons find their row's text box through GetRowTextBox and open dialogs that
 * write into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Data;
using RENLATIA.Common;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Utils;
using RENLATIA.Rebar.UI.SpecialWindows;
using RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows;
using RENLATIA.Rebar.UI.SpecialWindows.XcCalculateWindows;

namespace RENLATIA.Rebar.UI.FenleVio
{
    public partial class RichItemsControl : UserControl, INotifyPropertyChanged
    {
        #region 属性变量

        //绑定数据源
        private IEnumerable<RichItemViewModel> _itemsSource;
        //图片存储根目录
        private string _imagePath;
        //属性字段
        private string _propetry;
        //属性值
        private string _value;
        //错误数
        private int _errorCount;

        //文本框背景颜色
        System.Windows.Media.Brush textBoxBrush;
        //下拉框背景颜色
        public System.Windows.Media.Brush comboBoxBrush;
        #endregion

        #region 构造函数

        /// <summary>
        /// InitializeComponent loads the XAML and assigns named elements such as itemsControl1,
        /// which the handlers below rely on.
        /// </summary>
        public RichItemsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region 公共字段
        /// <summary>
        /// 图片存储根目录
        /// </summary>
        public string ImageDir { get; set; }

        /// <summary>
        /// 标签的显示
        /// </summary>
        public bool ShowHeader
        {
            set
            {
                this._showheader = value;
            }
            get
            {
                return this._showheader;
            }
        }
        private bool _showheader { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        public string Propetry
        {
            set
            {
                this._propetry = value;
            }
            get
            {
                return this._propetry;
            }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public string Value
        {
            set
            {
                this._value = value;
            }
            get
            {
                return this._value;
            }
        }

        /// <summary>
        /// 所有属性
        /// </summary>
        public IEnumerable<RichItemViewModel> ItemsSource
        {
            set
            {
                // Only stores the sequence: this class neither hands it to itemsControl1 nor
                // raises PropertyChanged for it.
                this._itemsSource = value;
            }
            get
            {
                return this._itemsSource;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// Carries the number of rows currently in error; raised only from itemsControl1_Error and
        /// only with a non-zero count.
        /// </summary>
        public event EventHandler<int> OnErrorsChanged;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region 按钮状态事件

        /// <summary>
        /// 获取鼠标焦点查找同项的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Subscribes on every focus because itemsControl1_Error removes itself after
            // reporting; without this a second round of errors would go unreported.
            Validation.AddErrorHandler(this.itemsControl1, itemsControl1_Error);
        }

        /// <summary>
        /// 文本框改变触发开启保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string value = textBox.Text;

            // A value fails when it is empty or holds a dot, comma or space: "12" passes and
            // enables the buttons, while "1.5", "1 2" and "" grey the box and disable them.
            bool isExistsDot = value.Contains('.');
            bool isExistsCom = value.Contains(',');
            bool isExistsSpace = value.Contains(' ');
            bool isExceptionString = (value.StartsWith(".") || value.EndsWith("."));
            bool isStringEmpty = string.IsNullOrEmpty(value);

            // A failing value greys the box and disables the buttons. A valid value restores the
            // background and re-enables the buttons.
            if (isStringEmpty || isExistsDot || isExistsCom || isExistsSpace || isExceptionString)
            {
                textBox.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#ffeeeeee"));
                // FindVisualChild returns the first Grid met depth-first under this control, so
                // the buttons switched here are the same set whichever text box raised the event,
                // and one failing box disables them for every row.
                FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.IsEnabled = false);
                // Clearing CommandParameter drops any argument a command would receive; the
                // enabling branch below does not restore it.
                FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.CommandParameter = null);
            }
            else
            {
                // ClearValue removes the local grey brush so the styled or inherited background
                // shows again, rather than setting a fixed colour.
                textBox.ClearValue(TextBox.BackgroundProperty);
                FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.IsEnabled = true);
            }
        }

        /// <summary>
        /// 文本框没有值改变保存按钮的可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Loaded(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string value = textBox.Text;

            bool isExistsDot = value.Contains('.');
            bool isExistsCom = value.Contains(',');
            bool isExistsSpace = value.Contains(' ');
            bool isExceptionString = (value.StartsWith(".") || value.EndsWith("."));
            bool isStringEmpty = string.IsNullOrEmpty(value);

            // Same test as on text change, but with no enabling branch: a valid initial value
            // leaves the buttons as other handlers left them.
            if (isStringEmpty || isExistsDot || isExistsCom || isExistsSpace || isExceptionString)
            {
                textBox.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#ffeeeeee"));
                FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.IsEnabled = false);
                FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.CommandParameter = null);
            }
        }

        /// <summary>
        /// 下拉框改变触发保存按钮可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Selected(object sender, RoutedEventArgs e)
        {
            // Unlike the text box handlers, no value test is made here. Every Selected event clears
            // the grey background and enables the buttons.
            ComboBox textBox = (ComboBox)sender;

            textBox.ClearValue(ComboBox.BackgroundProperty);
            FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.IsEnabled = true);
            FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.CommandParameter = null);
        }

        /// <summary>
        /// 下拉框没有值改变保存按钮可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox textBox = (ComboBox)sender;

            // Every combo box greys itself and disables the buttons on load whatever it shows, so
            // they stay off until a Selected event or a valid text change enables them.
            textBox.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#ffeeeeee"));
            FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.IsEnabled = false);
            FindVisualChild<Grid>(this).Children.OfType<Button>().ToList().ForEach(b => b.CommandParameter = null);
        }

        /// <summary>
        /// 表达式：公式编辑器编辑本行的值，确定后写回本行的文本框
        /// </summary>
        private void cal_btn_Click(object sender, RoutedEventArgs e)
        {
            TextBox textBox = GetRowTextBox(sender);
            FormulaEditModel model = new FormulaEditModel { ValueAdd = textBox.Text };
            FormulaEdit formulaEdit = new FormulaEdit(model, textBox);
            // 本行的值没有公式可选值；编辑器的确定需要可选值列表
            formulaEdit.dataGrid.ItemsSource = new ObservableCollection<FormulaEditValue>();
            // ShowDialog returns a nullable bool; only true writes back, so cancelling or closing
            // the window leaves the text as it was.
            if (formulaEdit.ShowDialog() == true)
            {
                textBox.Text = model.ValueAdd;
            }
        }

        /// <summary>
        /// 节点：梁节点设置，选定的节点写入本行的文本框
        /// </summary>
        private void node_btn_Click(object sender, RoutedEventArgs e)
        {
            RichItemViewModel item = ((FrameworkElement)sender).DataContext as RichItemViewModel;
            // The row's Name seeds the node, and Id, an object, is converted to int: a null Id
            // becomes 0 and a non-numeric string throws.
            LLBaseNode node = new LLBaseNode(item.Name);
            new BeamNodeSelect(GetRowTextBox(sender), Convert.ToInt32(item.Id), ref node, null).ShowDialog();
        }

        /// <summary>
        /// 搭接：项目的钢筋搭接设置，保存后本行的文本框为“已设置”
        /// </summary>
        private void lap_btn_Click(object sender, RoutedEventArgs e)
        {
            new LapSettingWindow(FileUtils.ReadProjectSettingJson().XcLapSettings, GetRowTextBox(sender)).ShowDialog();
        }

        /// <summary>
        /// 按钮所在行的文本框
        /// </summary>
        private TextBox GetRowTextBox(object button)
        {
            // Relies on the layout button, then container, then row panel: the grandparent must be
            // a Panel or the cast throws, and First throws when the row holds no TextBox.
            Panel row = (Panel)((FrameworkElement)((FrameworkElement)button).Parent).Parent;
            return row.Children.OfType<TextBox>().First();
        }

        /// <summary>
        /// 错误值改变传递给控件的父控件，来设置Button.IsEnable属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemsControl1_Error(object sender, ValidationErrorEventArgs e)
        {
            // Recounts from scratch on each error event. An item counts when the element named by
            // its Name plus "RichItemsControl" has at least one error whose content is not blank.
            // With three rows of which two show messages, the count is 2.
            this._errorCount = this.itemsControl1.
                    Items.Cast<RichItemViewModel>().Count(i => Validation.GetErrors((DependencyObject)this.FindName(i.Name + "RichItemsControl")).Any(m => !string.IsNullOrWhiteSpace(m.ErrorContent.ToString().Trim())));
            if (this.OnErrorsChanged != null && e.Error != null)
            {
                // Reports only while errors remain and the triggering error has text; when the
                // count falls to 0 nothing is raised, so subscribers never receive 0 from here.
                if (this._errorCount != 0 && !string.IsNullOrWhiteSpace(e.Error.ErrorContent.ToString().Trim()))
                {
                    EventHandler<int> eventWorker = OnErrorsChanged;
                    eventWorker(this, this._errorCount);
                    // Unsubscribes after reporting, so later errors go unreported until
                    // TextBox_GotFocus subscribes again.
                    Validation.RemoveErrorHandler(this.itemsControl1, itemsControl1_Error);
                }
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 查找可视化子级
        /// </summary>
        /// <typeparam name="ChildType"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        private ChildType FindVisualChild<ChildType>(DependencyObject obj) where ChildType : DependencyObject
        {
            if (obj != null)
            {
                // Pre-order depth-first search: each child is tested before its own subtree is
                // searched, and the first match wins. For a Border holding a StackPanel and then a
                // Grid, the StackPanel's whole subtree is searched before the Grid is reached.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                    if (child != null && child is ChildType)
                    {
                        return (ChildType)child;
                    }
                    else
                    {
                        ChildType childItem = FindVisualChild<ChildType>(child);
                        if (childItem != null)
                            return childItem;
                    }
                }
            }
            // Null when obj is null or no descendant has the requested type.
            return null;
        }
        #endregion
    }
}
