/*
 * Shows a WPF SaveFileDialog behind IFileDialogService and keeps the chosen or suggested path in
 * Path, for the caller to read after ShowDialog returns.
 */
using Microsoft.Win32;
using System.IO;
namespace Lanbero.UI.Helpers
{
    /// <summary>
    /// Uses save file dialog to get a path. Provides a mockable interface for testing.
    /// </summary>
    public class FileDialogService : IFileDialogService
    {
        public string Path { get; private set; }
        public FileDialogService() => Path = "";
        public bool ShowDialog(string filter = "", string initialDirectory = "")
        {
            var saveFileDialog = new SaveFileDialog();
            if (!string.IsNullOrEmpty(filter))
            {
                saveFileDialog.Filter = filter;
            }
            if (!string.IsNullOrEmpty(initialDirectory))
            {
                // Path takes the suggested path before the dialog opens, so it keeps that value if
                // the user cancels; the dialog gets only its folder part.
                Path = initialDirectory;
                saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(initialDirectory);
            }
            // GetValueOrDefault treats a null dialog result as false.
            if (saveFileDialog.ShowDialog().GetValueOrDefault())
            {
                Path = saveFileDialog.FileName;
                return true;
            }
            return false;
        }
    }
}
