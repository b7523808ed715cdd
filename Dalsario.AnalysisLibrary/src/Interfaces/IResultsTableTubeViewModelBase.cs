using System.Collections.ObjectModel;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the results table tube view model base.
    /// </summary>
    public interface IResultsTableTubeViewModelBase : IResultTablesViewModelBase
    {
        /// <summary>
        /// Cached number of acquisition to improve performance. Used also for showing Instrument Control page.
        /// </summary>
        int NumberOfAcquisitions { get; }

        /// <summary>
        /// Cached number of acquisition with state melt to improve performance. Used also for showing Instrument Control page.
        /// </summary>
        int NumberOfMeltAcquisitions { get; }

        /// <summary>
        /// The collection of the tube results to show per single target.
        /// </summary>
        ObservableCollection<TubeResults> TubeResults { get; }

        /// <summary>
        /// Instance of the dynamic colum builder.
        /// </summary>
        ITubesDynamicColumnsBuilder DynamicColumnBuilder { get; }

        /// <summary>
        /// null indicates mixed check boxes; true - everything is checked; false - nothing is checked.
        /// </summary>
        bool? AllTubesSelected { get; }

        /// <summary>
        /// Indicates if queried sample tube contains any melt data.
        /// </summary>
        bool HasMeltResults { get; }
    }
}
