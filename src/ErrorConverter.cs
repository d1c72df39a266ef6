/*
 * Turns a binding's validation error collection into the first error's content for display, one
 * way only.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Jalmenex.GeneralData
{
    public sealed class ErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var errors = value as ReadOnlyObservableCollection<ValidationError>;

            // Anything other than a non-empty error collection, including null, yields an empty
            // string rather than null.
            if (errors != null && errors.Count != 0)
            {
                return errors[0].ErrorContent;
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
