using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the results table group view model base.
    /// </summary>
    public interface IResultsTableGroupViewModelBase :
        IResultTablesViewModelBase
    {
        /// <summary>
        /// Collection of acquisition responsible for dynamic columns
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        List<Acquisition> Acquisitions { get; set; }

        /// <summary>
        /// Gets the union where properties of targets by groups are aggregated.
        /// </summary>        
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        ObservableCollection<ResultsUnion<GroupResults>> GroupResultsUnion { get; set; }

        /// <summary>
        /// Instance of the dynamic colum builder.
        /// </summary>
        IGroupDynamicColumnsBuilder DynamicColumnBuilder { get; }

        /// <summary>
        /// Does this DalsaRio experiment contain group results union?
        /// </summary>
        bool HasGroupResultsUnion { get; set; }
    }
}
