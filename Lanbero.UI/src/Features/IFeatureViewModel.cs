/*
 * A generic view model that pairs a device with a feature of type F and an observable collection
 * of member view models of type VM.
 */
using Lanbero.UI.Devices;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Lanbero.UI.Features
{
    public interface IFeatureViewModel<F, VM> : INotifyPropertyChanged
    {
        IDevice Device { get; }
        F Feature { get; }
        ObservableCollection<VM> MemberViewModels { get; }
    }
}
