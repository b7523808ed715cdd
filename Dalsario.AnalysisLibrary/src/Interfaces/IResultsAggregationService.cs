using System.Diagnostics.CodeAnalysis;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.AnalysisLibrary.DataTypes;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the results aggregation service.
    /// </summary>
    public interface IResultsAggregationService
    {
        /// <summary>
        /// create array of objects representing group results
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        ObservableCollection<GroupResults> InitializeAggregatedQuantificationResults(Experiment experiment);

        /// <summary>
        /// use raw data collected in experiment to get the subset of data for each group and calculate mean Cq and STD Dev
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        /// <param name="analysis">BasicQuantificationAnalysis since it has specific future analysis.</param>
        void AggregateQuantificationResults(Experiment experiment, BasicQuantificationAnalysisBase analysis);

        /// <summary>
        /// Create an union (a single list of objects) taking into account raw group results and acquisitions.
        /// </summary>
        /// <param name="rawGroupResults">aggregated cycling results</param>
        /// <param name="acquisitions">acquisitions</param>
        /// <returns>ObservableCollection of objects</returns>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "RV: Recfactoring is not feasible now.")]
        ObservableCollection<ResultsUnion<GroupResults>> UnionGroupResults(ObservableCollection<GroupResults> rawGroupResults, out List<Acquisition> acquisitions);

        /// <summary>
        /// Update the results union
        /// </summary>
        /// <param name="resultsUnion">resultsUnion</param>
        /// <param name="analysis">BasicQuantificationAnalysis since it has specific future analysis.</param>
        void UpdateAggregatedGroupResults(ResultsUnion<GroupResults> resultsUnion, BasicQuantificationAnalysisBase analysis);

        /// <summary>
        /// create array of objects representing sample results
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        ObservableCollection<SampleResults> InitializeAggregatedSampleResults(Experiment experiment);

        /// <summary>
        /// use raw data collected in experiment to get the subset of data for each group and calculate mean Cq and STD Dev
        /// </summary>
        /// <param name="experiment">Experiment record.</param>
        /// <param name="analysis">BasicQuantificationAnalysis since it has specific future analysis.</param>
        void AggregateSampleResults(Experiment experiment, BasicQuantificationAnalysisBase analysis);

        /// <summary>
        /// Create an union (a single list of objects) taking into account raw sample results and acquisitions.
        /// </summary>
        /// <param name="rawSampleResults">aggregated sample results</param>
        /// <param name="acquisitions">acquisitions</param>
        /// <returns>ObservableCollection of objects</returns>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "RV: Recfactoring is not feasible now.")]
        ObservableCollection<SampleResultsUnion<SampleResults>> UnionSampleResults(ObservableCollection<SampleResults> rawSampleResults, out List<Acquisition> acquisitions);
        
        /// <summary>
        /// Update the results union
        /// </summary>
        /// <param name="resultsUnion">resultsUnion</param>
        /// <param name="analysis">BasicQuantificationAnalysis since it has specific future analysis.</param>
        void UpdateAggregatedSampleResults(SampleResultsUnion<SampleResults> resultsUnion, BasicQuantificationAnalysisBase analysis);
    }
}
