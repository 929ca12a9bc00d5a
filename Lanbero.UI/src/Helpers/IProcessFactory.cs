/*
 * Builds a System.Diagnostics.Process from a command and its options string.
 */
using System.Diagnostics;

namespace Lanbero.UI.Helpers
{
    public interface IProcessFactory
    {
        Process Create(string command, string options);
    }
}
