/*
 * Registers the program's services with a Unity container and returns that same container so the
 * caller can go on adding to it. The event aggregator, the device list and the four feature
 * container view models are singletons shared by every resolver. The rest are plain types that
 * Unity builds anew on each resolve, and the open generic factory interfaces map to their generic
 * classes for any type arguments.
 */
using Microsoft.Extensions.Logging;

using Prism.Events;

using Lanbero.UI.Devices;
using Lanbero.UI.DiagnosticScans;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using Lanbero.UI.HostManagedCaches;
using Lanbero.UI.Identifies;
using Lanbero.UI.PerformanceBoosters;

using Unity;

namespace Lanbero.UI
{
    /// <summary>
    /// Registers the program's classes that need no WPF type; App adds the views, prompts and
    /// dialogs.
    /// </summary>
    public static class ContainerSetup
    {
        public static IUnityContainer RegisterTypes(IUnityContainer container, ILoggerFactory loggerFactory)
        {
            container.RegisterInstance(loggerFactory);
            // Unity builds each Logger<T> from the ILoggerFactory instance registered just above.
            container.RegisterType(typeof(ILogger<>), typeof(Logger<>));
            container.RegisterSingleton<IEventAggregator, EventAggregator>();
            // One DeviceList for the whole program, so the main window and every feature container
            // watch the same list and the same selection.
            container.RegisterSingleton<IDeviceList, DeviceList>();
            container.RegisterType<IDeviceFactory, DeviceFactory>();
            container.RegisterType<IFeatureFactory, FeatureFactory>();
            container.RegisterType(typeof(IFeatureViewModelFactory<,>), typeof(FeatureViewModelFactory<,>));
            container.RegisterType(typeof(IFactory<>), typeof(Factory<>));
            container.RegisterType(typeof(IViewModelFactory<>), typeof(ViewModelFactory<>));
            container.RegisterType(typeof(IViewModelFactory<,>), typeof(ViewModelFactory<,>));
            container.RegisterType<Devices.IDevice, Device>();
            container.RegisterType<IIdentify, Identify>();
            container.RegisterType<IHostManagedCache, HostManagedCache>();
            container.RegisterType<IPerformanceBooster, PerformanceBooster>();
            container.RegisterType<IDiagnosticScan, DiagnosticScan>();
            // Singletons, so the main window and any other consumer get the one container that
            // tracks the device list.
            container.RegisterSingleton<IdentifyContainerViewModel>();
            container.RegisterSingleton<HostManagedCacheContainerViewModel>();
            container.RegisterSingleton<PerformanceBoosterContainerViewModel>();
            container.RegisterSingleton<DiagnosticScanContainerViewModel>();
            container.RegisterType<IExportService, CLIExportService>();
            container.RegisterType<IProcessFactory, ProcessFactory>();
            return container;
        }
    }
}
