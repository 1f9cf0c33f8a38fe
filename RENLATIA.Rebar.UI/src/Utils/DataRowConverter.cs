using System;
using System.Globalization;
using System.Windows.Data;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// Whether a row's value equals the parameter (the selected row's number): the grid
    /// highlights that row.
    /// </summary>
    public class DataRowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
