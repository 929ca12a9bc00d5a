/*
 * Exercises the identify, host managed cache, performance booster and diagnostic scan view models
 * against the drives in Harness.Drives, with fake prompts and a fake file dialog whose answers
 * each test sets. Each test starts a fresh container and resolves the container view model before
 * awaiting Scan. It then runs commands and checks feature state, prompts shown and any processes
 * or events. Shown is cumulative within a test, so each count includes every earlier prompt.
 */
using Lanbero.UI.DiagnosticScans;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;
using Lanbero.UI.HostManagedCaches;
using Lanbero.UI.Identifies;
using Lanbero.UI.PerformanceBoosters;

using MvvmHelpers.Interfaces;

using Prism.Events;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Unity;

using Xunit;

namespace Lanbero.Tests
{
    public class FeatureTests
    {
        [Fact]
        public async Task IdentifyRefreshesAndExportsThroughTheDriveTool()
        {
            var container = Harness.Start();
            var identifies = container.Resolve<IdentifyContainerViewModel>();
            await container.Scan();
            var dialog = (FakeFileDialog)container.Resolve<IFileDialogService>();
            var prompt = container.Prompt(PromptNames.Identify);

            // LBR is the only drive in the file with an Identify element.
            var vm = identifies.ViewModels.Single(v => v.Device.SerialNumber == "LBR");
            // With IsSelecting set, SelectCommand stores the view model as Selected and clears
            // IsSelecting.
            identifies.IsSelecting = true;
            identifies.SelectCommand.Execute(vm);
            Assert.Same(vm, identifies.Selected);
            Assert.False(identifies.IsSelecting);

            // Refresh lists the fields in file order, words 0 and 3; "Bit 2" becomes ("2", not a
            // byte) and "Byte 4" becomes ("4", a byte).
            await vm.RefreshCommand.ExecuteAsync();
            Assert.Equal(new[] { "0", "3" }, vm.Feature.Fields.Select(f => f.Word));
            var bits = vm.Feature.Fields.Last().Bits;
            Assert.Equal(new[] { ("2", false), ("4", true) }, bits.Select(b => (b.Bit, b.IsByte)));

            // Answer true confirms the dialog, and the export writes to whatever Path holds;
            // GetTempFileName has already created it empty.
            dialog.Answer = true;
            dialog.Path = Path.GetTempFileName();
            await vm.ExportCommand.ExecuteAsync(Format.json);
            var json = File.ReadAllText(dialog.Path);
            Assert.Contains("\"SerialNumber\":\"LBR\"", json);
            Assert.Contains("{\"Name\":\"Byte 4\",\"Description\":\"Char\",\"Value\":\"L\"}", json);

            // The xml export has the Field shape with Word, Description and Value attributes, as
            // the drive tool prints it for nvmxml; neither export shows a prompt.
            await vm.ExportCommand.ExecuteAsync(Format.xml);
            Assert.Contains("<Field Word=\"3\" Description=\"Serial\" Value=\"LBR\">", File.ReadAllText(dialog.Path));
            Assert.Equal(0, prompt.Shown);

            // A file in a directory that does not exist cannot be written, and the identify prompt
            // is shown once for the failure.
            dialog.Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "missing.json");
            await vm.ExportCommand.ExecuteAsync(Format.json);
            Assert.Equal(1, prompt.Shown);

            // A declined dialog leaves the new temporary file empty and shows no prompt.
            dialog.Answer = false;
            dialog.Path = Path.GetTempFileName();
            await vm.ExportCommand.ExecuteAsync(Format.json);
            Assert.Equal("", File.ReadAllText(dialog.Path));
            Assert.Equal(1, prompt.Shown);
        }

        [Fact]
        public async Task HostManagedCacheChangeAsksToRestartAndRefusalShowsNothing()
        {
            var container = Harness.Start();
            // Registered after Start, the recorder replaces the container's process factory, so
            // the restart is recorded and a harmless process handed back.
            var processes = new RecordingProcessFactory();
            container.RegisterInstance<IProcessFactory>(processes);
            var caches = container.Resolve<HostManagedCacheContainerViewModel>();
            await container.Scan();
            var prompt = container.Prompt(PromptNames.HostManagedCache);

            // EH and EH2 are the drives with a Cache element; EH starts disabled with
            // RestartNeeded, so only enabling is offered.
            Assert.Equal(new[] { "EH", "EH2" }, caches.ViewModels.Select(v => v.Device.SerialNumber));
            var vm = caches.ViewModels[0];
            Assert.True(vm.IsEnableable);
            Assert.False(vm.IsDisableable);

            // Accepting the prompt leaves the status reboot pending, turns both commands off and
            // asks for exactly one shutdown.exe -r -t 0.
            prompt.Answer = true;
            await vm.EnableCommand.ExecuteAsync(true);
            Assert.True(vm.Feature.Status.Equals(HMCStatusCodes.RebootPendingAfterEnablingInMetadata));
            Assert.False(vm.IsEnableable);
            Assert.False(vm.IsDisableable);
            var (command, options, process) = processes.Created.Single();
            Assert.Equal(("shutdown.exe", "-r -t 0"), (command, options));
            // WaitForExit throws for a process that was never started, so true here shows the view
            // model started it.
            Assert.True(process.WaitForExit(10000));

            // A null answer still leaves the disable reboot pending but asks for no second
            // process.
            prompt.Answer = null;
            await vm.EnableCommand.ExecuteAsync(false);
            Assert.True(vm.Feature.Status.Equals(HMCStatusCodes.RebootPendingAfterDisablingInMetadata));
            Assert.Equal(2, prompt.Shown);
            Assert.Single(processes.Created);

            // EH2's cache has Refused set: the change fails with the drive's message, disabling
            // stays offered and no restart prompt appears.
            var refused = caches.ViewModels[1];
            await refused.EnableCommand.ExecuteAsync(false);
            Assert.True(refused.Feature.Fail);
            Assert.Equal("The drive refused the change.", refused.Feature.Status.Message);
            Assert.True(refused.IsDisableable);
            Assert.Equal(2, prompt.Shown);
        }

        [Fact]
        public async Task PerformanceBoosterRunsOnlyAfterTheWarningAndCancels()
        {
            var container = Harness.Start();
            var boosters = container.Resolve<PerformanceBoosterContainerViewModel>();
            await container.Scan();
            var prompt = container.Prompt(PromptNames.PerformanceBooster);

            var vm = boosters.ViewModels.Single();
            Assert.Equal("LBR", vm.Device.SerialNumber);
            var run = (IAsyncCommand)vm.RunCommand;

            // With no Answer set the warning gives null and the booster does not run.
            await run.ExecuteAsync();
            Assert.Equal(1, prompt.Shown);
            Assert.False(vm.Feature.HasRun);

            prompt.Answer = true;
            await run.ExecuteAsync();
            Assert.True(vm.Feature.Pass);
            Assert.Equal(100, vm.Feature.Progress);

            // The handler cancels when progress reaches 10; the run ends cancelled, neither passed
            // nor failed, with progress left at 10.
            vm.Feature.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(IRunnableFeature.Progress) && vm.Feature.Progress == 10)
                {
                    vm.CancelCommand.Execute(null);
                }
            };
            await run.ExecuteAsync();
            Assert.True(vm.Feature.Cancelled);
            Assert.False(vm.Feature.Pass || vm.Feature.Fail);
            Assert.Equal(10, vm.Feature.Progress);
        }

        [Fact]
        public async Task DiagnosticScanRunsEachScanAndReportsTheResult()
        {
            var container = Harness.Start();
            var scans = container.Resolve<DiagnosticScanContainerViewModel>();
            var boosters = container.Resolve<PerformanceBoosterContainerViewModel>();
            await container.Scan();
            // VOL gets no diagnostic scan; the other drives follow in file order.
            Assert.Equal(new[] { "LBR", "EH", "EH2" }, scans.ViewModels.Select(v => v.Device.SerialNumber));
            var vm = scans.ViewModels[0];
            var scan = vm.Feature;
            // LBR has one data-integrity scan per partition plus one read scan; EH has no
            // partition, so its single data-integrity scan has none.
            Assert.Equal(new[] { "D:\\", "E:\\" }, vm.DataIntegrityScans.Select(s => s.PartitionLetter));
            Assert.Single(vm.ReadScans);
            Assert.False(scans.ViewModels[1].DataIntegrityScans.Single().HasPartition);

            // Nothing starts while another feature of the drive runs.
            container.Prompt(PromptNames.PerformanceBooster).Answer = true;
            // The booster is not awaited, so it is still running: CanEnable is off and RunCommand
            // returns without running any scan.
            var boosting = ((IAsyncCommand)boosters.ViewModels.Single().RunCommand).ExecuteAsync();
            Assert.False(scan.CanEnable);
            await vm.RunCommand.ExecuteAsync();
            await boosting;
            Assert.DoesNotContain(scan.Scans, s => s.HasRun);

            var events = new List<(bool Started, Guid Id)>();
            var aggregator = container.Resolve<IEventAggregator>();
            // Only events for this scan are kept, as (started, Id) pairs.
            aggregator.GetEvent<FeatureStarted>().Subscribe(e => events.AddRange(e.Feature == scan ? new[] { (true, e.Id) } : new (bool, Guid)[0]));
            aggregator.GetEvent<FeatureStopped>().Subscribe(e => events.AddRange(e.Feature == scan ? new[] { (false, e.Id) } : new (bool, Guid)[0]));
            vm.IsFullScan = true;
            await vm.RunCommand.ExecuteAsync();
            Assert.True(scan.Pass);
            Assert.Equal(100, scan.Progress);
            Assert.All(scan.Scans, s => Assert.True(s.HasRun && s.Pass));
            Assert.Equal(new[] { true, false }, events.Select(e => e.Started));
            Assert.Equal(events[0].Id, events[1].Id);

            // EH2's unreadable area lies past what a quick scan reads.
            var damaged = scans.ViewModels[2];
            await damaged.RunCommand.ExecuteAsync();
            Assert.True(damaged.Feature.Pass);
            damaged.IsFullScan = true;
            await damaged.RunCommand.ExecuteAsync();
            Assert.True(damaged.Feature.Fail);
            Assert.Equal("An unreadable area was found.", damaged.Feature.Scans[0].Status.Message);

            // Cancelling at 10 on the first scan stops the whole run: later scans, which passed
            // before, now have not run, and the overall 3 matches 10 averaged over the three scans
            // and rounded down.
            scan.Scans[0].PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(IScan.Progress) && scan.Scans[0].Progress == 10)
                {
                    vm.CancelCommand.Execute(null);
                }
            };
            await vm.RunCommand.ExecuteAsync();
            Assert.True(scan.Cancelled);
            Assert.Equal("Canceled.", scan.Scans[0].Status.Message);
            Assert.DoesNotContain(scan.Scans.Skip(1), s => s.HasRun);
            Assert.Equal(3, scan.Progress);
        }
    }
}
