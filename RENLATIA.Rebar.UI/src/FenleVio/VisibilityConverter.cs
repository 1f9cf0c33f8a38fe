/*
 * A WPF converter that maps bool to Visibility and back in bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace RENLATIA.Rebar.UI.FenleVio
{
    [ValueConversion(typeof(Boolean), typeof(Visibility))]
    public class VisibilityConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
                return (bool)value ? Visibility.Visible : Visibility.Collapsed;
            else
                return Binding.DoNothing;
        }
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Visibility)
                return ((Visibility)value == Visibility.Visible);
            else
                return Binding.DoNothing;
        }
    }
}
