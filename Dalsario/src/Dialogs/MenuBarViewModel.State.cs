namespace Dalsario.Dialogs
{
    using Dalsario.Utility;

    /// <summary>
    /// The extent of the application the menu offers its commands for.
    /// </summary>
    public partial class MenuBarViewModel
    {
        /// <summary>
        /// At its minimum (the run-only process) the menu has no commands.
        /// </summary>
        private readonly ApplicationStateManager _stateManager = new ApplicationStateManager();
    }
}
