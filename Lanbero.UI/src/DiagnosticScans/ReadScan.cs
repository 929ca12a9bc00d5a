/*
 * Wraps a new ManagedTDK.DiagnosticScan of the legacy device as a runnable feature that starts
 * with HasRun false. FastScan reads and writes the scan's own flag, so the two never disagree.
 */
using Microsoft.Extensions.Logging;

using Prism.Events;

using Lanbero.UI.Devices;
using Lanbero.UI.Features;

namespace Lanbero.UI.DiagnosticScans
{
    /// <summary>
    /// Reads the whole drive through the legacy scan.
    /// </summary>
    public class ReadScan : Feature<Interfaces.IDiagnosticScan>, IReadScan
    {
        public ReadScan(IDevice device, Interfaces.IDevice legacyDevice, IEventAggregator eventAggregator, ILogger<ReadScan> logger)
            : base(device, new ManagedTDK.DiagnosticScan(legacyDevice, false), eventAggregator, logger, false)
        {
        }

        public bool FastScan { get => LegacyFeature.FastScan; set => LegacyFeature.FastScan = value; }
    }
}
