using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Services;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Extensions
{
    /// <summary>
    /// Class CopyAnalysisParametersACE.
    /// </summary>
    /// <seealso cref="AnalysisControllerExtensionBase" />
    /// <seealso cref="ICopyAnalysisParametersACE" />
    public class CopyAnalysisParametersACE : AnalysisControllerExtensionBase, ICopyAnalysisParametersACE
    {
        private readonly ICopyAnalysisParametersService _copyAnalysisParametersService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyAnalysisParametersACE"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator (needed for the <see cref="AnalysisControllerExtensionBase"/> class workflow).</param>
        /// <param name="copyAnalysisParametersService">The copy analysis parameters service.</param>
        public CopyAnalysisParametersACE(IEventAggregator eventAggregator, ICopyAnalysisParametersService copyAnalysisParametersService)
            : base(eventAggregator)
        {
            this._copyAnalysisParametersService = copyAnalysisParametersService;
        }

        /// <summary>
        /// Copies the analysis parameter asynchronous.
        /// </summary>
        /// <param name="sourceTarget">The source target.</param>
        /// <param name="destinationTargets">The destination targets.</param>
        /// <returns>Task.</returns>
        public async Task CopyAnalysisParameterAsync(Target sourceTarget, IEnumerable<Target> destinationTargets)
        {
            // Calculation stays disabled while parameters are copied, so changing each destination
            // target does not start a rerun part-way through the copy.
            this.PluginAnalysisController.DisableAnalysisCalculation();
            this._copyAnalysisParametersService.Copy(sourceTarget, destinationTargets, this.PluginAnalysisController.BasicQuantificationAnalysis);
            // Subscribers learn the targets were changed by this controller before calculation is
            // re-enabled and the single analysis run below starts.
            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(new ControllerIdArgument(this.PluginAnalysisController.UniqueId));
            // If Copy throws, this line is never reached and calculation stays disabled, because
            // there is no try/finally.
            this.PluginAnalysisController.EnableAnalysisCalculation();
            // One analysis pass covers every destination target, and it runs only after all of
            // them carry the copied settings.
            await this.PluginAnalysisController.PerformAnalysisAsync();
        }
    }
}
