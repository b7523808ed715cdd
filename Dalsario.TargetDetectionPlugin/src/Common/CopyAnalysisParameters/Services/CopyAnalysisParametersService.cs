/*
 * Copies one target's analysis settings onto each destination target inside a single
 * quantification analysis object. For each destination, the fluorescence and left thresholds go
 * through the analysis setters, their read-only flags are assigned directly, and the normalization
 * settings are deep-cloned. Melt settings are copied only when both targets already have an entry;
 * the melt thresholds are then applied from that clone. An empty destination sequence changes
 * nothing.
 */
namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Services
{
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Copies the analysis parameters.
    /// </summary>
    public class CopyAnalysisParametersService : ServiceBase, ICopyAnalysisParametersService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CopyAnalysisParametersService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public CopyAnalysisParametersService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <inheritdoc/>
        public void Copy(
            Target sourceTarget,
            IEnumerable<Target> destinationTargets,
            BasicQuantificationAnalysisBase analysisBase)
        {
            foreach (var target in destinationTargets)
            {
                analysisBase.SetFluorescenceThreshold(target, analysisBase.FluorescenceThreshold[sourceTarget]);
                analysisBase.IsFluorescenceThresholdReadOnly[target] = analysisBase.IsFluorescenceThresholdReadOnly[sourceTarget];
                analysisBase.SetLeftThreshold(target, analysisBase.LeftThreshold[sourceTarget]);
                analysisBase.IsLeftThresholdReadOnly[target] = analysisBase.IsLeftThresholdReadOnly[sourceTarget];
                // The destination gets a clone rather than the source's own settings object, so
                // later edits to one target's settings don't alter another's.
                analysisBase.NormalizationSettings[target] = analysisBase.NormalizationSettings[sourceTarget].DeepClone();
                // If either target has no melt entry, that destination's melt settings are left as
                // they were.
                if (analysisBase.MeltSettings.ContainsKey(target)
                    && analysisBase.MeltSettings.ContainsKey(sourceTarget))
                {
                    var meltSettings = analysisBase.MeltSettings[sourceTarget].DeepClone();
                    analysisBase.MeltSettings[target] = meltSettings;
                    // Thresholds are read from the clone just stored for this target, so they
                    // match its melt settings.
                    analysisBase.SetMeltPeakThreshold(target, meltSettings.MeltPeakThreshold);
                    analysisBase.SetMeltTemperatureThreshold(target, meltSettings.MeltTemperatureThreshold);
                }
            }
        }
    }
}
