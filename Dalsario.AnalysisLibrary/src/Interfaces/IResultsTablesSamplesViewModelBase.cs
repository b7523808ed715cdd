using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the results table samples view model base.
    /// </summary>
    public interface IResultsTablesSamplesViewModelBase :         
        IResultTablesViewModelBase
    {
        /// <summary>
        /// Gets the union where properties of targets by groups are aggregated.
        /// </summary>        
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        ObservableCollection<SampleResultsUnion<SampleResults>> SamplesResultsUnion { get; set; }

        /// <summary>
        /// Collection of acquisitions responsible for dynamic columns
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        List<Acquisition> Acquisitions { get; set; }

        /// <summary>
        /// Instance of the dynamic colum builder.
        /// </summary>
        ISamplesDynamicColumnsBuilder DynamicColumnBuilder { get; }

        /// <summary>
        /// Filtered SamplesResultsUnion.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        IEnumerable<SampleResultsUnion<SampleResults>> FilteredSamplesResultsUnion { get; }

        /// <summary>
        /// null indicates mixed check boxes; true - everything is checked; false - nothing is checked.
        /// </summary>
        bool? AllRecordsSelected { get; }

        /// <summary>
        /// Results aggregation service  needed for sample group results aggregationservice.
        /// </summary>
        IResultsAggregationService SampleGroupAggregationService { get; set; }
    }
}
