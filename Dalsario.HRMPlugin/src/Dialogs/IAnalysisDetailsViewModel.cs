using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// IAnalysisDetailsViewModel
    /// </summary>
    public interface IAnalysisDetailsViewModel : IViewModel
    {
        /// <summary>
        /// Gets the genotype classification result.
        /// </summary>
        /// <value>
        /// Collection of tube results.
        /// </value>
        ObservableCollection<TubeResults> TubeResults { get; }
    }
}
