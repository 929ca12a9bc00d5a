/*
 * Holds the per-device identify view models and adds a selection mode and the list of export
 * formats. Format lists every Format enum value for the view. SelectCommand makes the chosen view
 * model the Selected one and leaves selection mode by setting IsSelecting to false.
 */
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using static Lanbero.UI.Features.MASFeatures;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Declares and populates identify tabs per device.
    /// </summary>
    public class IdentifyContainerViewModel : FeatureViewModelContainer<IIdentify, IdentifyViewModel>
    {
        private bool isSelecting = false;
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, through SetProperty.
        /// </summary>
        public bool IsSelecting
        {
            get
            {
                return isSelecting;
            }
            set
            {
                SetProperty(ref isSelecting, value);
            }
        }
        /// <summary>
        /// Use for formatting identify export options.
        /// </summary>
        public IEnumerable<Format> Format
        {
            get
            {
                // Enum.GetValues returns every declared value, and the list is built again on each
                // read.
                return Enum.GetValues(typeof(Format)).Cast<Format>();
            }
        }
        public ICommand SelectCommand { get; }
        /// <summary>
        /// No extra argument follows the logger, unlike the host managed cache container.
        /// </summary>
        public IdentifyContainerViewModel(IDeviceList devices, IFeatureViewModelFactory<IIdentify, IdentifyViewModel> featureViewModelFactory, ILogger<IdentifyContainerViewModel> logger) : base(devices, featureViewModelFactory, logger)
        {
            SelectCommand = new DelegateCommand<IdentifyViewModel>((vm) =>
            {
                // The command parameter is stored as it is, including null.
                Selected = vm;
                IsSelecting = false;
            });
        }
    }
}
