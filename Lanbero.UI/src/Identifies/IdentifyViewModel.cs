/*
 * Holds one device's identify data, with a command to rerun the feature and a command to export
 * through the export service. The export builds sst options from the device, asks for a save path
 * with a filter for the chosen format, and shows the warning prompt when the export reports
 * failure.
 */
using Microsoft.Extensions.Logging;
using MvvmHelpers.Commands;
using MvvmHelpers.Interfaces;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using System;
using Unity;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Identify wpf wrapper.
    /// </summary>
    public class IdentifyViewModel : FeatureViewModel<IIdentify, IdentifyViewModel>
    {
        public IAsyncCommand<Format> ExportCommand { get; }
        public IAsyncCommand RefreshCommand { get; }
        public IdentifyViewModel(IDevice device, IIdentify feature, ILogger<IdentifyViewModel> logger, IFileDialogService dialog, IExportService export, [Dependency(nameof(Identify))] IPrompt warningPrompt, IFeatureViewModelFactory<IIdentify, IdentifyViewModel> featureViewModelFactory) : base(device, feature, featureViewModelFactory)
        {
            RefreshCommand = new AsyncCommand(async () =>
            {
                logger.LogDebug($"Refreshing identify data for {device.ModelNumber}");
                await Feature.Run();
            });
            ExportCommand = new AsyncCommand<Format>(async (type) =>
            {
                logger.LogDebug($"Exporting identify data for {device.ModelNumber}");
                // For example, an NVMe device with serial AB"12 gives -identify -nvmecontroller
                // -ssd "AB12" once the quote inside the serial is removed.
                var options = device.IsNVMe ? "-identify -nvmecontroller" : "-identify";
                if (!string.IsNullOrEmpty(device.SerialNumber))
                {
                    // Double quotes are removed from the serial, so it cannot close the quoted
                    // argument early.
                    options += " -ssd \"" + device.SerialNumber.Replace("\"", "") + "\"";
                }
                // For the xml format the filter reads "xml file (*.xml)|*.xml| All Files
                // (*.*)|*.*".
                var filter = $"{type} file (*.{type})|*.{type}| All Files (*.*)|*.*";
                // Cancelling the dialog ends the command with no export and no prompt.
                if (dialog.ShowDialog(filter))
                {
                    var succeeded = await export.Export(options, type, dialog.Path);
                    if (!succeeded)
                    {
                        await warningPrompt.Show();
                    }
                }
            });
        }
    }
}
