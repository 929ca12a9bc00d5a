/*
 * Checks what a scan of Harness.Drives builds and how the device list, localisation and debug
 * logging behave around it. A scan gives the four top-level drives in file order with their
 * members, partitions and features, and container view models resolved earlier follow the list
 * across rescans, including an emptied drives file. The language test changes the saved setting
 * and thread cultures and restores them in finally.
 */
using Lanbero.UI.Devices;
using Lanbero.UI.DiagnosticScans;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using Lanbero.UI.HostManagedCaches;
using Lanbero.UI.Identifies;
using Lanbero.UI.PerformanceBoosters;

using Microsoft.Extensions.Logging;

using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Unity;

using Xunit;

namespace Lanbero.Tests
{
    public class ProgramTests
    {
        [Fact]
        public async Task ScanBuildsDevicesMembersPartitionsAndFeatures()
        {
            var container = Harness.Start();
            var identifies = container.Resolve<IdentifyContainerViewModel>();
            var devices = await container.Scan();

            // After a scan the first drive is selected, and the identify view model's selection
            // follows it.
            Assert.Equal(new[] { "VOL", "LBR", "EH", "EH2" }, devices.Select(d => d.SerialNumber));
            Assert.Same(devices[0], devices.Selected);
            Assert.Same(devices[0], identifies.Selected.Device);

            // Lanbero members come first, each put before the one listed ahead of it.
            var volume = devices[0];
            Assert.Equal(new[] { "M3", "M2", "M1" }, volume.Members.Select(m => m.SerialNumber));
            Assert.Equal(new[] { "M3", "M2", "M1" }, identifies.Selected.MemberViewModels.Select(vm => vm.Device.SerialNumber));
            var partition = volume.Partitions.Single();
            Assert.Equal("C:\\", partition.Letter);
            // UsedSpace is size minus free, 1073741824000 - 536870912000 = 536870912000; SizeGB is
            // 1073741824000 / 1024^3 = 1000.
            Assert.Equal(536870912000, partition.UsedSpace);
            Assert.Equal(1000, partition.SizeGB);

            // LBR has all four features, in this order.
            Assert.Equal(new[] { typeof(Identify), typeof(HostManagedCache), typeof(PerformanceBooster), typeof(DiagnosticScan) }, devices[1].Features.Select(f => f.GetType()));
            Assert.Equal(new[] { "D:\\", "E:\\" }, devices[1].Partitions.Select(p => p.Letter));
        }

        [Fact]
        public async Task RescanDisposesOldDevicesAndIgnoresCallsWhileScanning()
        {
            var container = Harness.Start();
            var boosters = container.Resolve<PerformanceBoosterContainerViewModel>();
            var devices = await container.Scan();
            var old = devices[1];

            // While IsScanning is set, Scan returns an already completed task and leaves the list
            // unchanged.
            devices.IsScanning = true;
            Assert.True(devices.Scan().IsCompleted);
            Assert.Same(old, devices[1]);
            devices.IsScanning = false;

            await devices.Scan();
            // The rescan builds new devices and clears the old ones' features; the booster list
            // points at the new LBR.
            Assert.Empty(old.Features);
            Assert.Equal(4, devices.Count);
            Assert.Same(devices[1], boosters.ViewModels.Single().Device);

            // The returned container is unused: Start only points LANBERO_DRIVES at an empty file,
            // which the existing list reads on its next scan.
            Harness.Start("<Drives />");
            await devices.Scan();
            Assert.Empty(devices);
            Assert.Null(devices.Selected);
            Assert.Empty(boosters.ViewModels);
        }

        [Fact]
        public void SavedLanguageWinsElseEnglishAndStatusTextsComeFromResources()
        {
            var settings = Lanbero.UI.Properties.Settings.Default;
            var saved = settings.Language;
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                settings.Language = "fr";
                Assert.Equal("fr", new LocaleText().CurrentCulture.Name);

                // With no saved language the German UI culture is not used: English is chosen and
                // saved.
                settings.Language = "";
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                var text = new LocaleText();
                Assert.Equal("en", text.CurrentCulture.Name);
                Assert.Equal("en", settings.Language);
                Assert.Equal("Refresh", text["Refresh"]);
                Assert.Equal("Unknown status.", new Status(99, 1).Message);
            }
            finally
            {
                settings.Language = saved;
                Thread.CurrentThread.CurrentUICulture = culture;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public async Task OnlyPropertiesMarkedLogAreLoggedAtDebugLevel()
        {
            var provider = new RecordingLoggerProvider();
            var container = Harness.Start(loggerFactory: LoggerFactory.Create(b => b.SetMinimumLevel(LogLevel.Debug).AddProvider(provider)));
            await container.Scan();

            // Device properties log indented two spaces, partition properties four; 1500 is D's
            // 2000 bytes minus 500 free.
            var lines = provider.Lines.Where(l => l.Level == LogLevel.Debug).Select(l => l.Message).ToList();
            Assert.Contains("  SerialNumber = LBR", lines);
            Assert.Contains("  IsSMI = True", lines);
            Assert.Contains("    Letter = D:\\", lines);
            Assert.Contains("    UsedSpace = 1500", lines);
            Assert.DoesNotContain(lines, l => l.Contains("Product =") || l.Contains("LegacyDevice =") || l.Contains("Features ="));
        }
    }
}
