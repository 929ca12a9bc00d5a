/*
 * Shows a file dialog with an optional filter and start directory, returns a bool and exposes Path
 * afterward.
 */
namespace Lanbero.UI.Helpers
{
    public interface IFileDialogService
    {
        string Path { get; }
        bool ShowDialog(string filter = "", string initialDirectory = "");
    }
}
