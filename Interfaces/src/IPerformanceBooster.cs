namespace Interfaces
{
    /// <summary>
    /// Optimizes the drive; execute runs it until it ends or is cancelled.
    /// </summary>
    public abstract class IPerformanceBooster : IFeature
    {
    }
}
