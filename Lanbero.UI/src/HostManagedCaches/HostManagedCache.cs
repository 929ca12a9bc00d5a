/*
 * Adapts the ManagedTDK host managed cache object for one device to the UI Feature base and
 * exposes its Enabled flag.
 */
using ManagedTDK;
using Microsoft.Extensions.Logging;
using Prism.Events;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
namespace Lanbero.UI.HostManagedCaches
{
    /// <summary>
    /// Lets the user enable or disable the host managed cache.
    /// </summary>
    public class HostManagedCache : Feature<Interfaces.IHostManagedCache>, IHostManagedCache
    {
        /// <summary>
        /// The cast of LegacyDevice to ManagedTDK.Device throws InvalidCastException when the
        /// device holds any other type.
        /// </summary>
        public HostManagedCache(IDevice device,
           IEventAggregator eventAggregator,
           ILogger<HostManagedCache> logger) : base(device, new ManagedTDK.HostManagedCache((ManagedTDK.Device)device.LegacyDevice, false), eventAggregator, logger, false) { }
        /// <summary>
        /// Enabled reads and writes the underlying object directly; no change notification is
        /// raised here.
        /// </summary>
        public bool Enabled { get => LegacyFeature.Enabled; set => LegacyFeature.Enabled = value; }
    }
}
