/*
 * A feature bound to a device that runs asynchronously, can be cancelled, and reports progress
 * plus pass, fail and cancelled outcomes.
 */
using Lanbero.UI.Devices;
using System.Threading.Tasks;

namespace Lanbero.UI.Features
{
    public interface IRunnableFeature : IFeature
    {
        bool CanEnable { get; }
        bool Cancelled { get; }
        IDevice Device { get; }
        bool Fail { get; }
        /// <summary>
        /// Settable from outside, unlike the other outcome flags.
        /// </summary>
        bool HasRun { get; set; }
        bool IsRunning { get; }
        bool Pass { get; }
        int Progress { get; set; }

        void Cancel();
        Task Run();
    }
}
