/*
 * Builds the Unity container at startup. ContainerSetup provides the shared registrations, and
 * this class then adds the WPF services and the three warning prompts, each under its PromptNames
 * key so that a feature resolves its own prompt. The window is shown before the drive scan, so it
 * appears while the drives are still being found.
 */
using Microsoft.Extensions.Logging;

using Lanbero.UI.Devices;
using Lanbero.UI.Helpers;

using System.Windows;

using Unity;

namespace Lanbero.UI
{
    /// <summary>
    /// Creates the container, shows the main window and scans the drives.
    /// </summary>
    public partial class App : Application
    {
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Debug-level logging, sent only to the debug output.
            var container = ContainerSetup.RegisterTypes(new UnityContainer(), LoggerFactory.Create(builder => builder.SetMinimumLevel(LogLevel.Debug).AddDebug()));
            container.RegisterType<IFileDialogService, FileDialogService>();
            container.RegisterType<IDialogHost, MASDialogHost>();
            container.RegisterType<IPrompt, Prompt<Identifies.WarningPrompt>>(PromptNames.Identify);
            container.RegisterType<IPrompt, Prompt<HostManagedCaches.WarningPrompt>>(PromptNames.HostManagedCache);
            container.RegisterType<IPrompt, Prompt<PerformanceBoosters.WarningPrompt>>(PromptNames.PerformanceBooster);
            MainWindow = container.Resolve<MainWindow>();
            MainWindow.Show();
            await container.Resolve<IDeviceList>().Scan();
        }
    }
}
