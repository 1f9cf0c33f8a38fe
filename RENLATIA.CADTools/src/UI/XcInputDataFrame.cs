using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 从多个图层中选择一个：CbLayerInfo 列出图层，确定时 DialogResult 为 true
    /// </summary>
    public class XcInputDataFrame : Window
    {
        public ComboBox CbLayerInfo { get; } = new ComboBox { Width = 200 };

        public XcInputDataFrame(List<object> layerCodeList)
        {
            Title = "选择图层";
            SizeToContent = SizeToContent.WidthAndHeight;
            CbLayerInfo.ItemsSource = layerCodeList;
            CbLayerInfo.SelectedIndex = 0;
            var ok = new Button { Content = "确定", Width = 60 };
            ok.Click += (s, e) => DialogResult = CbLayerInfo.SelectedItem != null;
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(CbLayerInfo);
            panel.Children.Add(ok);
            Content = panel;
        }
    }
}
