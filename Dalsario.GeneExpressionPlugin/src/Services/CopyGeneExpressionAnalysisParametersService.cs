/*
 * Copies a target's analysis parameters to other targets in a gene expression analysis, and adds
 * per-target efficiency values to what the shared copy service handles. The base Copy runs first.
 * The source target's efficiency value is then written onto each destination target's efficiency
 * entry, but only when the settings use neither the default efficiency nor one efficiency for all
 * targets.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Composite.Events;

using Ralsatra.ApplicationFramework.Foundation.Logging;

using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Services;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Services
{
    /// <summary>
    /// Copy Gene Expression analysis parameters from source target to destination target
    /// </summary>
    public class CopyGeneExpressionAnalysisParametersService : CopyAnalysisParametersService
    {
        #region Constructors

        public CopyGeneExpressionAnalysisParametersService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Copy source target to destination targets
        /// </summary>
        /// <param name="sourceTarget">Source Target from which values are copied</param>
        /// <param name="destinationTargets">Destination targets to which values are copied</param>
        /// <param name="analysisBase">Destination analysis</param>
        public override void Copy(Target sourceTarget, IEnumerable<Target> destinationTargets, BasicQuantificationAnalysisBase analysisBase)
        {
            base.Copy(sourceTarget, destinationTargets, analysisBase);

            // Only a GeneExpressionAnalysis carries these efficiency settings, so the analysis
            // passed in must be one.
            var geneExpressionAnalysis = analysisBase as GeneExpressionAnalysis;
            // In the other two modes the efficiency is not kept per target, so there is nothing to
            // copy.
            if (!geneExpressionAnalysis.GeneExpressionSettings.UseDefaultEfficiency && !geneExpressionAnalysis.GeneExpressionSettings.UseSameEfficiencyForAllTargets)
            {
                // Single requires exactly one efficiency entry per target; no match or several
                // matches throws InvalidOperationException.
                var sourceEfficiency = geneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Single(efficiency => efficiency.Target.Equals(sourceTarget));

                foreach (var destinationTarget in destinationTargets)
                {
                    var destinationEfficiency = geneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Single(efficiency => efficiency.Target.Equals(destinationTarget));
                    // E.g. a source value of 1.95 sets every destination's value to 1.95; a
                    // destination equal to the source is simply rewritten with its own value.
                    destinationEfficiency.EfficiencyValue = sourceEfficiency.EfficiencyValue;
                }
            }
        }

        #endregion
    }
}
