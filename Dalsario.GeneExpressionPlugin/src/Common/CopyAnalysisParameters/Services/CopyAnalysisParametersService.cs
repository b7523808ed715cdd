/*
 * Copies one target's quantification settings onto each destination target inside a single
 * analysis object. The settings copied are the fluorescence threshold, left threshold, their
 * read-only flags, the normalization settings and, where available, the melt settings. All values
 * are read from and written back into per-target lookups on that same analysis.
 */
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Common.CopyAnalysisParameters.Services;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Services
{
    #region Using

    #endregion

    public class CopyAnalysisParametersService : ServiceBase, ICopyAnalysisParametersService
    {
        #region Constructors

        public CopyAnalysisParametersService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        #endregion

        #region Methods

        /// <inheritdoc cref="ICopyAnalysisParametersService.Copy" />
        public virtual void Copy(Target sourceTarget, IEnumerable<Target> destinationTargets, BasicQuantificationAnalysisBase analysisBase)
        {
            // An empty destination sequence leaves the analysis unchanged. A source that also
            // appears among the destinations is simply copied onto itself.
            foreach (var destinationTarget in destinationTargets)
            {
                // Threshold values go through the Set methods, while the read-only flags are
                // written straight into their lookups.
                analysisBase.SetFluorescenceThreshold(destinationTarget, analysisBase.FluorescenceThreshold[sourceTarget]);
                analysisBase.IsFluorescenceThresholdReadOnly[destinationTarget] = analysisBase.IsFluorescenceThresholdReadOnly[sourceTarget];

                analysisBase.SetLeftThreshold(destinationTarget, analysisBase.LeftThreshold[sourceTarget]);
                analysisBase.IsLeftThresholdReadOnly[destinationTarget] = analysisBase.IsLeftThresholdReadOnly[sourceTarget];

                // The destination receives the result of DeepClone rather than the source's
                // settings object itself.
                analysisBase.NormalizationSettings[destinationTarget] = analysisBase.NormalizationSettings[sourceTarget].DeepClone();

                // Melt settings are copied only when both targets already have an entry; otherwise
                // this step is skipped for that destination, and the other settings above are
                // still copied.
                if (analysisBase.MeltSettings.ContainsKey(destinationTarget) && analysisBase.MeltSettings.ContainsKey(sourceTarget))
                {
                    var meltSettings = analysisBase.MeltSettings[sourceTarget].DeepClone();
                    analysisBase.MeltSettings[destinationTarget] = meltSettings;
                    // The peak and temperature thresholds are applied through their setters from
                    // the cloned settings, after the clone is stored.
                    analysisBase.SetMeltPeakThreshold(destinationTarget, meltSettings.MeltPeakThreshold);
                    analysisBase.SetMeltTemperatureThreshold(destinationTarget, meltSettings.MeltTemperatureThreshold);
                }
            }
        }

        #endregion
    }
}
