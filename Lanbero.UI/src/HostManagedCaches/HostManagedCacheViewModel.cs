/*
 * Lets the user turn the host managed cache on or off for one device and then offers a reboot when
 * the change needs one. EnableCommand writes the wanted state to the feature and runs it. If the
 * resulting status is one of the two reboot-pending codes, it shows the warning prompt, and a
 * non-null answer starts an immediate restart through shutdown.exe. IsEnableable and IsDisableable
 * are raised again whenever the feature reports a HasRun or Enabled change.
 */
using Microsoft.Extensions.Logging;
using MvvmHelpers.Commands;
using MvvmHelpers.Interfaces;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using Unity;
using static Lanbero.UI.Features.HMCStatusCodes;
namespace Lanbero.UI.HostManagedCaches
{
    /// <summary>
    /// HMB wpf wrapper.
    /// </summary>
    public class HostManagedCacheViewModel : FeatureViewModel<IHostManagedCache, HostManagedCacheViewModel>
    {
        public IAsyncCommand<bool> EnableCommand { get; }
        /// <summary>
        /// While either reboot-pending status is set, both this and IsDisableable are false
        /// whatever Enabled holds; e.g. Enabled false with RebootPendingAfterDisablingInMetadata
        /// gives false for both.
        /// </summary>
        public bool IsEnableable => !Feature.Enabled && 
            !Feature.Status.Equals(RebootPendingAfterDisablingInMetadata) && !Feature.Status.Equals(RebootPendingAfterEnablingInMetadata);
        public bool IsDisableable => Feature.Enabled && 
            !Feature.Status.Equals(RebootPendingAfterDisablingInMetadata) && !Feature.Status.Equals(RebootPendingAfterEnablingInMetadata);

        public HostManagedCacheViewModel(IDevice device, 
            IHostManagedCache feature,
            [Dependency(nameof(HostManagedCache))] IPrompt warningPrompt,
            IProcessFactory processFactory,
            ILogger<HostManagedCacheViewModel> logger,
IFeatureViewModelFactory<IHostManagedCache, 
            HostManagedCacheViewModel> featureViewModelFactory) : base(device, feature, featureViewModelFactory)
        {
            EnableCommand = new AsyncCommand<bool>(async enable =>
            {
                logger.LogDebug("Running feature");
                Feature.Enabled = enable;
                await Feature.Run();
                // On failure the command ends here, with no prompt and no reboot.
                if (Feature.Fail)
                {
                    return;
                }
                if (Feature.Status.Equals(RebootPendingAfterDisablingInMetadata) || Feature.Status.Equals(RebootPendingAfterEnablingInMetadata))
                {
                    var ok = await warningPrompt.Show();
                    // Any non-null prompt result counts as consent; a null result skips the
                    // restart.
                    if (ok != null)
                    {
                        // Reboot
                        var process = processFactory.Create("shutdown.exe", "-r -t 0");
                        // The arguments -r -t 0 ask Windows to restart at once, with no delay.
                        process.Start();
                    }
                }
            });
            // Status changes alone are not listened for, so the two properties refresh only on
            // HasRun or Enabled notifications.
            Feature.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Feature.HasRun) || e.PropertyName == nameof(Feature.Enabled))
                {
                    RaisePropertyChanged(nameof(IsEnableable));
                    RaisePropertyChanged(nameof(IsDisableable));
                }
            };
        }
    }
}
