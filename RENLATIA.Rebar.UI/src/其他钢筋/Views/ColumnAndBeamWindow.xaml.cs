/*
 * Runs a WPF dialog that lists rebar rows from an OtherRebarViewModel, built from an element id,
 * table name and JSON text, and draws a shape preview in each row. The data constructor must run
 * first: it creates the view model and DataContext that the grid's Loaded handler relies on when
 * it finds row controls by Tag. Double-clicks let the user pick a sample rebar in Revit to redraw
 * the previews. The copy button writes the selected row back to the caller's TextBox and closes
 * with DialogResult true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using RENLATIA.Common.Revit.Model.Ribbon;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.其他钢筋.Models;
using RENLATIA.Rebar.UI.其他钢筋.ViewModels;

namespace RENLATIA.Rebar.UI.其他钢筋.Views
{
    public partial class ColumnAndBeamWindow : FrmRebarBaseWindow
    {
        private OtherRebarViewModel _viewModel;

        /// <summary>
        /// Leaves _viewModel null, so the Loaded and click handlers below throw if the window is
        /// built this way.
        /// </summary>
        public ColumnAndBeamWindow()
        {
            InitializeComponent();
        }

        public ColumnAndBeamWindow(TextBox textBox, int elemId, string tableName, string jsonData)
        {
            InitializeComponent();
            _viewModel = new OtherRebarViewModel(elemId, tableName, jsonData);
            this.DataContext = _viewModel;
            // Stored in the base window's TextBox property; BtnCopy_Click writes its result there.
            this.TextBox = textBox;
        }

        #region 窗体事件

        /// <summary>
        /// 界面Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgridRebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
            UpateCanvas();
        }
        private void UpateCanvas()
        {
            // Every Label and TextBox met during a lookup has its Tag turned into text, so a null
            // Tag throws. A row whose Id has no matching Label also throws at lblShape.Parent.
            foreach (var rebarInfo in _viewModel.Rebars)
            {
                var lblShape = GetVisualChild<Label>(DgridRebarInfo, v => v.Tag.ToString() == rebarInfo.Id.ToString());

                StackPanel stackPanel = lblShape.Parent as StackPanel;
                Canvas rebarImgCanvas = stackPanel.FindChild<Canvas>("RebarImgCanvas");
                var drawingImage = RebarHelper.CreateRebar(rebarInfo.ReinforcedBarType, 2);
                rebarImgCanvas.Children.Add(drawingImage);
            }

            // Each Params key names both a Label and a TextBox by Tag. The label shows the value,
            // and the box binds two-way to that member of row 0's BarCalculate: key X gives the
            // path [0].BarCalculate.X, so edits always change the first row only.
            foreach (var param in RebarHelper.Params)
            {
                var nameLabel = GetVisualChild<Label>(DgridRebarInfo, v => v.Tag.ToString() == param.Key);
                var textBox = GetVisualChild<TextBox>(DgridRebarInfo, v => v.Tag.ToString() == param.Key);
                nameLabel.Content = param.Value;
                Binding bding = new Binding
                {
                    Source = _viewModel.Rebars,
                    Path = new PropertyPath($"[0].BarCalculate.{param.Key}"),
                    Mode = BindingMode.TwoWay,
                };
                textBox.SetBinding(TextBox.TextProperty, bding);
            }
        }

        /// <summary>
        /// Searches depth-first in child order. A T-typed child that passes the predicate is
        /// returned at once; otherwise its subtree is searched before the next sibling. The
        /// predicate only sees T-typed nodes, and the result is null when nothing matches.
        /// </summary>
        public T GetVisualChild<T>(DependencyObject parent, Func<T, bool> predicate) where T : Visual
        {
            T child = default(T);
            var numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (var i = 0; i < numVisuals; i++)
            {
                var v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null || !predicate(child))
                {
                    child = GetVisualChild(v, predicate);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        private void LblShapeNum_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // At least one row must be selected, yet after a Revit element is picked the callback
            // redraws every row's canvas, not only the selected ones, clearing the old drawing
            // first.
            if (_viewModel.Rebars.Count(a => a.IsSelected) != 0)
            {
                EleSelector.PickElement("请在Revit中选择范例钢筋", (document, element) =>
                {
                    foreach (var rebarInfo in _viewModel.Rebars)
                    {
                        var lblShape = GetVisualChild<Label>(DgridRebarInfo, v => v.Tag.ToString() == rebarInfo.Id.ToString());
                        StackPanel stackPanel = lblShape.Parent as StackPanel;
                        Canvas rebarImgCanvas = stackPanel.FindChild<Canvas>("RebarImgCanvas");
                        var drawingImage = RebarHelper.CreateRebar(element, 2);
                        rebarImgCanvas.Children.Clear();
                        rebarImgCanvas.Children.Add(drawingImage);
                    }
                });
            }
            else
            {
                MsgBox.Info("请先选择钢筋");
            }
        }

        public override void LblShape_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            Label lblShape = (Label)sender;
            // Finds the row whose Id text equals the label's Tag. With no match rebarInfo is null,
            // and reading ReinforcedBarType throws before picking starts. Only this label's canvas
            // is redrawn.
            var rebarInfo = _viewModel.Rebars.FirstOrDefault(a => a.Id.ToString() == lblShape.Tag.ToString());
            EleSelector.PickElement("请在Revit中选择范例钢筋", (document, element) =>
            {
                {
                    StackPanel stackPanel = lblShape.Parent as StackPanel;
                    Canvas rebarImgCanvas = stackPanel.FindChild<Canvas>("RebarImgCanvas");
                    var drawingImage = RebarHelper.CreateRebar(element, 2);
                    rebarImgCanvas.Children.Clear();
                    rebarImgCanvas.Children.Add(drawingImage);
                }
            }, rebarInfo.ReinforcedBarType);
        }

        /// <summary>
        /// These overrides have empty bodies, so these text box events do nothing in this window.
        /// </summary>
        public override void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        public override void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
        private void BtnCopy_Click(object sender, RoutedEventArgs e)
        {
            if (_viewModel.Rebars.Count(a => a.IsSelected) != 0)
            {
                bool isCopyLabel = MsgBox.Ask("是否同时复制文字编号?");
                // When several rows are selected, only the first in list order is copied. Length
                // is always copied, the text only on a yes answer, and setting DialogResult closes
                // the dialog.
                var otherRebar = _viewModel.Rebars.FirstOrDefault(a => a.IsSelected);
                if (isCopyLabel)
                {
                    TextBox.RebarText = otherRebar.RebarTextInfo;
                }
                TextBox.Length = otherRebar.Length;
                this.DialogResult = true;
            }
            else
            {
                MsgBox.Info("请先选择钢筋");
            }
        }
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        #endregion
    }
}
