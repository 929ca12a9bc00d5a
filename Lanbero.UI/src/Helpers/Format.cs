/*
 * The output formats, json or xml, taken by IExportService.Export.
 */
namespace Lanbero.UI.Helpers
{
    public enum Format
    {
        json,
        xml
    }
}
