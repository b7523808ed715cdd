/*
 * Defines the contract for an extension attached to a plugin analysis controller. Each extension
 * reports the experiment and controller ids it belongs to and receives the controller through
 * Initialize. It then answers change notifications for analysis assignment, target assignment, the
 * target collection and tube information, and the three change hooks return read-only lists of
 * ChangedObject. It also adds entries to the report's data-source dictionary and takes paired
 * Pre/Post hooks around aggregated-result initialization, melt analysis and quantification
 * analysis, where the melt and quantification hooks receive the name of the triggering property.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.Events;

namespace Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions
{
    public interface IAnalysisControllerExtensionBase
    {
        int ExperimentControllerId { get; }

        int AnalysisControllerId { get; }

        void Initialize(IPluginAnalysisControllerBase analysisControllerBase);

        bool IsValid();

        void OnAnalysisAssigned();

        IReadOnlyList<ChangedObject> OnTargetAssignmentChanged();

        IReadOnlyList<ChangedObject> OnTargetCollectionChanged();

        IReadOnlyList<ChangedObject> OnTubeInformationChanged();

        /// <summary>
        /// The return type is void, so whatever the extension contributes to the report has to be
        /// written into the passed dictionary, keyed by data-source name.
        /// </summary>
        void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources);

        #region Calculation life cycle support

        void PrePerformInitializeAggregatedQuantificationResults();

        void PostPerformInitializeAggregatedQuantificationResults();

        /// <summary>
        /// The melt and quantification hooks come in Pre/Post pairs that take the same triggering
        /// property name, so both calls of a pair can tell which property change started the run.
        /// </summary>
        void PrePerformMeltAnalysisAsync(string triggeredPropertyName);

        void PostPerformMeltAnalysisAsync(string triggeredPropertyName);

        void PrePerformQuantificationAnalysisAsync(string triggeredPropertyName);

        void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName);

        string GetInvalidTargetsText();

        #endregion
    }
}
