/*
 * Builds but does not start a Process for a command and argument string, with no shell, no window
 * and standard output redirected so the caller can read it.
 */
using System.Diagnostics;
namespace Lanbero.UI.Helpers
{
    public class ProcessFactory : IProcessFactory
    {
        public ProcessFactory()
        {
        }

        public Process Create(string command, string options)
        {
            return new Process
            {

                StartInfo = new ProcessStartInfo
                {
                    FileName = command,
                    Arguments = options,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
        }
    }
}
