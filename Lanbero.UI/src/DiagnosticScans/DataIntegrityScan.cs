using Microsoft.Extensions.Logging;

using Prism.Events;

using Lanbero.UI.Devices;
using Lanbero.UI.Features;

namespace Lanbero.UI.DiagnosticScans
{
    /// <summary>
    /// Checks the data of one partition, or of the whole drive when partition is null, through the
    /// legacy scan.
    /// </summary>
    public class DataIntegrityScan : Feature<Interfaces.IDiagnosticScan>, IDataIntegrityScan
    {
        public DataIntegrityScan(IDevice device, IPartition partition, Interfaces.IDevice legacyDevice, IEventAggregator eventAggregator, ILogger<DataIntegrityScan> logger)
            : base(device, new ManagedTDK.DiagnosticScan(legacyDevice, false), eventAggregator, logger, false)
        {
            Partition = partition;
        }

        public bool FastScan { get => LegacyFeature.FastScan; set => LegacyFeature.FastScan = value; }

        public bool HasPartition => Partition != null;

        public string PartitionLetter => Partition?.Letter;

        public IPartition Partition { get; }
    }
}
