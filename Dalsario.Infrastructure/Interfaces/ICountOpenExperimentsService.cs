namespace Dalsario.Infrastructure.Interfaces
{
    /// <summary>
    /// Counts the open experiments against the maximum number of tabs.
    /// </summary>
    public interface ICountOpenExperimentsService
    {
        /// <summary>
        /// Gets a value indicating whether no further experiment can be opened.
        /// </summary>
        bool IsMaximumNumberOfOpenedExperimentsReached { get; }

        /// <summary>
        /// Gets the number of open experiments.
        /// </summary>
        /// <returns>The number of open experiments.</returns>
        int GetNumberOfOpenExperiments();

        /// <summary>
        /// Gets the number of experiments that can still be opened.
        /// </summary>
        /// <returns>The number of free slots.</returns>
        int GetNumberOfEmptySlots();

        /// <summary>
        /// Sets the number of open experiments.
        /// </summary>
        /// <param name="number">The number of open experiments.</param>
        void SetNumberOfOpenExperiments(int number);

        /// <summary>
        /// Tells the user that no further experiment can be opened.
        /// </summary>
        void ShowTooManyTabsDialog();
    }
}
