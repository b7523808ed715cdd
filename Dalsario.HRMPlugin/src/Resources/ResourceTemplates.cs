namespace Dalsario.HRMPlugin.Resources
{
    using System.IO;

    /// <summary>
    /// The report definitions of the HRM analysis shipped with the plug-in (embedded files of
    /// Resources/ReportConfig).
    /// </summary>
    internal static class ResourceTemplates
    {
        /// <summary>
        /// The manifest name of the detailed report definition.
        /// </summary>
        private const string DetailedReportResourceName = "Dalsario.HRMPlugin.Resources.ReportConfig.HrmDetailedReport.rdlc";

        /// <summary>
        /// Gets the detailed report definition (RDLC, UTF-8).
        /// </summary>
        internal static byte[] DetailedReport
        {
            get
            {
                return ReadResource(DetailedReportResourceName);
            }
        }

        /// <summary>
        /// Reads an embedded file of this assembly.
        /// </summary>
        /// <param name="resourceName">The manifest name of the file.</param>
        /// <returns>The content of the file.</returns>
        private static byte[] ReadResource(string resourceName)
        {
            using (var stream = typeof(ResourceTemplates).Assembly.GetManifestResourceStream(resourceName))
            using (var memoryStream = new MemoryStream())
            {
                if (stream == null)
                {
                    throw new FileNotFoundException(resourceName);
                }

                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
