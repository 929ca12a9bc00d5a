namespace Interfaces
{
    /// <summary>
    /// Reads a drive or partition; a fast scan, the default, reads only part of it.
    /// </summary>
    public abstract class IDiagnosticScan : IFeature
    {
        public bool FastScan { get; set; } = true;
    }
}
