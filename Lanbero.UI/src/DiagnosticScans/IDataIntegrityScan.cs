/*
 * A scan that may target a partition, given both as an object and by letter.
 */
using Lanbero.UI.Devices;

namespace Lanbero.UI.DiagnosticScans
{
    public interface IDataIntegrityScan : IScan
    {
        bool HasPartition { get; }
        string PartitionLetter { get; }
        IPartition Partition { get; }
    }
}
