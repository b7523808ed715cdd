/*
 * Declares the contract that an analysis controller extension implements. Initialize binds it to a
 * plugin analysis controller, and it exposes the controller and experiment ids. It receives paired
 * Pre/Post hooks around several analysis steps, each taking the name of the property that
 * triggered the step. The three change hooks return read-only lists of ChangedObject, and
 * OnAddReportDataPayload receives a dictionary of report data sources keyed by string.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Dalsario.Common.Events;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.Common.AnalysisControllerExtensions
{
    public interface IAnalysisControllerExtensionBase
    {
        int AnalysisControllerId { get; }
        int ExperimentControllerId { get; }

        void Initialize(IPluginAnalysisControllerBase analysisControllerBase);

        bool IsValid();

        void OnAnalysisAssigned();
        IReadOnlyList<ChangedObject> OnTargetAssignmentChanged();
        IReadOnlyList<ChangedObject> OnTargetCollectionChanged();
        IReadOnlyList<ChangedObject> OnTubeInformationChanged();

        void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources);

        void PrePerformInitializeAggregatedQuantificationResults();
        void PostPerformInitializeAggregatedQuantificationResults();

        void PrePerformMeltAnalysisAsync(string triggeredPropertyName);
        void PostPerformMeltAnalysisAsync(string triggeredPropertyName);

        void PrePerformQuantificationAnalysisAsync(string triggeredPropertyName);
        void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName);

        void PrePerformAnalysisAsync(string triggeredPropertyName);
        void PostPerformAnalysisAsync(string triggeredPropertyName);

        string GetInvalidTargetsText();
    }
}
