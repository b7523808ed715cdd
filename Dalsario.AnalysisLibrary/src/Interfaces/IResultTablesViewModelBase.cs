using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the results table view model base.
    /// </summary>
    public interface IResultTablesViewModelBase : 
        IViewModel
    {
        /// <summary>
        /// The experiment record.
        /// </summary>
        /// <remarks>
        /// Key for aggregating raw results.
        /// </remarks>
        Experiment Experiment { get; }

        /// <summary>
        /// String symbol diplayed in the grid when %CV is empty.
        /// </summary>
        string EmptySign { get; }
    }
}
