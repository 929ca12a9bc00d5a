/*
 * Shows the given content and asynchronously yields an untyped object result.
 */
using System.Threading.Tasks;

namespace Lanbero.UI.Helpers
{
    public interface IDialogHost
    {
        Task<object> Show(object content);
    }
}
