using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Arthas.Controls.Metro;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView
{
    /// <summary>
    /// Shows the help picture of a window. The path is relative to the folder of the add-in.
    /// </summary>
    public class IntroduceWindow : MetroWindow
    {
        public IntroduceWindow(string path)
        {
            string folder = Path.GetDirectoryName(typeof(IntroduceWindow).Assembly.Location);
            Title = "说明";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = new Image
            {
                Source = new BitmapImage(new Uri(Path.Combine(folder, path), UriKind.Absolute)),
                Stretch = System.Windows.Media.Stretch.None
            };
        }
    }
}
