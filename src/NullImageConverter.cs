/*
 * Passes non-null binding values through unchanged and turns null into
 * DependencyProperty.UnsetValue, so WPF falls back to the target's fallback or default value.
 */
using System;
using System.Windows;

namespace Jalmenex.GeneralData
{
    public sealed class NullImageConverter: System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value ?? DependencyProperty.UnsetValue;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
