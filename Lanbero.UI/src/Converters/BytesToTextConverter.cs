/*
 * Turns a used byte count and a total byte count, together with a culture, into one localized line
 * of text for a multi-binding. Each count is scaled on its own to MB, GB, TB or PB. The two unit
 * names then choose the format string, so a pair with used space in GB and total space in TB reads
 * its own "FreeSpaceGBTB" entry.
 */
using Lanbero.UI.Helpers;

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanbero.UI.Converters
{
    public class BytesToTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return null;
            }

            // Exactly three values are required: used bytes, total bytes and a CultureInfo. A null
            // count gives null, but a value of the wrong type gives UnsetValue.
            if (values.Length != 3)
            {
                return DependencyProperty.UnsetValue;
            }

            object usedBytesObj = values[0];

            if (usedBytesObj == null)
            {
                return null;
            }

            if (!(usedBytesObj is long usedBytes))
            {
                return DependencyProperty.UnsetValue;
            }

            object totalBytesObj = values[1];

            if (totalBytesObj == null)
            {
                return null;
            }

            if (!(totalBytesObj is long totalBytes))
            {
                return DependencyProperty.UnsetValue;
            }

            // The CultureInfo used for formatting comes from the third bound value, not from the
            // converter's culture argument.
            if (!(values[2] is CultureInfo cultureInfo))
            {
                return DependencyProperty.UnsetValue;
            }

            (var usedValue, string usedType) = ConvertBytes(usedBytes);
            (var totalValue, string totalType) = ConvertBytes(totalBytes);

            // Both counts are formatted into a single entry, so the resource needs an entry for
            // every unit pair that can occur, such as "FreeSpaceMBGB".
            return string.Format(cultureInfo, LocaleText.Instance["FreeSpace" + usedType + totalType], usedValue, totalValue);
        }

        /// <summary>
        /// Counts start in MB and are divided by 1024 while they stay at or above 1024, up to PB.
        /// For example, 5,368,709,120 bytes is 5120 MB, which becomes 5 GB. Any count under 1 MB
        /// stays a fraction in MB.
        /// </summary>
        private (double, string) ConvertBytes(long bytes)
        {
            double kb = 1024;

            double value = bytes / kb / kb;

            string type;

            if (value >= kb)
            {
                value /= kb;

                if (value >= kb)
                {
                    value /= kb;

                    if (value >= kb)
                    {
                        value /= kb;
                        type = "PB";
                    }
                    else
                    {
                        type = "TB";
                    }
                }
                else
                {
                    type = "GB";
                }
            }
            else
            {
                type = "MB";
            }

            return (value, type);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
