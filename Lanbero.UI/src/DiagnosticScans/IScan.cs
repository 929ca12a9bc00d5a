/*
 * A single runnable scan with a settable fast-scan flag.
 */
using Lanbero.UI.Features;

namespace Lanbero.UI.DiagnosticScans
{
    public interface IScan : IRunnableFeature
    {
        bool FastScan { get; set; }
    }
}
