using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the gene expression plugin's plot view model.
    /// </summary>
    public interface IGeneExpressionPluginPlotViewModel : 
        IViewModel
    {
        /// <summary>
        /// Collection of available targets.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        ObservableCollection<SelectableTarget> AvailableTargets { get; set; }

        /// <summary>
        /// Indicates if graph view is selected.
        /// </summary>
        bool IsGraphSelected { get; set; }
    }
}
