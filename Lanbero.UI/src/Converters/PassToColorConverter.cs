/*
 * Chooses one of three brushes from two boolean flags in a multi-binding. Convert checks the
 * array's length and the types of both entries before choosing, so any bad input stops at
 * UnsetValue and never reaches a brush. Only the flag pair decides which brush is returned.
 * ConvertBack throws, so the converter works in one direction only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Lanbero.UI.Converters
{
    /// <summary>
    /// The brushes are read from application resources when the converter is created, so
    /// Application.Current must already exist then.
    /// </summary>
    public class PassToColorConverter : IMultiValueConverter
    {
        /// <summary>
        /// Each default brush can be replaced through its setter after construction, and Convert
        /// returns whatever the property holds at that time.
        /// </summary>
        public SolidColorBrush Pass { get; set; } = (SolidColorBrush)Application.Current.Resources["Feature_Passed"];

        public SolidColorBrush Cancel { get; set; } = (SolidColorBrush)Application.Current.Resources["Feature_Canceled"];

        public SolidColorBrush Fail { get; set; } = (SolidColorBrush)Application.Current.Resources["Feature_Failed"];

        /// <summary>
        /// Expects [pass, canceled], both bool. Anything else gives UnsetValue.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return DependencyProperty.UnsetValue;
            }

            if (values.Length != 2)
            {
                return DependencyProperty.UnsetValue;
            }

            if (!(values[0] is bool pass))
            {
                return DependencyProperty.UnsetValue;
            }

            if (!(values[1] is bool canceled))
            {
                return DependencyProperty.UnsetValue;
            }

            if (pass && !canceled)
            {
                return Pass;
            }

            if (!pass && !canceled)
            {
                return Fail;
            }

            // This line is reached whenever canceled is true, so cancel outranks pass: [true,
            // true] and [false, true] both give Cancel.
            return Cancel;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
