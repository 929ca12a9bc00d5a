/*
 * A feature with integer health and life, a running flag and an asynchronous Update, without the
 * runnable contract's cancel or progress members.
 */
using Lanbero.UI.Features;
using System.Threading.Tasks;

namespace Lanbero.UI.Summaries
{
    public interface ISummary : IFeature
    {
        int Health { get; }
        bool IsRunning { get; }
        int Life { get; }

        Task Update();
    }
}
