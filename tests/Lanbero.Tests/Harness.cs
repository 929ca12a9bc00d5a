/*
 * Builds the program's Unity container over a simulated drives file and gives tests fakes to steer
 * and observe it. Start writes the XML to a new temporary file, points LANBERO_DRIVES at it,
 * registers the program's types, then overrides the file dialog and the three named prompts with
 * fakes. Scan resolves the device list and awaits its scan. A later Start changes what an already
 * built device list finds on its next scan, which ProgramTests relies on.
 */
using Lanbero.UI;
using Lanbero.UI.Devices;
using Lanbero.UI.Helpers;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

using Unity;

using Xunit;

// The simulated drives file is named by one process-wide environment variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanbero.Tests
{
    /// <summary>
    /// Starts the program's container on a simulated drives file and scans it.
    /// </summary>
    internal static class Harness
    {
        /// <summary>
        /// VOL is a RAID volume with three members, two of them Lanbero, and a C partition of
        /// 1073741824000 bytes (1000 GiB) with 536870912000 (500 GiB) free; LBR holds the identify
        /// fields and partitions D and E; EH and EH2 hold the cache states, and EH2 also an
        /// Unreadable element.
        /// </summary>
        public const string Drives = @"<Drives>
  <Device RAID='true' ModelNumber='Volume' SerialNumber='VOL'>
    <Device RAIDMember='true' ModelNumber='Plain' SerialNumber='M1' />
    <Device RAIDMember='true' Lanbero='true' ModelNumber='Fast' SerialNumber='M2' Firmware='F2' />
    <Device RAIDMember='true' Lanbero='true' ModelNumber='Faster' SerialNumber='M3' />
    <Device PartitionLetter='C' PartitionFileSystem='NTFS' PartitionSize='1073741824000' PartitionFreeSpace='536870912000' />
  </Device>
  <Device Lanbero='true' SMI='true' IsNVMe='true' ModelNumber='LBR-1' SerialNumber='LBR' TDKMarketingString='Lanbero(R) X Series'>
    <Identify>
      <Field Word='0' Description='Vendor' Value='0x1A2B' />
      <Field Word='3' Description='Serial' Value='LBR'><Bit Name='Bit 2' Description='Flag' Value='1' /><Bit Name='Byte 4' Description='Char' Value='L' /></Field>
    </Identify>
    <Device PartitionLetter='D' PartitionFileSystem='NTFS' PartitionSize='2000' PartitionFreeSpace='500' />
    <Device PartitionLetter='E' PartitionFileSystem='FAT32' PartitionSize='1000' PartitionFreeSpace='100' />
  </Device>
  <Device Lanbero='true' Product='EchoHarbor' ModelNumber='EH-1' SerialNumber='EH'><Cache Enabled='false' RestartNeeded='true' /></Device>
  <Device Lanbero='true' Product='EchoHarbor' ModelNumber='EH-2' SerialNumber='EH2'><Cache Enabled='true' Refused='true' /><Unreadable At='95' /></Device>
</Drives>";

        public static IUnityContainer Start(string drives = Drives, ILoggerFactory loggerFactory = null)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, drives);
            Environment.SetEnvironmentVariable("LANBERO_DRIVES", path);
            // Without a factory from the test, logging goes to NullLoggerFactory and is discarded;
            // the instances registered next replace the program's own registrations.
            var container = ContainerSetup.RegisterTypes(new UnityContainer(), loggerFactory ?? NullLoggerFactory.Instance);
            container.RegisterInstance<IFileDialogService>(new FakeFileDialog());
            foreach (var name in new[] { PromptNames.Identify, PromptNames.HostManagedCache, PromptNames.PerformanceBooster })
            {
                // One fake per name keeps each feature's answer and count apart.
                container.RegisterInstance<IPrompt>(name, new FakePrompt());
            }
            return container;
        }

        public static FakePrompt Prompt(this IUnityContainer container, string name) => (FakePrompt)container.Resolve<IPrompt>(name);

        public static async Task<IDeviceList> Scan(this IUnityContainer container)
        {
            var devices = container.Resolve<IDeviceList>();
            await devices.Scan();
            return devices;
        }
    }

    internal class FakePrompt : IPrompt
    {
        public object Answer { get; set; }

        public int Shown { get; private set; }

        public Task<object> Show()
        {
            Shown++;
            return Task.FromResult(Answer);
        }
    }

    internal class FakeFileDialog : IFileDialogService
    {
        public string Path { get; set; }

        public bool Answer { get; set; }

        /// <summary>
        /// Both arguments are ignored; Answer alone decides the result, and Path is whatever the
        /// test set.
        /// </summary>
        public bool ShowDialog(string filter = "", string initialDirectory = "") => Answer;
    }

    /// <summary>
    /// Records what it was asked for and hands back a harmless process.
    /// </summary>
    internal class RecordingProcessFactory : IProcessFactory
    {
        public List<(string Command, string Options, Process Process)> Created { get; } = new List<(string, string, Process)>();

        public Process Create(string command, string options)
        {
            // Returned unstarted; the caller has to start it.
            var process = new Process { StartInfo = { FileName = "true", UseShellExecute = false } };
            Created.Add((command, options, process));
            return process;
        }
    }

    /// <summary>
    /// One object is provider and logger for every category, so all messages land in Lines; the
    /// lock serialises Add across threads.
    /// </summary>
    internal class RecordingLoggerProvider : ILoggerProvider, ILogger
    {
        public List<(LogLevel Level, string Message)> Lines { get; } = new List<(LogLevel, string)>();

        public ILogger CreateLogger(string categoryName) => this;

        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            lock (Lines)
            {
                Lines.Add((logLevel, formatter(state, exception)));
            }
        }

        public void Dispose()
        {
        }
    }
}
