/*
 * Observable list of the devices found by a device scan, with the current selection and a scanning
 * flag that bindings can watch. Scan disposes the previous devices, asks the DeviceManager to
 * rescan on a background task and wraps each result through the device factory. It then adds the
 * new devices and selects the first one.
 */
using Interfaces;

using ManagedTDK;

using Lanbero.UI.Helpers;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lanbero.UI.Devices
{
    public class DeviceList : NotifyBaseCollection<IDevice>, IDeviceList
    {
        private readonly IDeviceFactory deviceFactory;
        /// <summary>
        /// The DeviceManager is created here, not injected, so each list owns its own manager.
        /// </summary>
        private readonly IDeviceManager deviceManager = new DeviceManager();

#pragma warning disable CA2213 // Disposable fields should be disposed
        private IDevice selected;
#pragma warning restore CA2213 // Disposable fields should be disposed

        private bool isScanning;

        public DeviceList(IDeviceFactory deviceFactory)
        {
            this.deviceFactory = deviceFactory;
        }

        public IDevice Selected { get => selected; set => SetProperty(ref selected, value); }

        public bool IsScanning { get => isScanning; set => SetProperty(ref isScanning, value); }

        public async Task Scan()
        {
            // The flag is set before the first await, so a second call made on the same thread
            // while a scan is running returns at once.
            if (IsScanning)
            {
                return;
            }

            // Selected is cleared and the list emptied before the old devices are disposed, so
            // neither the selection nor the collection points at a disposed device.
            IsScanning = true;
            Selected = null;

            var oldDevices = this.ToList<IDevice>();
            Clear();

            foreach (var device in oldDevices)
            {
                device.Dispose();
            }

            var newDevices = new List<IDevice>();

            // Discovery and wrapping run on the thread pool and collect into a local list. Changes
            // to the collection happen only after the await resumes on the calling context.
            await Task.Run(() =>
            {
                deviceManager.Scan();

                foreach (var device in deviceManager.GetDevices())
                {
                    newDevices.Add(deviceFactory.Create(device));
                }
            });

            newDevices.ForEach((device) =>
            {
                Add(device);
            });

            // This is null when the scan found no devices.
            Selected = this.FirstOrDefault();

            IsScanning = false;
        }
    }
}
