/*
 * Shows column stirrup rows in a grid and draws a sample background image for one row on a canvas.
 * Setting StirrupSettings binds the rows to the grid. DrawStirrup then switches the same grid to
 * that row's StirrupDetails, clears the canvas and adds one image whose size comes from the row's
 * BImage and HImage strings. SelectStirrups builds a set of the current rows that holds one row
 * per Number. The thumb handlers move a dragged thumb through its TranslateTransform and write its
 * position into the tooltip.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.XCDIS;
using RENLATIA.Rebar.UI.StirrUps;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// ColumnStirrupControl.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnStirrupControl : UserControl
    {
        public ColumnStirrupControl()
        {
            InitializeComponent();
        }

        private ObservableCollection<XcColumnStirrup> stirrupSettings;

        /// <summary>
        /// The stirrup rows: setting them shows them in the grid.
        /// </summary>
        public ObservableCollection<XcColumnStirrup> StirrupSettings
        {
            get { return stirrupSettings; }
            set
            {
                stirrupSettings = value;
                // The grid is bound to the collection itself, so rows added or removed later
                // appear at once; DrawStirrup replaces this binding without changing the field.
                this.gd_stirrup.ItemsSource = value;
            }
        }

        /// <summary>
        /// The row being edited, and its index in StirrupSettings.
        /// </summary>
        public XcColumnStirrup SelectedStirrupSettings { get; set; }

        public int SelectedRow { get; set; }

        /// <summary>
        /// The rows, compared by Number: a row counts as in the set when a row of its Number is.
        /// </summary>
        public HashSet<XcColumnStirrup> SelectStirrups =>
            new HashSet<XcColumnStirrup>(StirrupSettings ?? new ObservableCollection<XcColumnStirrup>(), new SameNumber());

        /// <summary>
        /// Two rows are equal when their Numbers match, and two nulls are also equal; for rows
        /// numbered 1, 2, 2, SelectStirrups holds two rows and keeps the first row numbered 2.
        /// </summary>
        private class SameNumber : IEqualityComparer<XcColumnStirrup>
        {
            public bool Equals(XcColumnStirrup x, XcColumnStirrup y) => x?.Number == y?.Number;

            /// <summary>
            /// The Number is used as the hash, so rows that Equals treats as the same always land
            /// in the same bucket.
            /// </summary>
            public int GetHashCode(XcColumnStirrup obj) => obj.Number;
        }

        private void stirrupDatagrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Headers count from 1: the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        public void DrawStirrup(XcColumnStirrup data)
        {
            foreach (var item in data.StirrupDetails)
            {
                // IsOnlyOne is cleared on every detail of the row before the details are shown.
                item.IsOnlyOne = false;
            }

            // From here on the grid lists this row's details rather than the stirrup rows, until
            // StirrupSettings is set again.
            CollectionViewSource cv = new CollectionViewSource();
            cv.Source = data.StirrupDetails;
            this.gd_stirrup.ItemsSource = cv.View;

            // 绘制示例背景
            this.canvas.Children.Clear();
            // The canvas was just cleared, so after this call it holds only the image added here.
            GetSuitBH(data.BImage, data.HImage);
        }

        private void GetSuitBH(string BImage, string HImage)
        {
            Image bi = null;
            double b = BImage.ToDouble(), h = HImage.ToDouble();
            // Sizes within 0.00001 of each other count as square: "300" and "300" give a 300 by
            // 300 image before scaling, while "300" and "500" give width from 300 and height from
            // 500.
            if (Math.Abs(b - h) < 0.00001)
            {
                bi = new System.Windows.Controls.Image()
                {
                    Source = BImage.ToImageSource(),
                    Width = b.AdaptToScaleValue(),
                    Height = b.AdaptToScaleValue()
                };
            }
            else
            {
                bi = new System.Windows.Controls.Image()
                {
                    Source = BImage.ToImageSource(),
                    Width = b.AdaptToScaleValue(),
                    Height = h.AdaptToScaleValue()
                };
            }
            // Both branches use the BImage string as the picture source.
            this.canvas.Children.Add(bi);
        }

        private void thumb1_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // The change is added to the thumb's existing offset; a thumb without a
            // TranslateTransform does not move.
            TranslateTransform transform = ((UIElement)sender).RenderTransform as TranslateTransform;
            if (transform == null) return;
            transform.X += e.HorizontalChange;
            transform.Y += e.VerticalChange;
        }

        private void thumb1_DragStarted(object sender, DragStartedEventArgs e)
        {
            Thumb thumb = (Thumb)sender;
            TranslateTransform transform = thumb.RenderTransform as TranslateTransform;
            if (transform == null) return;
            // The tooltip shows the offset at the start of the drag; DragCompleted replaces it
            // with the final offset.
            thumb.ToolTip = string.Format("Drag started at : {0}", "(" + transform.X + "," + transform.Y + ")");
        }

        private void thumb1_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            Thumb thumb = (Thumb)sender;
            TranslateTransform transform = thumb.RenderTransform as TranslateTransform;
            if (transform == null) return;
            thumb.ToolTip = string.Format("Drag Completed at : {0}", "(" + transform.X + "," + transform.Y + ")");
        }
    }
}
