namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.ObjectModel;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Plugin;

    /// <summary>
    /// Names the analyses of an experiment.
    /// </summary>
    public interface IAnalysisNamingService
    {
        /// <summary>
        /// Gets a name for a new analysis of a plug-in that no analysis of the experiment has yet.
        /// </summary>
        /// <param name="key">The key of the plug-in.</param>
        /// <param name="analyses">The analyses of the experiment.</param>
        /// <returns>The name.</returns>
        string GetNextAnalysisNameFor(PluginKey key, ObservableCollection<Analysis> analyses);
    }
}
