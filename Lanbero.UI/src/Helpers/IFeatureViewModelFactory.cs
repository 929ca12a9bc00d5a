/*
 * Builds a view model of type VM for a given device.
 */
using Lanbero.UI.Devices;

namespace Lanbero.UI.Helpers
{
    public interface IFeatureViewModelFactory<F, VM>
    {
        VM Create(IDevice device);
    }
}
