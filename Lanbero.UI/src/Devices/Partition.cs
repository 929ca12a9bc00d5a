using Interfaces;

using Lanbero.UI.Helpers;

namespace Lanbero.UI.Devices
{
    /// <summary>
    /// A read-only wrapper over one non-RAID member entry of a device.
    /// </summary>
    public class Partition : IPartition
    {
        private readonly Interfaces.IDevice legacyDevicePartition;

        public Partition(Interfaces.IDevice legacyDevicePartition)
        {
            this.legacyDevicePartition = legacyDevicePartition;
        }

        [Log]
        public string FileSystem => legacyDevicePartition.PartitionFileSystem;

        [Log]
        public long FreeSpace => legacyDevicePartition.PartitionFreeSpace;

        public Interfaces.IDevice LegacyDevice => legacyDevicePartition;

        /// <summary>
        /// A letter "C" shows as "C:\".
        /// </summary>
        [Log]
        public string Letter => legacyDevicePartition.PartitionLetter + ":\\";

        [Log]
        public long Size => legacyDevicePartition.PartitionSize;

        [Log]
        public double SizeGB => legacyDevicePartition.PartitionSizeGB;

        /// <summary>
        /// This is computed, not read from the entry. Size 500 with 200 free gives 300.
        /// </summary>
        [Log]
        public long UsedSpace => Size - FreeSpace;
    }
}
