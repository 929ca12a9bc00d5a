/*
 * Declares a bindable list of devices that raises change notifications, can be rescanned
 * asynchronously while exposing a scanning flag, and tracks one selected device.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Lanbero.UI.Devices
{
    public interface IDeviceList :
        IList<IDevice>,
        INotifyPropertyChanged,
        INotifyCollectionChanged
    {
        bool IsScanning { get; set; }
        Task Scan();
        IDevice Selected { get; set; }
    }
}
