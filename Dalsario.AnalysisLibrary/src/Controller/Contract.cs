namespace Dalsario.AnalysisLibrary.Controller
{
    /// <summary>
    /// The code contracts of the analysis controller. This build checks no contracts at run time,
    /// so they are always relaxed: the tube rebinding and the tube results update run, and the
    /// re-evaluation of the validation entries that is guarded by strict contracts does not
    /// (GenerateSettingsForTargets and RemoveSettingsForTargets keep those entries instead).
    /// </summary>
    internal static class Contract
    {
        /// <summary>
        /// Starts a block that runs with relaxed contracts.
        /// </summary>
        /// <returns>True: contracts are relaxed in this build.</returns>
        public static bool BeginContractsRelaxation()
        {
            return true;
        }
    }
}
