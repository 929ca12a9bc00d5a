/*
 * A runnable feature that groups a list of scans and carries its own fast-scan switch.
 */
using Lanbero.UI.Features;
using System.Collections.Generic;

namespace Lanbero.UI.DiagnosticScans
{
    public interface IDiagnosticScan : IRunnableFeature
    {
        bool FastScan { get; set; }

        List<IScan> Scans { get; }
    }
}
