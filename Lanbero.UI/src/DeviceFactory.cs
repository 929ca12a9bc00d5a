/*
 * Builds a Devices.IDevice around an Interfaces.IDevice by resolving it from the injected Unity
 * container.
 */
using Unity;
using Unity.Resolution;

namespace Lanbero.UI
{
    public class DeviceFactory : Helpers.IDeviceFactory
	{
		readonly IUnityContainer unityContainer;

		public DeviceFactory(IUnityContainer unityContainer)
		{
			this.unityContainer = unityContainer;
		}

		public Lanbero.UI.Devices.IDevice Create(Interfaces.IDevice legacyDevice)
		{
			// The override only applies if the registered implementation's constructor has a
			// parameter named "legacyDevice".
			return unityContainer.Resolve<Devices.IDevice>(new ParameterOverride("legacyDevice", legacyDevice));
		}
	}
}
