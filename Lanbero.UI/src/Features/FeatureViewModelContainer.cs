/*
 * Builds view models at construction from the devices already in the list, then follows the list's
 * CollectionChanged. A reset rebuilds them all, removed devices drop their view models, and added
 * ones get new view models. The factory may return null, and such a device gets none. Selection
 * flows one way, from the list's Selected to this Selected, matched by device reference.
 */
using Microsoft.Extensions.Logging;

using Lanbero.UI.Devices;
using Lanbero.UI.Helpers;

using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Lanbero.UI.Features
{
    /// <summary>
    /// Holds one view model per device of the list that the filter accepts, kept in step with the
    /// list; Selected follows the list's selected device.
    /// </summary>
    public abstract class FeatureViewModelContainer<F, VM> : NotifyBase where VM : IFeatureViewModel<F, VM>
    {
        private readonly IDeviceList devices;
        private readonly IFeatureViewModelFactory<F, VM> featureViewModelFactory;
        private readonly ILogger logger;
        private readonly Func<IDevice, bool> filter;
        private VM selected;

        protected FeatureViewModelContainer(IDeviceList devices, IFeatureViewModelFactory<F, VM> featureViewModelFactory, ILogger logger, Func<IDevice, bool> filter = null)
        {
            this.devices = devices;
            this.featureViewModelFactory = featureViewModelFactory;
            this.logger = logger;
            // A null filter accepts every device.
            this.filter = filter ?? (d => true);
            Add(devices);
            // Subscribed after the first Add, so the devices already present are added once.
            devices.CollectionChanged += OnDevicesChanged;
            devices.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(IDeviceList.Selected))
                {
                    // Gives default(VM) when the selected device has no view model here, for
                    // example when the filter rejected it.
                    Selected = ViewModels.FirstOrDefault(vm => vm.Device == devices.Selected);
                }
            };
        }

        public ObservableCollection<VM> ViewModels { get; } = new ObservableCollection<VM>();

        public VM Selected { get => selected; set => SetProperty(ref selected, value); }

        private void OnDevicesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ViewModels.Clear();
                Add(devices);
                return;
            }
            // ToList copies the matches first, because removing from ViewModels while enumerating
            // it would throw.
            foreach (var vm in ViewModels.Where(vm => e.OldItems?.Contains(vm.Device) ?? false).ToList())
            {
                ViewModels.Remove(vm);
            }
            // A Replace arrives with both OldItems and NewItems, so it runs as a removal and then
            // an addition. A Move has the same item in both lists, so its view model is replaced
            // by a new one appended at the end.
            Add(e.NewItems?.Cast<IDevice>() ?? Enumerable.Empty<IDevice>());
        }

        private void Add(System.Collections.Generic.IEnumerable<IDevice> added)
        {
            foreach (var device in added.Where(filter))
            {
                var vm = featureViewModelFactory.Create(device);
                if (vm != null)
                {
                    logger.LogDebug("Adding view model for " + device.SerialNumber);
                    ViewModels.Add(vm);
                }
            }
        }
    }
}
