/*
 * Presents a diagnostic scan feature to the view. It provides a command to cancel, an asynchronous
 * command to run, a full-scan toggle and the scans split by type. The commands call straight into
 * the feature, which does the work and raises its own state changes.
 */
using Microsoft.Extensions.Logging;

using MvvmHelpers.Commands;
using MvvmHelpers.Interfaces;

using Prism.Commands;

using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;

using System.Collections.Generic;
using System.Linq;

namespace Lanbero.UI.DiagnosticScans
{
    public class DiagnosticScanViewModel : FeatureViewModel<IDiagnosticScan, DiagnosticScanViewModel>
    {
        public DiagnosticScanViewModel(IDevice device, IDiagnosticScan feature, ILogger<DiagnosticScanViewModel> logger, IFeatureViewModelFactory<IDiagnosticScan, DiagnosticScanViewModel> featureViewModelFactory)
            : base(device, feature, featureViewModelFactory)
        {
            CancelCommand = new DelegateCommand(() =>
            {
                logger.LogDebug("Cancel requested");
                Feature.Cancel();
            });

            RunCommand = new AsyncCommand(async () =>
            {
                logger.LogDebug("Running feature");
                await Feature.Run();
            });
        }

        /// <summary>
        /// Full scan is the inverse of the feature's FastScan, so setting this true sets FastScan
        /// false. This property raises its own change because the feature raises FastScan, not
        /// IsFullScan.
        /// </summary>
        public bool IsFullScan { get => !Feature.FastScan; set { Feature.FastScan = !value; RaisePropertyChanged(nameof(IsFullScan)); } }

        public IAsyncCommand RunCommand { get; }

        public System.Windows.Input.ICommand CancelCommand { get; }

        /// <summary>
        /// Both scan lists are filtered from Feature.Scans on each read, and no change notification
        /// is raised for them here.
        /// </summary>
        public IEnumerable<IDataIntegrityScan> DataIntegrityScans => Feature.Scans.OfType<IDataIntegrityScan>();

        public IEnumerable<IReadScan> ReadScans => Feature.Scans.OfType<IReadScan>();
    }
}
