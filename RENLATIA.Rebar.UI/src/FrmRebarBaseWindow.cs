/*
 * Base window that lays out rebar settings on a canvas for derived windows. AddControl adds five
 * rows through CreateControl: four steel grade diameters and the concrete cover. Each row is a
 * caption label, a text box and an "mm" label. Each box is two-way bound to the Data indexer entry
 * keyed by its row text, so edits flow into the object in the box's data context. Empty virtual
 * event handlers let derived windows react to double-clicks, focus loss and text changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using static lorraNex.RevitUITool.XCWPFHelper;

namespace RENLATIA.Rebar.UI {
    public class FrmRebarBaseWindow : Arthas.Controls.Metro.MetroWindow {
        readonly double _textHeight = 20;
        readonly double _textWidth = 210;
        public FrmRebarBaseWindow() {
        }
        protected void AddControl(Canvas canvas, RebarCalculateViewModel rebarCalculate) {
            // Rows start at (220, 78) and step 44 down, so their tops are 78, 122, 166, 210 and
            // 254.
            double left = 220, top = 78;
            this.CreateControl(canvas, rebarCalculate, "级别钢筋直径(HPB300)", left, top);
            top += 44 * 1;
            this.CreateControl(canvas, rebarCalculate, "级别钢筋直径(HRB335)", left, top);
            top += 44 * 1;
            this.CreateControl(canvas, rebarCalculate, "级别钢筋直径(HRB400)", left, top );
            top += 44 * 1;
            this.CreateControl(canvas, rebarCalculate, "级别钢筋直径(HRB500)", left, top);
            top += 44 * 1;
            this.CreateControl(canvas, rebarCalculate, "砼保护层厚度MM", left, top);
        }

        /// <summary>
        /// A row's controls are placed relative to (left, top): the caption at top+8, the box at
        /// left+200 and top+5, and the unit label at left+300 and top+5.
        /// </summary>
        protected void CreateControl(Canvas canvas, RebarCalculateViewModel rebarCalculate ,string text,double left,double top) {
            // The labels carry Tags too: a window reads every label's Tag on the canvas and shows a
            // box's text in the label of its key.
            Label lblCCD = new Label() { Content = _.L( text), Height =30, Width = 217, Tag = text }; Canvas.SetLeft(lblCCD, left); Canvas.SetTop(lblCCD, top + 8);
            canvas.Children.Add(lblCCD);
            TextBox tbCCD = new TextBox { Height = this._textHeight, Width = this._textWidth, Tag = text }; Canvas.SetLeft(tbCCD, (left + 200)); Canvas.SetTop(tbCCD, (top + 5));
            // The path indexes Data by the raw row text, so the key on Data must match it exactly,
            // including the Chinese text and brackets.
            Binding ccdBind = new Binding("Data[" + text + "]") { Mode = BindingMode.TwoWay };//双向更新
            tbCCD.SetBinding(TextBox.TextProperty, ccdBind);
            canvas.Children.Add(tbCCD);

            var unitLabel = new Label {
                Height = 30, Width = 37,
                Content = "mm", Tag = "mm",
            };
            Canvas.SetLeft(unitLabel, (left + 300));
            Canvas.SetTop(unitLabel,(top+5));
            canvas.Children.Add(unitLabel);
        }
        /// <summary>
        /// The nearest T up the visual tree from obj, obj itself first; null past the root.
        /// </summary>
        public T GetParentObjectEx<T>(DependencyObject obj) where T : DependencyObject {
            while (obj != null && !(obj is T))
                obj = VisualTreeHelper.GetParent(obj);
            return obj as T;
        }
        /// <summary>
        /// These empty hooks are for derived windows to override.
        /// </summary>
        public virtual void LblShape_DoubleClick(object sender, MouseButtonEventArgs e) {
        }

        public virtual  void TextBox_LostFocus(object sender, RoutedEventArgs e) {
        }

        public virtual  void TextBox_TextChanged(object sender, TextChangedEventArgs e) {
        }
    }
}
