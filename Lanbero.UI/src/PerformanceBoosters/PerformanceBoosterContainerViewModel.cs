using Lanbero.UI.Devices;
using Lanbero.UI.Helpers;
using Lanbero.UI.Features;
using Microsoft.Extensions.Logging;

namespace Lanbero.UI.PerformanceBoosters
{
    public class PerformanceBoosterContainerViewModel : FeatureViewModelContainer<IPerformanceBooster, PerformanceBoosterViewModel>
    {
        /// <summary>
        /// MASFeatures.IsLanberoSMI is handed to the base as the device filter, so only matching
        /// drives get a booster view model.
        /// </summary>
        public PerformanceBoosterContainerViewModel(IDeviceList devices, IFeatureViewModelFactory<IPerformanceBooster, PerformanceBoosterViewModel>  featureViewModelFactory, ILogger<PerformanceBoosterContainerViewModel> logger) :
            base(devices, featureViewModelFactory, logger, MASFeatures.IsLanberoSMI)
        {
        }
    }
}
