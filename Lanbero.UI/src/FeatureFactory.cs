/*
 * Resolves a feature whose type is chosen at runtime from the injected Unity container, passing
 * the device to a constructor parameter named "device".
 */
using Unity;
using Unity.Resolution;
using System;

namespace Lanbero.UI
{
    public class FeatureFactory : Helpers.IFeatureFactory
    {
        readonly IUnityContainer unityContainer;

        public FeatureFactory(IUnityContainer unityContainer)
        {
            this.unityContainer = unityContainer;
        }

        public Features.IFeature Create(Type featureType, Devices.IDevice device)
        {
            // The cast throws InvalidCastException unless the resolved object implements IFeature.
            return (Features.IFeature)unityContainer.Resolve(featureType, new ParameterOverride("device", device));
        }
    }
}
