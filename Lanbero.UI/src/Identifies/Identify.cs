/*
 * Runs the ManagedTDK identify command for one device on a background task and turns each returned
 * device information item into an IdentifyField in the observable Fields collection. Run returns
 * at once while a run is already in progress. Each run raises a started event and a stopped event
 * that carry the same new GUID.
 */
using Interfaces;
using ManagedTDK;
using Microsoft.Extensions.Logging;
using Prism.Events;
using Lanbero.UI.Devices;
using Lanbero.UI.Features;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Reads the identify data of a device and exposes it as fields.
    /// </summary>
    public class Identify : Feature<Interfaces.IIdentify>, IIdentify
    {
        /// <summary>
        /// The identify fields and their values for this feature.
        /// </summary>
        public ICollection<IIdentifyField> Fields { get; } = new ObservableCollection<IIdentifyField>();
        public Identify(Devices.IDevice device, IEventAggregator eventAggregator, ILogger<Identify> logger) : base(device, new ManagedTDK.Identify((ManagedTDK.Device)device.LegacyDevice, false), eventAggregator, logger, false) { }
        public override async Task Run()
        {
            if (IsRunning)
            {
                Log("Feature is already running");
                return;
            }
            IsRunning = true;
            var id = System.Guid.NewGuid();
            RaiseStartedEvent(id);
            Log("Running");
            // Clearing first makes a refresh replace the old fields instead of adding to them;
            // progress is reset to 0 at the same time.
            Fields.Clear();
            Progress = 0;
            await Task.Run(() => LegacyFeature.execute());
            Log("Done running");
            Log("Processing identify data");
            // Fields are added only after the await, once execute has finished.
            foreach (DeviceInformationItem d in LegacyFeature.DeviceInformationItems)
            {
                Fields.Add(new IdentifyField(d));
            }
            RaiseStoppedEvent(id);
            // If execute throws, the exception leaves Run before this point, so the stopped event
            // is not raised and IsRunning stays true.
            IsRunning = false;
        }
    }
}
