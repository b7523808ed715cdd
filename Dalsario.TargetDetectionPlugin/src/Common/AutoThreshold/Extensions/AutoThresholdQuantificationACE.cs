/*
 * Computes an automatic fluorescence threshold per target and stores it in the quantification
 * analysis once a run has finished. The public CalculateAutoThresholdAsync and the post-analysis
 * hook both use the private worker. The worker takes a target's selected normalized curves, asks
 * the curve service to remove curves below a cut-off, gets a threshold per tube from the
 * calculation service and averages those values. The hook fills only targets that have no
 * threshold, clears each target's read-only flag around the set and restores it afterwards, then
 * publishes a targets-changed event and reruns quantification.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.AnalysisLibrary;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Extensions
{
    public class AutoThresholdQuantificationACE : AnalysisControllerExtensionBase, IAutoThresholdQuantificationACE
    {
        //is initialized in constructor:

        private readonly IUnityContainer _container;
        private readonly IConstantsService _autoThresholdConstantsService;
        private readonly IFluorescenceCurveService _fluorescenceCurveService;
        private readonly IAutoThresholdCalculationService _autoThresholdCalculationService;

        public AutoThresholdQuantificationACE(IUnityContainer container, IConstantsService autoThresholdConstantsService,
            IFluorescenceCurveService fluorescenceCurveService, IAutoThresholdCalculationService autoThresholdCalculationService, IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            _container = container;
            _autoThresholdConstantsService = autoThresholdConstantsService;
            _fluorescenceCurveService = fluorescenceCurveService;
            _autoThresholdCalculationService = autoThresholdCalculationService;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the controller's
        /// BasicQuantificationAnalysis does not implement IAutoThresholdAnalysis.
        /// </summary>
        public IAutoThresholdAnalysis AutoThresholdQuantificationAnalysis
        {
            get
            {
                return (IAutoThresholdAnalysis)PluginAnalysisController.BasicQuantificationAnalysis;
            }
        }

        /// <summary>
        /// With no tubes selected, the worker returns the target's currently stored threshold
        /// unchanged, which may be null. The dialog is shown only when showErrorDialog is true, so
        /// the public path reports the problem and the automatic hook stays silent.
        /// </summary>
        private async Task<double?> CalculateAutoThresholdAsync(Target target, bool showErrorDialog)
        {
            TargetResult targetResult = _fluorescenceCurveService.GetSelectedFluorescenceCurvesFor(target, AutoThresholdQuantificationAnalysis.NormalizedQuantificationResults);

            if (targetResult.TubeResults.Any() == false)
            {
                if (showErrorDialog)
                {
                    var errorDialog = _container.Resolve<IErrorDialogViewModel>();
                    errorDialog.ShowError(new RalsatraMessage(Labels.MessageKeys.AutoThreshold_NotEnoughTubes), Labels.AutoThreshold_NotEnoughTubes);
                }
                return AutoThresholdQuantificationAnalysis.FluorescenceThreshold[target];
            }

            double maximalFluorescence;
            double fluorescenceThreshold;
            var autoThresholdPerTube=new List<double>();

            maximalFluorescence = _fluorescenceCurveService.GetMaximumFluorescence(targetResult);
            // The cut-off is the maximum fluorescence scaled by a constant factor; for example, a
            // factor of 0.1 and a maximum of 2000 give 200.
            fluorescenceThreshold = _autoThresholdConstantsService.DefaultExcludedFluorescence * maximalFluorescence;
            _fluorescenceCurveService.RemoveCurvesBelow(fluorescenceThreshold, targetResult);

            // AsParallel does not run the body concurrently, because foreach consumes the query on
            // one thread and each await finishes before the next tube starts. Tubes for which the
            // service returns null add nothing to the average.
            foreach (TargetTubeResult targetTubeResult in targetResult.TubeResults.AsParallel())
            {
                double? threshold = await _autoThresholdCalculationService.CalculateAutoThresholdAsync(targetTubeResult, AutoThresholdQuantificationAnalysis, target);
                if (threshold.HasValue)
                    autoThresholdPerTube.Add((double)threshold);
            }

            // A mean of 0.123456 is rounded to 0.1235, and a null mean is returned as is.
            double? result = autoThresholdPerTube.Mean();
            return result.HasValue ? (double?)System.Math.Round(result.Value, 4) : result;
        }

        public async Task<double?> CalculateAutoThresholdAsync(Target target)
        {
            return await CalculateAutoThresholdAsync(target, showErrorDialog: true);
        }

        /// <summary>
        /// Being async void, callers cannot await this method or catch its exceptions. The flag is
        /// cleared before the first await, so any later call skips this block until the flag is set
        /// again.
        /// </summary>
        public override async void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
            if (PluginAnalysisController.RunFinishedAndEnoughFluorescence
                && AutoThresholdQuantificationAnalysis.AutoThresholdShallBeCalculated)
            {
                AutoThresholdQuantificationAnalysis.AutoThresholdShallBeCalculated = false;
                // Targets that already have a threshold are left alone, and manual values are
                // never overwritten here.
                foreach (Target target in PluginAnalysisController.Experiment.Targets.Where(target => AutoThresholdQuantificationAnalysis.FluorescenceThreshold[target].HasValue == false))
                {
                    double? fluorescenceThreshold = await CalculateAutoThresholdAsync(target, showErrorDialog: false);
                    // The read-only flag is saved, cleared for the set and then restored, so a
                    // read-only target receives the computed value but stays read-only.
                    bool fluorescenceThresholdReadOnly = AutoThresholdQuantificationAnalysis.IsFluorescenceThresholdReadOnly[target];
                    AutoThresholdQuantificationAnalysis.IsFluorescenceThresholdReadOnly[target] = false;
                    AutoThresholdQuantificationAnalysis.SetFluorescenceThreshold(target, fluorescenceThreshold);
                    AutoThresholdQuantificationAnalysis.IsFluorescenceThresholdReadOnly[target] = fluorescenceThresholdReadOnly;
                }
                // Listeners are told, via the controller's UniqueId, which controller changed the
                // targets before quantification reruns with the same triggering property name.
                EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(new Dalsario.Infrastructure.Events.ExperimentModification.ControllerIdArgument(PluginAnalysisController.UniqueId));
                await PluginAnalysisController.PerformQuantificationAnalysisAsync(triggeredPropertyName);
            }
        }
    }
}
