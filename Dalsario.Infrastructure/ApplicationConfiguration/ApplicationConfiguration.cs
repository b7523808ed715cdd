namespace Dalsario.Infrastructure.ApplicationConfiguration
{
    using System.Diagnostics;

    /// <summary>
    /// Tells which of the Dalsario applications runs (the main application or another process
    /// such as "DalsarioRun").
    /// </summary>
    public static class ApplicationConfiguration
    {
        /// <summary>
        /// Gets the name of the current process (the name of its executable without extension).
        /// </summary>
        /// <returns>The name of the process.</returns>
        public static string GetCurrentProcess()
        {
            using (var process = Process.GetCurrentProcess())
            {
                return process.ProcessName;
            }
        }
    }
}
