namespace Dalsario.Dialogs
{
    using System.Collections.Generic;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Offers two paths for experiment files: queue them until the main window next opens, or open
    /// them at once.
    /// </summary>
    public interface IMainRegionViewModel : IViewModel
    {
        /// <summary>
        /// Queues experiment files to be opened the next time the main window opens
        /// </summary>
        /// <param name="filePaths">The file paths.</param>
        void QueueExperimentFilesToBeOpenedOnActivate(List<string> filePaths);

        /// <summary>
        /// Opens the experiments from files.
        /// </summary>
        /// <param name="filePaths">The file paths.</param>
        void OpenExperimentsFromFiles(List<string> filePaths);
    }
}
