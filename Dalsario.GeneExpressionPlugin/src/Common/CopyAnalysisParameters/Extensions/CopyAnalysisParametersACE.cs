/*
 * Copies analysis parameters from one target to others within the analysis controller this
 * extension is attached to, then announces the change and reruns the analysis. The copying itself
 * is delegated to the injected service. The controller's basic quantification analysis is passed
 * to it as the object whose per-target settings are read and written.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Services;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Common.CopyAnalysisParameters.Services;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Extensions
{
    public class CopyAnalysisParametersACE : AnalysisControllerExtensionBase, ICopyAnalysisParametersACE
    {
        #region Private Fields

        private readonly ICopyAnalysisParametersService _copyAnalysisParametersService;

        #endregion

        #region Constructors

        public CopyAnalysisParametersACE(IEventAggregator eventAggregator, ICopyAnalysisParametersService copyAnalysisParametersService)
            : base(eventAggregator)
        {
            this._copyAnalysisParametersService = copyAnalysisParametersService;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The order matters: the settings are written first, then the targets-changed event
        /// carries the controller's UniqueId, and only then does the analysis run, so both
        /// listeners and the rerun see the copied values. Copy runs synchronously; if it throws,
        /// the exception surfaces through the returned task and neither the event nor the analysis
        /// happens.
        /// </summary>
        public async Task CopyAnalysisParameterAsync(Target sourceTarget, IEnumerable<Target> destinationTargets)
        {
            this._copyAnalysisParametersService.Copy(sourceTarget, destinationTargets, this.PluginAnalysisController.BasicQuantificationAnalysis);
            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(new ControllerIdArgument(this.PluginAnalysisController.UniqueId));
            await this.PluginAnalysisController.PerformAnalysisAsync();
        }

        #endregion
    }
}
