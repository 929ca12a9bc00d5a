using System.Threading.Tasks;

namespace Lanbero.UI.Helpers
{
    /// <summary>
    /// Shows a new view of type T in the dialog host.
    /// </summary>
    public class Prompt<T> : IPrompt where T : new()
    {
        private readonly IDialogHost dialogHost;

        public Prompt(IDialogHost dialogHost)
        {
            this.dialogHost = dialogHost;
        }

        public Task<object> Show() => dialogHost.Show(new T());
    }
}
