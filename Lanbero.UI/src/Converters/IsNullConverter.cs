/*
 * Returns true for a null bound value and false otherwise. Converting back always returns
 * UnsetValue instead of a value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanbero.UI.Converters
{
    public class IsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
