/*
 * Creates a feature for a device, choosing its kind by a runtime Type.
 */
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using System;

namespace Lanbero.UI.Helpers
{
    public interface IFeatureFactory
    {
        IFeature Create(Type featureType, IDevice device);
    }
}
