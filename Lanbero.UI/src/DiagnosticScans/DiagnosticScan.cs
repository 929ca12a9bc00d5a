/*
 * Combines one data-integrity scan per partition with a single read scan into one diagnostic
 * feature. A device with no partitions gets one data-integrity scan of the whole device instead.
 * Progress, pass, fail and cancel states are gathered from the scans, and property changes from
 * each scan are raised again on this object under the same names. Run snapshots the scans that can
 * run and awaits them one at a time, stopping after a canceled scan. It brackets the run with
 * FeatureStarted and FeatureStopped events that share one Guid.
 */
using Microsoft.Extensions.Logging;

using Prism.Events;

using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using Lanbero.UI.Helpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lanbero.UI.DiagnosticScans
{
    public class DiagnosticScan : NotifyBase, IDiagnosticScan
    {
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// This is counted once in the constructor and later serves as the divisor for Progress. It
        /// is not recounted if a scan's CanEnable changes afterwards.
        /// </summary>
        private int canRunCount = 0;
        private bool disposedValue;
        private readonly ILogger<DiagnosticScan> logger;
        private bool hasRun;
        private bool isRunning;
        private bool fastScan = true;

        public List<IScan> Scans { get; } = new List<IScan>();

        public DiagnosticScan(IDevice device, IEventAggregator eventAggregator, ILoggerFactory loggerFactory, ILogger<DiagnosticScan> logger)
        {
            Device = device;
            this.eventAggregator = eventAggregator;
            this.logger = logger;

            Log("Creating scanners");

            if (device.Partitions.Any())
            {
                foreach (var partition in device.Partitions)
                {
                    Scans.Add(new DataIntegrityScan(device, partition, partition.LegacyDevice, eventAggregator, loggerFactory.CreateLogger<DataIntegrityScan>()));
                }
            }
            else
            {
                Scans.Add(new DataIntegrityScan(device, null, device.LegacyDevice, eventAggregator, loggerFactory.CreateLogger<DataIntegrityScan>()));
            }

            Scans.Add(new ReadScan(device, device.LegacyDevice, eventAggregator, loggerFactory.CreateLogger<ReadScan>()));

            Scans.ForEach(s =>
            {
                if (s.CanEnable)
                {
                    canRunCount++;
                }

                // A scan's Progress change, for example, reaches listeners as this object's
                // Progress change.
                s.PropertyChanged += (sender, e) => RaisePropertyChanged(e.PropertyName);
            });

            Log($"Created {Scans.Count} scanners");
            Log($"{canRunCount} scanners can run");

            // IsSupported is fixed at construction. At that point IsRunning is false, so the value
            // depends on whether any scan can enable and whether the device is running.
            IsSupported = CanEnable;
        }

        public IDevice Device { get; }

        public int Progress
        {
            get
            {
                int progress = 0;
                Scans.ForEach(s => { progress += s.Progress; });

                // The sum covers all scans but is divided only by the number that could run, using
                // integer division. For example, enabled scans at 100 and 50 give 150 / 2 = 75.
                // With no runnable scans, the raw sum is returned.
                return canRunCount > 0 ? (progress / canRunCount) : progress;
            }
            // The assigned value is ignored. Any set resets every scan to 0.
            set
            {
                Scans.ForEach(s => { s.Progress = 0; });
            }
        }

        public bool FastScan
        {
            get => fastScan;
            set
            {
                // Scans are updated only when the value changes. Because the field starts true,
                // the constructor never pushes FastScan into the scans.
                if (!SetProperty(ref fastScan, value))
                {
                    return;
                }

                Scans.ForEach(s => { s.FastScan = value; });
            }
        }

        public bool CanEnable => Scans.Any(o => o.CanEnable) && !IsRunning && !Device.IsRunning;

        public bool Cancelled => Scans.Any(o => o.Cancelled);

        public bool Fail => Scans.Any(o => o.Fail);

        public bool HasRun { get => hasRun; set => SetProperty(ref hasRun, value); }

        public bool IsRunning
        {
            get => isRunning;
            set
            {
                if (!SetProperty(ref isRunning, value))
                {
                    return;
                }

                // CanEnable depends on IsRunning, so its binding is refreshed here.
                RaisePropertyChanged(nameof(CanEnable));
            }
        }

        public bool IsSupported { get; }

        /// <summary>
        /// Scans that cannot enable are ignored. If no scan can enable, Pass is true.
        /// </summary>
        public bool Pass => Scans.All(o => o.Pass || !o.CanEnable);

        public IStatus Status { get; set; }

        public void Cancel()
        {
            Scans.ForEach(s => { s.Cancel(); });
        }

        public async Task Run()
        {
            if (IsRunning)
            {
                Log("Feature is already running");
                return;
            }

            if (!CanEnable)
            {
                Log("Feature cannot be run");
                return;
            }

            // The runnable scans are taken once, up front, so CanEnable changes during the run do
            // not alter which scans run.
            List<IScan> localScans = new List<IScan>();

            foreach (var scan in Scans)
            {
                if (!scan.CanEnable)
                {
                    continue;
                }

                localScans.Add(scan);
            }

            // State is reset before IsRunning becomes true. Setting IsRunning true also makes
            // CanEnable false before FeatureStarted is published.
            HasRun = false;
            Scans.ForEach(s => { s.HasRun = false; });
            Progress = 0;
            IsRunning = true;
            Guid guid = Guid.NewGuid();
            // The same Guid goes into both the started and the stopped events, so listeners can
            // pair them.
            eventAggregator.GetEvent<FeatureStarted>().Publish(new FeatureEvent(this, guid, false));

            Log($"Running");

            // Scans run strictly in sequence. Once a scan ends with a Canceled status, the
            // remaining scans are skipped.
            foreach (var scan in localScans)
            {
                await scan.Run();

                if (scan.Status.Equals(FeatureStatusCodes.Canceled))
                {
                    break;
                }
            }

            Log("Done running");
            // HasRun becomes true even when the run was canceled partway.
            HasRun = true;
            IsRunning = false;
            eventAggregator.GetEvent<FeatureStopped>().Publish(new FeatureEvent(this, guid, false));
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    foreach (var scan in Scans)
                    {
                        scan.Dispose();
                    }

                    Scans.Clear();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        private void Log(string message)
        {
            // Every message is prefixed with the device serial number.
            logger.LogDebug(Device.SerialNumber + ": " + message);
        }
    }
}
