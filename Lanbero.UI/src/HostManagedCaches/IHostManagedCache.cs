/*
 * A runnable feature with a settable on/off Enabled flag.
 */
using Lanbero.UI.Features;

namespace Lanbero.UI.HostManagedCaches
{
    public interface IHostManagedCache : IRunnableFeature
    {
        bool Enabled { get; set; }
    }
}
