/*
 * A runnable firmware update that reports current and target firmware strings, whether firmware is
 * available, and whether a forced restart is needed.
 */
using Lanbero.UI.Features;

namespace Lanbero.UI.FirmwareUpdates
{
    public interface IFirmwareUpdate : IRunnableFeature
    {
        bool FirmwareAvailable { get; }
        bool ForceRestartRequired { get; }
        string Firmware { get; }
        string TargetFirmware { get; }
    }
}
