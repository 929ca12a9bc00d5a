/*
 * Observable app settings: a Celsius flag, a light or dark theme, and the current culture.
 */
using System.ComponentModel;
using System.Globalization;

namespace Lanbero.UI.Settings
{
    public interface IAppSettings : INotifyPropertyChanged
    {
        bool Celsius { get; set; }
        MASTheme Theme { get; set; }
        CultureInfo CurrentCulture { get; set; }
    }
}
