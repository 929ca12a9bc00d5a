/*
 * Wraps a ManagedTDK.PerformanceBooster built for one device's legacy device in the app's Feature
 * base. The Feature base receives the device, the event aggregator and the logger along with the
 * booster.
 */
using ManagedTDK;
using Microsoft.Extensions.Logging;
using MvvmHelpers;
using Prism.Commands;
using Prism.Events;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using Unity;
using Microsoft.Extensions.Logging.Abstractions;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;

namespace Lanbero.UI.PerformanceBoosters
{
    public class PerformanceBooster : Feature<Interfaces.IPerformanceBooster>, IPerformanceBooster
    {
        /// <summary>
        /// Each instance builds its own ManagedTDK booster from device.LegacyDevice, so a null
        /// device throws here; both literal false arguments are passed through unchanged.
        /// </summary>
        public PerformanceBooster(IDevice device, IEventAggregator eventAggregator, ILogger<PerformanceBooster> logger) :
            base(device, new ManagedTDK.PerformanceBooster(device.LegacyDevice, false), eventAggregator, logger, false)
        {
        }
    }
}
