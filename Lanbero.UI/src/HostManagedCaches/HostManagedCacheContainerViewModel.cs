/*
 * Passes the device list, view model factory and logger to FeatureViewModelContainer, which builds
 * the host managed cache view models, along with IsEchoHarbor from MASFeatures as a final
 * argument. The class adds no behaviour of its own.
 */
using Microsoft.Extensions.Logging;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using static Lanbero.UI.Features.MASFeatures;
namespace Lanbero.UI.HostManagedCaches
{
    /// <summary>
    /// A collection of HMB features.
    /// </summary>
    public class HostManagedCacheContainerViewModel : FeatureViewModelContainer<IHostManagedCache, HostManagedCacheViewModel>
    {
        public HostManagedCacheContainerViewModel(IDeviceList devices,
            IFeatureViewModelFactory<IHostManagedCache, HostManagedCacheViewModel> featureViewModelFactory,
            ILogger<HostManagedCacheContainerViewModel> logger) : base(devices,
            featureViewModelFactory,
            logger,
            IsEchoHarbor)
        {
            // Do nothing
        }
    }
}
