using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 为箍筋行拾取剖切线：选中一行后在模型中拾取一条线，其长度加入该行的箍筋覆盖长度
    /// </summary>
    public class FrmSelectCrossSectionLine : Window
    {
        public FrmSelectCrossSectionLine(UIDocument uiDoc, List<XcBeamHoopingRebarInfo> rows)
        {
            Title = "选择剖切线";
            SizeToContent = SizeToContent.WidthAndHeight;
            var grid = new DataGrid { ItemsSource = rows, Height = 300, Width = 400, IsReadOnly = true };
            var pick = new Button { Content = "拾取剖切线", Width = 100 };
            pick.Click += (s, e) =>
            {
                if (!(grid.SelectedItem is XcBeamHoopingRebarInfo row)) return;
                try
                {
                    var element = uiDoc.Document.GetElement(uiDoc.Selection.PickObject(ObjectType.Element, "选择剖切线"));
                    if ((element?.Location as LocationCurve)?.Curve is Curve curve) row.CoveredLine.Add(curve.Length);
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                }
            };
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(grid);
            panel.Children.Add(pick);
            Content = panel;
        }
    }
}
