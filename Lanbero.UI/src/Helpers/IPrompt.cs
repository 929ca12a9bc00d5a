/*
 * A prompt that shows itself and asynchronously yields an untyped result.
 */
using System.Threading.Tasks;

namespace Lanbero.UI.Helpers
{
    public interface IPrompt
    {
        Task<object> Show();
    }
}
