/*
 * Backs a WPF dialog that shows rebar rows held by an OtherRebarViewModel, built from an element
 * id, table name and JSON, and returns one chosen row to the calling window. The constructor with
 * arguments sets up the view model and DataContext. The grid's Loaded event then draws each row's
 * preview and binds the parameter text boxes, finding controls by Tag with GetVisualChild.
 * Double-clicks redraw previews from a rebar picked in Revit. Copy writes Length, and optionally
 * the text, to the base window's TextBox.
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
    public partial class FloorWindow : FrmRebarBaseWindow
    {
        private OtherRebarViewModel _viewModel;

        /// <summary>
        /// _viewModel stays null here, so every handler that reads it would throw.
        /// </summary>
        public FloorWindow()
        {
            InitializeComponent();
        }

        public FloorWindow(TextBox textBox, int elemId, string tableName, string jsonData)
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
            // Draws each row's preview into the RebarImgCanvas beside the Label tagged with that
            // row's Id. A missing label throws at lblShape.Parent, and any Label or TextBox with a
            // null Tag throws inside the predicate.
            foreach (var rebarInfo in _viewModel.Rebars)
            {
                var lblShape = GetVisualChild<Label>(DgridRebarInfo, v => v.Tag.ToString() == rebarInfo.Id.ToString());

                StackPanel stackPanel = lblShape.Parent as StackPanel;
                Canvas rebarImgCanvas = stackPanel.FindChild<Canvas>("RebarImgCanvas");
                var drawingImage = RebarHelper.CreateRebar(rebarInfo.ReinforcedBarType, 2);
                rebarImgCanvas.Children.Add(drawingImage);
            }

            // Each Params entry's key is the Tag shared by a name Label and a TextBox. The label
            // shows the entry's value, and the box binds two-way to BarCalculate.key on row 0, so
            // all boxes edit the first row's calculation.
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
                // The binding sets Source explicitly, so this DataContext does not change what the
                // binding reads; it only gives any other DataContext-based bindings on the box the
                // Rebars collection.
                textBox.DataContext = _viewModel.Rebars;
                textBox.SetBinding(TextBox.TextProperty, bding);
            }
        }

        /// <summary>
        /// Depth-first, in child order: a T-typed child that satisfies the predicate ends the
        /// search, otherwise its subtree is searched before the next sibling. The result is null if
        /// no node matches.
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
            // The selection check only gates the pick. The callback then replaces the preview of
            // every row with the picked element's shape.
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
            // Matches the row by comparing its Id text with the label's Tag. If none matches,
            // rebarInfo is null and reading ReinforcedBarType throws before the pick. The callback
            // redraws only this label's canvas.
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
                },rebarInfo.ReinforcedBarType);
        }

        /// <summary>
        /// These overrides have empty bodies, so these events have no effect in this window.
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
                // Takes the first selected row in list order. RebarTextInfo is copied only if the
                // user agrees, Length always, and DialogResult true then closes the dialog.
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
            // Closes the dialog as cancelled without writing to TextBox.
            this.DialogResult = false;
        }
        #endregion
    }
}
