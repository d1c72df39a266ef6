/*
 * Maps a binding value to Visible or Collapsed depending on whether it is null. When a converter
 * parameter names a property, that property's value is tested instead.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Jalmenex.GeneralData
{
    public sealed class NullToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && parameter != null)
            {
                // The parameter is read as a property name on the runtime type of the value.
                var prop = value.GetType().GetProperty(parameter as String);
                value = prop.GetValue(value, null);
            }
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
