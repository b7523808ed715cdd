namespace Dalsario
{
    /// <summary>
    /// The regions of the shell that the start fills.
    /// </summary>
    public static class StartupView
    {
        /// <summary>
        /// The region of the shell that shows the main region view (menu, environments, status bar).
        /// </summary>
        public const string Execution = "ExecutionRegion";
    }
}
