/*
 * Adapts the generic feature view model container to diagnostic scans. The device list, the
 * factory typed on IDiagnosticScan and DiagnosticScanViewModel, the logger and a device filter all
 * go to the base constructor, and this class adds no state of its own.
 */
using Microsoft.Extensions.Logging;

using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;

namespace Lanbero.UI.DiagnosticScans
{
    public class DiagnosticScanContainerViewModel : FeatureViewModelContainer<IDiagnosticScan, DiagnosticScanViewModel>
    {
        /// <summary>
        /// Only devices accepted by MASFeatures.IsLanbero get a diagnostic scan view model.
        /// </summary>
        public DiagnosticScanContainerViewModel(IDeviceList devices, IFeatureViewModelFactory<IDiagnosticScan, DiagnosticScanViewModel> featureViewModelFactory, ILogger<DiagnosticScanContainerViewModel> logger)
            : base(devices, featureViewModelFactory, logger, d => MASFeatures.IsLanbero(d))
        {
        }
    }
}
