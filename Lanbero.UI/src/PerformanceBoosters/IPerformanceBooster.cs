using Lanbero.UI.Features;

namespace Lanbero.UI.PerformanceBoosters
{
    /// <summary>
    /// Optimizes the drive when run; it can be cancelled.
    /// </summary>
    public interface IPerformanceBooster : IRunnableFeature
    {
    }
}
