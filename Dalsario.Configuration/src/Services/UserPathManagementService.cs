namespace Dalsario.Configuration.Services
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using static Dalsario.Configuration.Resources.TechnicalMessages;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Implementation of IUserPathManagementService.
    /// </summary>
    public class UserPathManagementService : ServiceBase, IUserPathManagementService
    {
        #region Constants
        /// <summary>
        /// The experiment directory name.
        /// </summary>
        private const string ExperimentDirectory = "Experiment";

        /// <summary>
        /// The export directory name.
        /// </summary>
        private const string ExportDirectory = "Export";

        /// <summary>
        /// The import directory name.
        /// </summary>
        private const string ImportDirectory = "Import";

        /// <summary>
        /// The initial user data directory template.
        /// </summary>
        private const string InitialUserDataDirectoryTemplate = @"RALSATRA\DalsaRio\data\{0}\{1}";

        /// <summary>
        /// The report directory name.
        /// </summary>
        private const string ReportDirectory = "Report";

        /// <summary>
        /// The template directory name.
        /// </summary>
        private const string TemplateDirectory = "Template";
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPathManagementService"/> class.
        /// </summary>
        public UserPathManagementService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>Creates the given user's default directories.</summary>
        /// <param name="userName">Name of the user to create for.</param>
        public void CreateDefault(string userName)
        {
            // Each call below creates any missing intermediate folders too, so the shared data
            // folder and the per-user folder come into being on the first call. Folders that
            // already exist are left as they are, so calling this again for the same user does no
            // harm.
            var directory = new DirectoryInfo(CommonDocumentsDirectory);
            directory.CreateSubdirectory(GetRelativeUserPathFor(userName, ExperimentDirectory));
            directory.CreateSubdirectory(GetRelativeUserPathFor(userName, TemplateDirectory));
            directory.CreateSubdirectory(GetRelativeUserPathFor(userName, ExportDirectory));
            directory.CreateSubdirectory(GetRelativeUserPathFor(userName, ReportDirectory));
            directory.CreateSubdirectory(GetRelativeUserPathFor(userName, ImportDirectory));
        }

        /// <summary>Returns user's default path for experiment.</summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>User's default path for experiment.</returns>
        public string GetDefaultExperimentPath(string userName)
        {
            // These default-path getters build the path only. They do not create the folder;
            // CreateDefault does that.
            return Path.Combine(CommonDocumentsDirectory, GetRelativeUserPathFor(userName, ExperimentDirectory));
        }

        /// <summary>Returns user's default path for export files.</summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>User's default path for export files.</returns>
        public string GetDefaultExportPath(string userName)
        {
            return Path.Combine(CommonDocumentsDirectory, GetRelativeUserPathFor(userName, ExportDirectory));
        }

        /// <summary>Returns user's default path for import files.</summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>User's default path for import files.</returns>
        public string GetDefaultImportPath(string userName)
        {
            return Path.Combine(CommonDocumentsDirectory, GetRelativeUserPathFor(userName, ImportDirectory));
        }

        /// <summary>Returns user's default path for report files.</summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>User's default path for report files.</returns>
        public string GetDefaultReportPath(string userName)
        {
            return Path.Combine(CommonDocumentsDirectory, GetRelativeUserPathFor(userName, ReportDirectory));
        }

        /// <summary>Returns user's default path for template.</summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>User's default path for template.</returns>
        public string GetDefaultTemplatePath(string userName)
        {
            return Path.Combine(CommonDocumentsDirectory, GetRelativeUserPathFor(userName, TemplateDirectory));
        }

        /// <summary>
        /// Gets CommonDocumentsDirectory, which is different on Win7 and XP systems.
        /// </summary>
        private string CommonDocumentsDirectory
        {
            get
            {
                // Read on every access rather than cached. The location differs between Windows
                // versions, so a fixed path cannot be used here.
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            }
        }

        /// <summary>
        /// Gets a path which is relative to the user's directory for the given destination.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", 
            MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])",
            Justification = "JD: By design")]
        private static string GetRelativeUserPathFor(string userName, string destination)
        {
            // The user name becomes one path segment, so separators and other characters illegal
            // in paths must be replaced before formatting. Otherwise a name containing a backslash
            // or slash would add extra folder levels.
            string escapedName = EscapeIllegalCharacters(userName);

            // Invariant culture keeps the path the same whatever the user's locale. For user "a/b"
            // and "Export" the result is RALSATRA\DalsaRio\data\a47b\Export.
            return StringFormatter.Format(CultureInfo.InvariantCulture, InitialUserDataDirectoryTemplate, escapedName, destination);
        }

        /// <summary>Replaces characters that are illegal in paths with their character codes.</summary>
        private static string EscapeIllegalCharacters(string userName)
        {
            var result = userName;
            
            // Only these nine characters are replaced. Other characters that Windows rejects in
            // folder names, such as control characters, pass through unchanged.
            char[] illegalChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            foreach (char illegalChar in illegalChars)
            {
                // Each illegal character is replaced by its decimal code, e.g. ':' becomes "58"
                // and '|' becomes "124". Two names can therefore map to the same folder, e.g.
                // "a:b" and "a58b" both become "a58b".
                result = result.Replace(illegalChar.ToString(), ((int)illegalChar).ToString(CultureInfo.InvariantCulture));
            }

            return result;
        }
    }
}
