/*
 * Wraps one legacy device for the UI and builds a tree from its members. Members flagged as RAID
 * members become nested Device objects, built recursively with the same factory and logger. All
 * other members become Partition objects. After that, one feature per supported feature of each
 * category is created through the factory, with this device passed in. Most properties read
 * straight through to LegacyDevice, so their values follow the legacy object. Dispose tears down
 * the legacy device, the features and the nested members.
 */
using Microsoft.Extensions.Logging;

using Prism.Events;

using Lanbero.UI.Features;
using Lanbero.UI.Helpers;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Lanbero.UI.Devices
{
    public class Device : NotifyBase, IDevice
    {
        private bool disposedValue;

#pragma warning disable CA2213 // Disposable fields should be disposed
        private IFeature selectedFeature;
#pragma warning restore CA2213 // Disposable fields should be disposed

        public ICollection<IFeature> Features { get; } = new ObservableCollection<IFeature>();

        public IList<IDevice> Members { get; } = new ObservableCollection<IDevice>();

        public ICollection<IPartition> Partitions { get; } = new ObservableCollection<IPartition>();

        public Device(Interfaces.IDevice legacyDevice, IEventAggregator eventAggregator, IFeatureFactory featureFactory, ILogger<Device> logger)
        {
            LegacyDevice = legacyDevice;

            // Each legacy member goes into exactly one of the two lists, Members or Partitions,
            // depending on its RAIDMember flag.
            foreach (var member in legacyDevice.Members)
            {
                if (member.RAIDMember)
                {
                    var memberDevice = new Device(member, eventAggregator, featureFactory, logger);

                    // Members flagged Lanbero come first. Because each one is inserted at 0,
                    // their order is reversed; the others keep their listed order.
                    if (member.Lanbero)
                    {
                        Members.Insert(0, memberDevice);
                    }
                    else
                    {
                        Members.Add(memberDevice);
                    }
                }
                else
                {
                    Partitions.Add(new Partition(member));
                }
            }

            // Features are created in category order, then in each category's supported order.
            // They are built after Members and Partitions are filled, so the factory receives a
            // device whose tree is already complete.
            foreach (var category in MASFeatures.Categories)
            {
                foreach (var feature in category.SupportedFeatures)
                {
                    Features.Add(featureFactory.Create(feature.FeatureType, this));
                }
            }

            // Logging runs last so that the logged properties, members and partitions show the
            // fully built device.
            logger.LogDebug("Creating device: " + SerialNumber);
            logger.LogProperties(this, "  ");
            
            foreach(var device in Members)
            {
                logger.LogDebug("  Has member: " + device.SerialNumber);
            }
            
            foreach(var partition in Partitions)
            {
                logger.LogDebug("  Has partition: " + partition.Letter);
                logger.LogProperties(partition, "    ");
            }
        }

        [Log]
        public string DriverDescription => LegacyDevice.DriverDescription;

        [Log]
        public string DriverManufacturer => LegacyDevice.DriverManufacturer;

        [Log]
        public string DriverProvider => LegacyDevice.DriverProvider;

        [Log]
        public string DriverVersion => LegacyDevice.DriverVersion;

        [Log]
        public string Firmware => LegacyDevice.Firmware;

        /// <summary>
        /// This reads the legacy sub-device count and does not count the Members collection.
        /// </summary>
        [Log]
        public bool HasSubDevices => LegacyDevice.SubDeviceCount > 0;

        [Log]
        public bool Lanbero => LegacyDevice.Lanbero;

        [Log]
        public bool IsNVMe => LegacyDevice.IsNVMe;

        [Log]
        public bool IsRAIDMember => LegacyDevice.RAIDMember;

        [Log]
        public bool IsSMI => LegacyDevice.SMI;

        /// <summary>
        /// IsVolume maps to the legacy RAID flag, while IsRAIDMember maps to RAIDMember. A volume's
        /// RAIDMember children are the entries gathered into Members.
        /// </summary>
        [Log]
        public bool IsVolume => LegacyDevice.RAID;

        public Interfaces.IDevice LegacyDevice { get; }

        [Log]
        public string ModelNumber => LegacyDevice.ModelNumber;

        [Log]
        public string ProductProtocol => LegacyDevice.ProductProtocol;

        [Log]
        public string SerialNumber => LegacyDevice.SerialNumber;

        [Log]
        public string TDKMarketingString => LegacyDevice.TDKMarketingString;

        [Log]
        public bool SecurityFrozen => LegacyDevice.SecurityFrozen;

        /// <summary>
        /// This is worked out on every read, and no change notification is raised for it here. It
        /// is true when any feature that implements IRunnableFeature reports that it is running.
        /// </summary>
        public bool IsRunning => Features.Any(f => (f is IRunnableFeature rFeature) && rFeature.IsRunning);

        public IFeature SelectedFeature
        {
            get => selectedFeature;
            set
            {
                SetProperty(ref selectedFeature, value);
            }
        }
        public string Product => LegacyDevice.Product;

        /// <summary>
        /// The disposedValue flag makes teardown run once. The legacy device is disposed first,
        /// then each feature and each nested member, and both of those collections are emptied.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    LegacyDevice.Dispose();

                    foreach (IFeature feature in Features)
                    {
                        feature.Dispose();
                    }

                    Features.Clear();

                    foreach (IDevice member in Members)
                    {
                        member.Dispose();
                    }

                    Members.Clear();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
