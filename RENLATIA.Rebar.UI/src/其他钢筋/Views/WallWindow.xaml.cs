/*
 * Handles a WPF dialog listing rebar rows from an OtherRebarViewModel, built from an element id,
 * table name and JSON, and sends one selected row back to the caller's TextBox. The view model
 * must come from the data constructor before the grid loads. On load, UpateCanvas draws the row
 * previews and binds the parameter boxes, locating controls through their Tag values with
 * GetVisualChild. Picking a sample rebar in Revit after a double-click redraws previews. Copy ends
 * the dialog with DialogResult true.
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
    public partial class WallWindow : FrmRebarBaseWindow
    {
        private OtherRebarViewModel _viewModel;

        /// <summary>
        /// Without a view model, the load and click handlers throw on _viewModel.
        /// </summary>
        public WallWindow()
        {
            InitializeComponent();
        }

        public WallWindow(TextBox textBox, int elemId, string tableName, string jsonData)
        {
            InitializeComponent();
            _viewModel = new OtherRebarViewModel(elemId, tableName, jsonData);
            this.DataContext = _viewModel;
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
            // Finds the Label whose Tag equals the row's Id text and adds the type's drawing to
            // the RebarImgCanvas in its parent StackPanel. The lookup throws on a null Tag or a
            // missing label.
            foreach (var rebarInfo in _viewModel.Rebars)
            {
                var lblShape = GetVisualChild<Label>(DgridRebarInfo, v => v.Tag.ToString() == rebarInfo.Id.ToString());

                StackPanel stackPanel = lblShape.Parent as StackPanel;
                Canvas rebarImgCanvas = stackPanel.FindChild<Canvas>("RebarImgCanvas");
                var drawingImage = RebarHelper.CreateRebar(rebarInfo.ReinforcedBarType, 2);
                rebarImgCanvas.Children.Add(drawingImage);
            }
            // Each key in Params is the shared Tag of a Label and a TextBox. The label gets the
            // value, and the box binds two-way through the path [0].BarCalculate.key, so only the
            // first row's calculation is shown and edited.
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
        /// Returns the first match in a depth-first walk: each T-typed child is tested, and if it
        /// fails its subtree is searched before moving on. If nothing matches, the result is null.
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
            // A selection is required, but the pick callback clears and redraws the preview of
            // every row, selected or not.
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
            // The row is found by its Id text; a label whose Tag matches no row leaves rebarInfo
            // null, so reading ReinforcedBarType throws. Only the clicked label's canvas is
            // redrawn.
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
        /// These overrides have empty bodies, so these events do nothing here.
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
                // Only the first selected row in list order is used. Length is always copied, and
                // the text only when the user says yes; setting DialogResult closes the dialog.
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
