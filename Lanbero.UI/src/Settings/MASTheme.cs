/*
 * The two selectable themes, light and dark, held by IAppSettings.Theme.
 */
namespace Lanbero.UI.Settings
{
    public enum MASTheme
    {
        Light,
        Dark
    }
}
