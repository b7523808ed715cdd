namespace Dalsario.Process.Environments
{
    /// <summary>
    /// The names of the regions of the experiments environment.
    /// </summary>
    public static class MvvmRegionNames
    {
        /// <summary>
        /// The region holding one tab per open experiment.
        /// </summary>
        public const string ResultsWorkspace = "ResultsWorkspace";
    }
}
