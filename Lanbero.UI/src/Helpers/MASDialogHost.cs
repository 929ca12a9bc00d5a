/*
 * Forwards content to the Material Design DialogHost.Show, giving IDialogHost callers a
 * replaceable way to show a dialog and await its result.
 */
using System.Threading.Tasks;
using MaterialDesignThemes.Wpf;
namespace Lanbero.UI.Helpers
{
    public class MASDialogHost : IDialogHost
    {
        public Task<object> Show(object content) => MaterialDesignThemes.Wpf.DialogHost.Show(content);
    }
}
