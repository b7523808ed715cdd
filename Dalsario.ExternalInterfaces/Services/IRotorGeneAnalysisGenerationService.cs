namespace Dalsario.ExternalInterfaces.Services
{
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Offered by a plug-in that takes over the analyses of an imported Rotor-Gene run file into
    /// analyses of its own.
    /// </summary>
    public interface IRotorGeneAnalysisGenerationService
    {
        /// <summary>
        /// Adds to the experiment the analyses made from the analyses of the run file.
        /// </summary>
        /// <param name="rexAnalysisNode">The analyses of the run file.</param>
        /// <param name="experiment">The experiment imported from the run file.</param>
        void AddAnalysesFromRotorGeneNode(AnalysesNode rexAnalysisNode, Experiment experiment);
    }
}
