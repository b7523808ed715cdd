namespace Dalsario.Process.Services
{
    /// <summary>
    /// The questions the loading asks the user on the UI thread.
    /// </summary>
    public partial class LoadExperimentService
    {
        /// <summary>
        /// Asks whether an experiment written by another version is opened anyway.
        /// </summary>
        /// <param name="experimentName">The name of the experiment file.</param>
        /// <returns><c>true</c> to open it.</returns>
        private delegate bool WarningCallback(string experimentName);

        /// <summary>
        /// Asks whether an experiment (or template) whose signature failed is opened anyway.
        /// </summary>
        /// <param name="isTemplate">Whether the file is a template.</param>
        /// <param name="experimentName">The name of the file.</param>
        /// <returns><c>true</c> to open it.</returns>
        private delegate bool UICallback(bool isTemplate, string experimentName);
    }
}
