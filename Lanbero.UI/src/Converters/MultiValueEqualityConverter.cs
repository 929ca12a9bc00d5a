/*
 * Returns true when every value is the same reference as the first, and null when the array itself
 * is null. An empty array yields true because All holds on no elements. Boxed equal numbers in
 * separate boxes compare false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Lanbero.UI.Converters
{
    public class MultiValueEqualityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            object first = values?.FirstOrDefault();

            return values?.All(v => v == first);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
