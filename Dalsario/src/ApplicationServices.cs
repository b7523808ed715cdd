namespace Dalsario
{
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// Facts about the running application.
    /// </summary>
    public static class ApplicationServices
    {
        /// <summary>
        /// Gets the file version of the program (the entry assembly, else this assembly).
        /// </summary>
        public static string ApplicationVersion
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(ApplicationServices).Assembly;
                return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
            }
        }
    }
}
