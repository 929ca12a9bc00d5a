/*
 * Multi-binding converter that returns true only when the first two values are both doubles and
 * the first is at least the second. A null array, fewer than two values or any non-double value
 * gives false.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanbero.UI.Converters
{
    public class GreaterThanEqualConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2)
            {
                return false;
            }

            // A boxed int or other numeric type fails this double pattern, so it yields false
            // rather than being compared.
            if (values[0] is double value1)
            {
                if (values[1] is double value2)
                {
                    return value1 >= value2;
                }
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
