using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENLATIA.Rebar.UI.XCDIS;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// Lays out a bar setting window: its drawing on the canvas.
    /// </summary>
    public class ComColumnReinforceUI
    {
        /// <summary>
        /// Puts the drawing at <paramref name="imageUrl"/> on the canvas, filling it; a missing
        /// file leaves the canvas empty.
        /// </summary>
        public ComColumnReinforceUI(PopupImageModel model, string imageUrl, Canvas canvas, ComboBox calMethod, Window window)
        {
            canvas.Children.Clear();
            ImageSource source = imageUrl.ToImageSource();
            if (source == null)
            {
                return;
            }
            var image = new Image { Source = source };
            image.Width = canvas.ActualWidth > 0 ? canvas.ActualWidth : canvas.Width;
            canvas.Children.Add(image);
        }
    }
}
