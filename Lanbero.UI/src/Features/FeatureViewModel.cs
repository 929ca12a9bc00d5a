using Lanbero.UI.Devices;
using Lanbero.UI.Helpers;

using System.Collections.ObjectModel;
using System.Linq;

namespace Lanbero.UI.Features
{
    /// <summary>
    /// Binds one device's feature F to its view, with one view model for each RAID member that has
    /// the feature.
    /// </summary>
    public abstract class FeatureViewModel<F, VM> : NotifyBase, IFeatureViewModel<F, VM>
    {
        protected FeatureViewModel(IDevice device, F feature, IFeatureViewModelFactory<F, VM> featureViewModelFactory)
        {
            Device = device;
            Feature = feature;
            MemberViewModels = new ObservableCollection<VM>(device.Members.Select(featureViewModelFactory.Create).Where(vm => vm != null));
        }

        public IDevice Device { get; }

        public F Feature { get; }

        public ObservableCollection<VM> MemberViewModels { get; }
    }
}
