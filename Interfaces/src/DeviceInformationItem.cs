using System.Collections.Generic;

namespace Interfaces
{
    /// <summary>
    /// One word of identify data with its described bits.
    /// </summary>
    public class DeviceInformationItem
    {
        public string Word { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public List<DeviceInformationItemBit> Bits { get; } = new List<DeviceInformationItemBit>();
    }

    /// <summary>
    /// One bit ("Bit n") or byte ("Byte n") of an identify word.
    /// </summary>
    public class DeviceInformationItemBit
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
    }
}
