/*
 * Turns one legacy Interfaces.IFeature into bindable UI state. The legacy object does the work,
 * and this class mirrors its progress, status category and code, and Passed flag. Run marks the
 * feature running, publishes FeatureStarted, executes the legacy feature on a pool thread, builds
 * a Status from the legacy fields and publishes FeatureStopped with the same id. Pass, Fail and
 * Cancelled are computed, and their change notices are raised together with HasRun's.
 */
using Microsoft.Extensions.Logging;

using Prism.Events;

using Lanbero.UI.Devices;
using Lanbero.UI.Helpers;

using System;
using System.Threading.Tasks;

namespace Lanbero.UI.Features
{
    /// <summary>
    /// Runs one legacy feature of a device and reports its progress, status and result.
    /// </summary>
    public abstract class Feature<T> : NotifyBase, IRunnableFeature where T : Interfaces.IFeature
    {
        private readonly IEventAggregator eventAggregator;
        private readonly ILogger logger;
        private bool hasRun;
        private bool isRunning;
        private int progress;
        /// <summary>
        /// Starts at NoError, so a feature built with hasRun true reports Pass or Fail from the
        /// legacy Passed flag rather than Cancelled.
        /// </summary>
        private IStatus status = FeatureStatusCodes.NoError;

        protected Feature(IDevice device, T legacyFeature, IEventAggregator eventAggregator, ILogger logger, bool hasRun)
        {
            Device = device;
            LegacyFeature = legacyFeature;
            this.eventAggregator = eventAggregator;
            this.logger = logger;
            this.hasRun = hasRun;
            legacyFeature.PropertyChanged += (sender, e) =>
            {
                // The legacy IFeature raises "Progress" from its setter. The copy here can run on
                // the pool thread that executes the feature.
                if (e.PropertyName == nameof(Progress))
                {
                    Progress = legacyFeature.Progress;
                }
            };
        }

        public IDevice Device { get; }

        public T LegacyFeature { get; }

        public bool IsSupported => true;

        public IStatus Status { get => status; private set => SetProperty(ref status, value); }

        /// <summary>
        /// IsSupported is always true, so CanEnable is simply !IsRunning, and the IsRunning setter
        /// raises its change.
        /// </summary>
        public bool CanEnable => IsSupported && !IsRunning;

        /// <summary>
        /// Equals matches category and code, so a new Status(0, 2) built after a run counts as
        /// cancelled.
        /// </summary>
        public bool Cancelled => HasRun && Status.Equals(FeatureStatusCodes.Canceled);

        public bool Pass => HasRun && !Cancelled && LegacyFeature.Passed;

        public bool Fail => HasRun && !Cancelled && !LegacyFeature.Passed;

        public bool HasRun
        {
            get => hasRun;
            set
            {
                // Pass, Fail and Cancelled have no setters, so their change notices are raised
                // here.
                if (SetProperty(ref hasRun, value))
                {
                    RaisePropertyChanged(nameof(Pass));
                    RaisePropertyChanged(nameof(Fail));
                    RaisePropertyChanged(nameof(Cancelled));
                }
            }
        }

        public bool IsRunning
        {
            get => isRunning;
            protected set
            {
                if (SetProperty(ref isRunning, value))
                {
                    RaisePropertyChanged(nameof(CanEnable));
                }
            }
        }

        public int Progress { get => progress; set => SetProperty(ref progress, value); }

        public void Cancel()
        {
            Log("Cancel requested");
            // Only forwards the request. The base legacy cancel does nothing, and Run learns the
            // outcome only from the status the legacy feature leaves behind.
            LegacyFeature.cancel();
        }

        /// <summary>
        /// Runs the legacy feature on a pool thread, then takes its status. A call while it runs
        /// returns at once.
        /// </summary>
        public virtual async Task Run()
        {
            if (IsRunning)
            {
                Log("Feature is already running");
                return;
            }
            IsRunning = true;
            // Cleared first, so Pass, Fail and Cancelled read false for the whole run.
            HasRun = false;
            Progress = 0;
            var id = Guid.NewGuid();
            RaiseStartedEvent(id);
            Log("Running");
            // execute blocks until the legacy feature ends or is cancelled, and Task.Run keeps
            // that wait off the calling thread.
            await Task.Run(() => LegacyFeature.execute());
            // Read once, after execute returns. For example, category 0 and code 2 give a Status
            // equal to FeatureStatusCodes.Canceled.
            Status = new Status(LegacyFeature.StatusCategory, LegacyFeature.StatusCode);
            Log("Done running: " + Status.Message);
            // Set after Status, so Pass, Fail and Cancelled already see the new status when they
            // are raised.
            HasRun = true;
            RaiseStoppedEvent(id);
            // Cleared after FeatureStopped is published, so that event's listeners still see the
            // feature as running.
            IsRunning = false;
        }

        public void Dispose()
        {
        }

        protected void Log(string message)
        {
            logger.LogDebug(Device.SerialNumber + ": " + message);
        }

        protected void RaiseStartedEvent(Guid id)
        {
            eventAggregator.GetEvent<FeatureStarted>().Publish(new FeatureEvent(this, id, false));
        }

        protected void RaiseStoppedEvent(Guid id)
        {
            eventAggregator.GetEvent<FeatureStopped>().Publish(new FeatureEvent(this, id, false));
        }
    }
}
