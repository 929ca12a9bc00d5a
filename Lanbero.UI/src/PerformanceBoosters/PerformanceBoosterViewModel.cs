/*
 * Exposes run and cancel commands for one device's performance booster. Running first awaits a
 * warning prompt and starts the feature only when the prompt returns a non-null result. Cancelling
 * calls the feature directly, with no prompt.
 */
using Prism.Commands;
using MvvmHelpers.Commands;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using System;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Unity;

namespace Lanbero.UI.PerformanceBoosters
{
    public class PerformanceBoosterViewModel : FeatureViewModel<IPerformanceBooster, PerformanceBoosterViewModel>
    {
        /// <summary>
        /// Unity resolves warningPrompt from the registration named after PerformanceBooster, not
        /// from the default IPrompt registration.
        /// </summary>
        public PerformanceBoosterViewModel(IDevice device,
                                           IPerformanceBooster feature,
                                           [Dependency(nameof(PerformanceBooster))] IPrompt warningPrompt,
                                           ILogger<PerformanceBoosterViewModel> logger,
                                           IFeatureViewModelFactory<IPerformanceBooster, PerformanceBoosterViewModel> featureViewModelFactory) : 
            base(device, feature, featureViewModelFactory)
        {
            // This command has no CanExecute check, so cancelling does not depend on the state of
            // RunCommand.
            CancelCommand = new DelegateCommand(() =>
            {
                logger.LogDebug("Cancel requested");
                Feature.Cancel(); 
            });

            RunCommand = new AsyncCommand(async () =>
            {
                logger.LogDebug("Displaying warning prompt");
                var result = await warningPrompt.Show();
                // A null prompt result ends the command without calling Feature.Run.
                if (result != null)
                {
                    logger.LogDebug("Running feature");
                    await Feature.Run();
                }
            });
        }

        public ICommand CancelCommand { get; }
        public ICommand RunCommand { get; }
    }
}
