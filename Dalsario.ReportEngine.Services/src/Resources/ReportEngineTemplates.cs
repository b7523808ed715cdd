namespace Dalsario.ReportEngine.Services.Resources
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// The report definitions of the report engine shipped with it (embedded files of
    /// Resources/ReportConfig).
    /// </summary>
    internal static class ReportEngineTemplates
    {
        /// <summary>
        /// The manifest name of the main report definition.
        /// </summary>
        private const string DetailedReportResourceName = "Dalsario.ReportEngine.Services.Resources.ReportConfig.DetailedReport.rdlc";

        /// <summary>
        /// Gets the main report definition (RDLC) with its sub-report slots; the short and
        /// standard reports use it too, hiding sections through parameters.
        /// </summary>
        internal static string DetailedReport
        {
            get
            {
                return ReadResource(DetailedReportResourceName);
            }
        }

        /// <summary>
        /// Reads an embedded text file of this assembly.
        /// </summary>
        /// <param name="resourceName">The manifest name of the file.</param>
        /// <returns>The text of the file.</returns>
        private static string ReadResource(string resourceName)
        {
            using (var stream = typeof(ReportEngineTemplates).Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException(resourceName);
                }

                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
