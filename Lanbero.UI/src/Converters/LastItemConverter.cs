/*
 * Multi-binding converter that tells whether an item is the last entry of an ItemsControl. The
 * first value is the item, the second is the control and the third must be an int. Any missing or
 * mismatched input, or an empty control, gives UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanbero.UI.Converters
{
    public class LastItemConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return DependencyProperty.UnsetValue;
            }

            if (values.Length != 3)
            {
                return DependencyProperty.UnsetValue;
            }

            object valueObj = values[0];

            if (valueObj == null)
            {
                return DependencyProperty.UnsetValue;
            }

            if (!(values[1] is ItemsControl list))
            {
                return DependencyProperty.UnsetValue;
            }

            if (list.Items.Count == 0)
            {
                return DependencyProperty.UnsetValue;
            }

            // Only the type of the third value is checked. Until that value is an int, the result
            // stays UnsetValue.
            if (!(values[2] is int))
            {
                return DependencyProperty.UnsetValue;
            }

            object lastItem = list.Items[list.Items.Count - 1];

            // This is object reference equality. A boxed value type that is equal to the last item
            // but is a different box gives false.
            return valueObj == lastItem;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
