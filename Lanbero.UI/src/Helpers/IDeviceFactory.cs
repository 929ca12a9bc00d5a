/*
 * Builds a UI-level IDevice from an Interfaces.IDevice legacy device.
 */
using Lanbero.UI.Devices;

namespace Lanbero.UI.Helpers
{
    public interface IDeviceFactory
    {
        IDevice Create(Interfaces.IDevice legacyDevice);
    }
}
