namespace Lanbero.UI.DiagnosticScans
{
    /// <summary>
    /// Scan that reads the whole drive.
    /// </summary>
    public interface IReadScan : IScan
    {
    }
}
