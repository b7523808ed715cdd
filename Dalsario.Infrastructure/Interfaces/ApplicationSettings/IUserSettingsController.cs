namespace Dalsario.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// The settings of the current user: the directories last used by the file dialogs and the
    /// fields the modules keep per user.
    /// </summary>
    public interface IUserSettingsController
    {
        /// <summary>
        /// Gets or sets the directory last used to import sample files.
        /// </summary>
        string ImportSmpFilePath { get; set; }

        /// <summary>
        /// Gets or sets the directory last used to create an experiment from a template.
        /// </summary>
        string CreateExperimentFromTemplatePath { get; set; }

        /// <summary>
        /// Gets or sets the directory last used to add a favourite template.
        /// </summary>
        string AddFavoriteTemplatePath { get; set; }

        /// <summary>
        /// Gets or sets the directory last used to import run files of the cycler software.
        /// </summary>
        string ImportRexRetFilePath { get; set; }

        /// <summary>
        /// Gets or sets the directory last used to open an experiment.
        /// </summary>
        string OpenExperimentPath { get; set; }

        /// <summary>
        /// Gets or sets the directory last used to save an experiment.
        /// </summary>
        string SaveExperimentPath { get; set; }

        /// <summary>
        /// Gets or sets the directory last used to save a template.
        /// </summary>
        string SaveTemplatePath { get; set; }

        /// <summary>
        /// Gets the value of a field a module keeps for the user.
        /// </summary>
        /// <param name="moduleName">The name of the module.</param>
        /// <param name="key">The key of the field.</param>
        /// <returns>The value, or <c>null</c>.</returns>
        string GetCustomFieldValue(string moduleName, string key);

        /// <summary>
        /// Sets the value of a field a module keeps for the user.
        /// </summary>
        /// <param name="moduleName">The name of the module.</param>
        /// <param name="key">The key of the field.</param>
        /// <param name="value">The value.</param>
        void AddCustomField(string moduleName, string key, string value);
    }
}
