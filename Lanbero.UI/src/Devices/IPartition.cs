/*
 * Read-only description of a partition: its letter, file system, size, used and free space, a
 * double size figure, and its legacy device.
 */
namespace Lanbero.UI.Devices
{
    public interface IPartition
    {
        string FileSystem { get; }
        long FreeSpace { get; }
        Interfaces.IDevice LegacyDevice { get; }
        string Letter { get; }
        long Size { get; }
        double SizeGB { get; }
        long UsedSpace { get; }
    }
}
