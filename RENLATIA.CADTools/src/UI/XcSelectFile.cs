using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.CADTools.Utils;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 选择CAD文件并勾选其图层：确定后 LayerCodeList 为选中的图层名
    /// </summary>
    public class XcSelectFile : Window
    {
        private readonly TextBox _tbPath = new TextBox { Width = 260, IsReadOnly = true };
        private readonly ListBox _lbLayers = new ListBox { Height = 160, SelectionMode = SelectionMode.Extended };

        /// <summary>
        /// 选中的图层名；未确定时为 null
        /// </summary>
        public List<string> LayerCodeList { get; private set; }

        public XcSelectFile()
        {
            Title = "选择图层";
            SizeToContent = SizeToContent.WidthAndHeight;
            var browse = new Button { Content = "浏览", Width = 60 };
            browse.Click += (s, e) =>
            {
                var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "CAD(*.dxf;*.dwg)|*.dxf;*.dwg" };
                if (dialog.ShowDialog(this) != true) return;
                _tbPath.Text = dialog.FileName;
                _lbLayers.ItemsSource = XcCadUtils.GetLayerNames(dialog.FileName);
            };
            var ok = new Button { Content = "确定", Width = 60 };
            ok.Click += (s, e) =>
            {
                LayerCodeList = _lbLayers.SelectedItems.Cast<string>().ToList();
                DialogResult = true;
            };
            var panel = new StackPanel { Margin = new Thickness(10) };
            var top = new StackPanel { Orientation = Orientation.Horizontal };
            top.Children.Add(_tbPath);
            top.Children.Add(browse);
            panel.Children.Add(top);
            panel.Children.Add(_lbLayers);
            panel.Children.Add(ok);
            Content = panel;
        }
    }
}
