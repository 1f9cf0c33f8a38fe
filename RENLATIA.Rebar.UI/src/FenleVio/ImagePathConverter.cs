/*
 * A one-way WPF converter that turns a bound value into an image path under a set directory.
 */
using System;
using System.Windows.Data;

namespace RENLATIA.Rebar.UI.FenleVio
{
    public class ImagePathConverter : System.Windows.Data.IValueConverter
    {
        public string ImageDirectory { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // No separator is added, so ImageDirectory "Images/" and value "a.png" give
            // "Images/a.png"; a null value gives just the directory.
            return ImageDirectory + value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
