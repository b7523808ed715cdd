namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// Manages the default directories of the users.
    /// </summary>
    public interface IUserPathManagementService
    {
        /// <summary>
        /// Creates the default directories of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        void CreateDefault(string userName);

        /// <summary>
        /// Gets the default directory of the experiments of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The directory.</returns>
        string GetDefaultExperimentPath(string userName);

        /// <summary>
        /// Gets the default directory of the exports of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The directory.</returns>
        string GetDefaultExportPath(string userName);

        /// <summary>
        /// Gets the default directory of the imports of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The directory.</returns>
        string GetDefaultImportPath(string userName);

        /// <summary>
        /// Gets the default directory of the reports of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The directory.</returns>
        string GetDefaultReportPath(string userName);

        /// <summary>
        /// Gets the default directory of the templates of a user.
        /// </summary>
        /// <param name="userName">The name of the user.</param>
        /// <returns>The directory.</returns>
        string GetDefaultTemplatePath(string userName);
    }
}
