/*
 * Takes the shared device list and the four feature container view models from the container and
 * exposes them as properties for the XAML bindings, with the window itself as DataContext. The
 * Rescan handler runs the list's Scan again.
 */
using Lanbero.UI.Devices;
using Lanbero.UI.DiagnosticScans;
using Lanbero.UI.HostManagedCaches;
using Lanbero.UI.Identifies;
using Lanbero.UI.PerformanceBoosters;

using System.Windows;

namespace Lanbero.UI
{
    /// <summary>
    /// The drive list, the selected drive's members and partitions, and the feature containers.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(IDeviceList devices, IdentifyContainerViewModel identify, HostManagedCacheContainerViewModel hostManagedCache, PerformanceBoosterContainerViewModel performanceBooster, DiagnosticScanContainerViewModel diagnosticScan)
        {
            Devices = devices;
            Identify = identify;
            HostManagedCache = hostManagedCache;
            PerformanceBooster = performanceBooster;
            DiagnosticScan = diagnosticScan;
            InitializeComponent();
            // Every property is assigned before DataContext is set, so the bindings find them
            // filled.
            DataContext = this;
        }

        public IDeviceList Devices { get; }

        public IdentifyContainerViewModel Identify { get; }

        public HostManagedCacheContainerViewModel HostManagedCache { get; }

        public PerformanceBoosterContainerViewModel PerformanceBooster { get; }

        public DiagnosticScanContainerViewModel DiagnosticScan { get; }

        private async void Rescan(object sender, RoutedEventArgs e) => await Devices.Scan();
    }
}
