using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanbero.UI.Devices
{
    /// <summary>
    /// Builds a short, one-way display title from a device.
    /// </summary>
    public class DeviceTitleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a device gives UnsetValue, so the binding falls back.
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return DependencyProperty.UnsetValue;
            }

            if (!(value is IDevice device))
            {
                return DependencyProperty.UnsetValue;
            }

            // The marketing string is preferred, with " Series" removed; otherwise the model
            // number is used. For example, "Lanbero(R) X Series" becomes "X" once the prefix is
            // stripped.
            string title = string.IsNullOrWhiteSpace(device.TDKMarketingString) ? device.ModelNumber : device.TDKMarketingString.Replace(" Series", "");

            return title.Replace("Lanbero(R) ", "")
                      .Replace("Lanbero ", "")
                      .Replace("Lanbero ", "")
                ;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
