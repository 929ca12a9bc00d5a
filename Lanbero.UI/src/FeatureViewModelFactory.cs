/*
 * Scans a device's features in order and, for the first of type F, has the Unity container build
 * VM with the device and that feature supplied as the constructor parameters named device and
 * feature.
 */
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using Lanbero.UI.Settings;
using Unity;

namespace Lanbero.UI
{
    public class FeatureViewModelFactory<F, VM>
        : IFeatureViewModelFactory<F, VM>
        where F : IFeature
        where VM : Features.IFeatureViewModel<F, VM>
    {
        private readonly Unity.IUnityContainer unityContainer;

        public FeatureViewModelFactory(Unity.IUnityContainer unityContainer)
        {
            this.unityContainer = unityContainer;
        }

        public VM Create(Lanbero.UI.Devices.IDevice device)
        {
            foreach (var f in device.Features)
                if (f is F feature)
                {
                    return unityContainer.Resolve<VM>(new Unity.Resolution.ParameterOverride("device", device),
                                                        new Unity.Resolution.ParameterOverride("feature", feature));
                }

            // No feature of type F was found: returns default, which is null when VM is a class.
            return default(VM);
        }
    }
}
