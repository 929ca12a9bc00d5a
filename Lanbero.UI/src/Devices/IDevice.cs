/*
 * Describes a drive or RAID volume as the views bind to it, with the legacy Interfaces.IDevice
 * behind it reachable through LegacyDevice. Only SelectedFeature is settable. Everything else is
 * read-only for callers, and INotifyPropertyChanged lets bindings follow changes. Members holds
 * this same interface, so RAID members are full devices with their own features.
 */
using Lanbero.UI.Features;

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanbero.UI.Devices
{
    /// <summary>
    /// One drive or RAID volume with its members, partitions and features.
    /// </summary>
    public interface IDevice : INotifyPropertyChanged, IDisposable
    {
        string DriverDescription { get; }
        string DriverManufacturer { get; }
        string DriverProvider { get; }
        string DriverVersion { get; }
        ICollection<IFeature> Features { get; }
        string Firmware { get; }
        bool HasSubDevices { get; }
        bool IsNVMe { get; }
        bool IsRAIDMember { get; }
        bool IsRunning { get; }
        bool IsSMI { get; }
        bool IsVolume { get; }
        bool Lanbero { get; }
        Interfaces.IDevice LegacyDevice { get; }
        IList<IDevice> Members { get; }
        string ModelNumber { get; }
        ICollection<IPartition> Partitions { get; }
        string Product { get; }
        string ProductProtocol { get; }
        bool SecurityFrozen { get; }
        IFeature SelectedFeature { get; set; }
        string SerialNumber { get; }
        string TDKMarketingString { get; }
    }
}
