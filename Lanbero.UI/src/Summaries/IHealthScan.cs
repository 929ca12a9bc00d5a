/*
 * A runnable scan that reports integer health and life figures alongside the usual outcomes.
 */
using Lanbero.UI.Features;

namespace Lanbero.UI.Summaries
{
    public interface IHealthScan : IRunnableFeature
    {
        int Health { get; }
        int Life { get; }
    }
}
