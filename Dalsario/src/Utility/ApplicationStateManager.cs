namespace Dalsario.Utility
{
    using Dalsario.Infrastructure.ApplicationConfiguration;

    /// <summary>
    /// The extent of the application that runs: the full program (at its maximum), or the reduced
    /// run-only process "DalsarioRun" (at its minimum), which has no menu commands and no help.
    /// </summary>
    public class ApplicationStateManager
    {
        /// <summary>
        /// The name of the reduced, run-only process.
        /// </summary>
        public const string RunOnlyProcessName = "DalsarioRun";

        private readonly bool isRunOnlyProcess = ApplicationConfiguration.GetCurrentProcess() == RunOnlyProcessName;

        /// <summary>
        /// Gets a value indicating whether the reduced, run-only process runs.
        /// </summary>
        public bool IsAtMinimum
        {
            get { return this.isRunOnlyProcess; }
        }

        /// <summary>
        /// Gets a value indicating whether the full program runs.
        /// </summary>
        public bool IsAtMaximum
        {
            get { return !this.isRunOnlyProcess; }
        }
    }
}
