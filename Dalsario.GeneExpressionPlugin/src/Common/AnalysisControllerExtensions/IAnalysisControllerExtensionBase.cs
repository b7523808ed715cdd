using Dalsario.GeneExpressionPlugin.Common.Events;
using System.Collections.Generic;

namespace Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions
{
    /// <summary>
    /// An extension plugged into a plug-in analysis controller (crosstalk, auto threshold, copy parameters).
    /// </summary>
    public interface IAnalysisControllerExtensionBase
    {
        /// <summary>
        /// Gets the unique id of the analysis controller the extension is bound to (0 before Initialize).
        /// </summary>
        int AnalysisControllerId { get; }

        /// <summary>
        /// Gets the text listing the targets whose parameters are invalid, or an empty text.
        /// </summary>
        string GetInvalidTargetsText();

        /// <summary>
        /// Binds the extension to the analysis controller it extends.
        /// </summary>
        void Initialize(IPluginAnalysisControllerBase analysisControllerBase);

        /// <summary>
        /// Gets whether the extension's own parameters are valid.
        /// </summary>
        bool IsValid();

        /// <summary>
        /// Adds the extension's report data sources.
        /// </summary>
        void OnAddReportDataPayload(Dictionary<string, Microsoft.Reporting.WinForms.ReportDataSource> dataSources);

        /// <summary>
        /// Called once an analysis is assigned to the controller.
        /// </summary>
        void OnAnalysisAssigned();

        /// <summary>
        /// Called when targets were assigned to tubes; returns the objects changed in response.
        /// </summary>
        IReadOnlyList<ChangedObject> OnTargetAssignmentChanged();

        /// <summary>
        /// Called when targets were added or removed; returns the objects changed in response.
        /// </summary>
        IReadOnlyList<ChangedObject> OnTargetCollectionChanged();

        /// <summary>
        /// Called when a target's information changed; returns the objects changed in response.
        /// </summary>
        IReadOnlyList<ChangedObject> OnTargetInformationChangedEvent();

        /// <summary>
        /// Called when a tube changed; returns the objects changed in response.
        /// </summary>
        IReadOnlyList<ChangedObject> OnTubeChanged();

        /// <summary>
        /// Called when tube information changed; returns the objects changed in response.
        /// </summary>
        IReadOnlyList<ChangedObject> OnTubeInformationChanged();

        /// <summary>
        /// Called after the aggregated quantification results are initialized.
        /// </summary>
        void PostPerformInitializeAggregatedQuantificationResults();

        /// <summary>
        /// Called after a melt analysis triggered by <paramref name="triggeredPropertyName"/>.
        /// </summary>
        void PostPerformMeltAnalysisAsync(string triggeredPropertyName);

        /// <summary>
        /// Called after a quantification analysis triggered by <paramref name="triggeredPropertyName"/>.
        /// </summary>
        void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName);

        /// <summary>
        /// Called before the aggregated quantification results are initialized.
        /// </summary>
        void PrePerformInitializeAggregatedQuantificationResults();

        /// <summary>
        /// Called before a melt analysis triggered by <paramref name="triggeredPropertyName"/>.
        /// </summary>
        void PrePerformMeltAnalysisAsync(string triggeredPropertyName);

        /// <summary>
        /// Called before a quantification analysis triggered by <paramref name="triggeredPropertyName"/>.
        /// </summary>
        void PrePerformQuantificationAnalysisAsync(string triggeredPropertyName);
    }
}
