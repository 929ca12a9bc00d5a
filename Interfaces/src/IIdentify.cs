using System.Collections.Generic;

namespace Interfaces
{
    /// <summary>
    /// Reads a drive's identify data; execute fills DeviceInformationItems.
    /// </summary>
    public abstract class IIdentify : IFeature
    {
        public List<DeviceInformationItem> DeviceInformationItems { get; } = new List<DeviceInformationItem>();
    }
}
