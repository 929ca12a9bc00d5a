/*
 * Exports asynchronously from an options string, a format and a file name, reporting success as a
 * bool.
 */
using System.Threading.Tasks;

namespace Lanbero.UI.Helpers
{
    public interface IExportService
    {
        Task<bool> Export(string options, Format format, string filename);
    }
}
