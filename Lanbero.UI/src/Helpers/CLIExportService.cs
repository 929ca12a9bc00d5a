/*
 * Runs the sst.exe command-line tool found in the same folder as the executing assembly, asking it
 * to show data in a chosen format, and writes its standard output to a file. The process is built
 * by the injected IProcessFactory, so a test can substitute it, and the work runs on a thread-pool
 * task. Any exception while starting the tool, reading its output or writing the file is logged at
 * debug level and makes the method return false instead of throwing.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
namespace Lanbero.UI.Helpers
{
    /// <summary>
    /// provides functionality to run exports on sst.exe
    /// </summary>
    public class CLIExportService : IExportService
    {
        private readonly ILogger<CLIExportService> logger;
        private readonly IProcessFactory processFactory;
        public CLIExportService(IProcessFactory processFactory, ILogger<CLIExportService> logger) 
        {
            this.processFactory = processFactory;
            this.logger = logger;
        }
        public async Task<bool> Export(string options, Format format, string filename)
        {
            // The xml format is passed to the tool as nvmxml; every other Format value is passed
            // by its enum name.
            var outputFormat = format == Format.xml ? "nvmxml" : format.ToString();
            var assemblyLocation = Assembly.GetExecutingAssembly().Location;
            var path = Path.GetDirectoryName(assemblyLocation);
            var result = true;
            await Task.Run(() =>
            {
                // options is appended after the format without quoting, so callers must quote any
                // value that contains spaces themselves.
                using var process = processFactory.Create(Path.Combine(path, "sst.exe"), "show -o " + outputFormat + " " + options);
                try
                {
                    process.Start();
                    // Reading all of standard output before WaitForExit matters, because waiting
                    // first can stall once the tool fills the redirected output buffer.
                    var output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    using (var sw = new StreamWriter(filename))
                    {
                        sw.WriteLine(output);
                        sw.Flush();
                    }
                }
                catch (Exception ex)
                {
                    logger.LogDebug("Failed to run or find CLI: " + ex.Message);
                    // result is captured by the lambda and read only after the await, so it
                    // reflects the task's outcome.
                    result = false;
                }
            });
            return result;
        }
    }
}
