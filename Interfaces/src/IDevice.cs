/*
 * Holds the shared fields of a legacy drive, RAID volume or partition entry, read through the
 * getters and filled only by a deriving class, since every setter is protected. The class is
 * abstract and disposable, and what Dispose releases is left to each subclass.
 */
using System;
using System.Collections.Generic;

namespace Interfaces
{
    /// <summary>
    /// A legacy drive, RAID volume or partition entry. Members holds RAID members and partition
    /// entries alike; a PartitionFreeSpace of -1 means there is no partition data.
    /// </summary>
    public abstract class IDevice : IDisposable
    {
        /// <summary>
        /// Members is created with the object and has no setter, so a subclass adds to this one
        /// list rather than replacing it.
        /// </summary>
        public List<IDevice> Members { get; } = new List<IDevice>();
        /// <summary>
        /// MemberCount and SubDeviceCount are set on their own, so nothing here keeps them equal to
        /// Members.Count or to the number of RAID members.
        /// </summary>
        public int MemberCount { get; protected set; }
        public int SubDeviceCount { get; protected set; }
        public bool RAID { get; protected set; }
        public bool RAIDMember { get; protected set; }
        public bool Lanbero { get; protected set; }
        public bool SMI { get; protected set; }
        public bool IsNVMe { get; protected set; }
        public bool SecurityFrozen { get; protected set; }
        /// <summary>
        /// The strings start empty rather than null, so a reader gets "" for any field a subclass
        /// never sets.
        /// </summary>
        public string ModelNumber { get; protected set; } = "";
        public string SerialNumber { get; protected set; } = "";
        public string Firmware { get; protected set; } = "";
        public string Product { get; protected set; } = "";
        public string ProductProtocol { get; protected set; } = "";
        public string TDKMarketingString { get; protected set; } = "";
        public string DriverDescription { get; protected set; } = "";
        public string DriverManufacturer { get; protected set; } = "";
        public string DriverProvider { get; protected set; } = "";
        public string DriverVersion { get; protected set; } = "";
        public string PartitionLetter { get; protected set; } = "";
        public string PartitionFileSystem { get; protected set; } = "";
        public long PartitionFreeSpace { get; protected set; } = -1;
        public long PartitionSize { get; protected set; }
        /// <summary>
        /// Set separately from PartitionSize, not computed from it in this class.
        /// </summary>
        public double PartitionSizeGB { get; protected set; }

        public abstract void Dispose();
    }
}
