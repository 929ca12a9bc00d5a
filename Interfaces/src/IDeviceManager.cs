using System.Collections.Generic;

namespace Interfaces
{
    /// <summary>
    /// Finds the drives of this computer; GetDevices returns what the last Scan found.
    /// </summary>
    public abstract class IDeviceManager
    {
        public abstract void Scan();

        public abstract List<IDevice> GetDevices();
    }
}
