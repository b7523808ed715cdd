namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// The directories of the current user.
    /// </summary>
    public interface IUserDirectorySettings
    {
        /// <summary>
        /// Gets or sets the directory of the experiments.
        /// </summary>
        string ExperimentPath { get; set; }

        /// <summary>
        /// Gets or sets the directory of the exports.
        /// </summary>
        string ExportPath { get; set; }

        /// <summary>
        /// Gets or sets the directory of the imports.
        /// </summary>
        string ImportPath { get; set; }

        /// <summary>
        /// Gets or sets the directory of the reports.
        /// </summary>
        string ReportPath { get; set; }

        /// <summary>
        /// Gets or sets the directory of the templates.
        /// </summary>
        string TemplatePath { get; set; }

        /// <summary>
        /// Switches to the settings of another user.
        /// </summary>
        /// <param name="newUserName">The name of the user.</param>
        void ChangeCurrentUser(string newUserName);

        /// <summary>
        /// Loads the settings of the user who is logged in.
        /// </summary>
        void UpdateCurrentUserSettings();
    }
}
