namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Common.AnalysisControllerExtensions;
    using ObjectModel;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.ObjectModel.Experiment;
    using Resources;
    using Services;
    using Utility;
    using Dalsario.AnalysisLibrary;

    /// <summary>
    /// Provides the <see cref="IAutoThresholdQuantificationACE"/> interface.
    /// </summary>
    public class AutoThresholdQuantificationACE : AnalysisControllerExtensionBase, IAutoThresholdQuantificationACE
    {
        private readonly IUnityContainer _container;
        private readonly IConstantsService _autoThresholdConstantsService;
        private readonly IFluorescenceCurveService _fluorescenceCurveService;
        private readonly IAutoThresholdCalculationService _autoThresholdCalculationService;
        private double _excludedFluorescence;
        private double _startingPoint;
        private double _granularity;
        private double _r2limit;
        private bool _shallCalculateAutoThreshold;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoThresholdQuantificationACE"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="autoThresholdConstantsService">The constant service of the Auto Threshold Calculation.</param>
        /// <param name="fluorescenceCurveService">The fluorescence curve service.</param>
        /// <param name="autoThresholdCalculationService">The Auto Threshold calculation service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public AutoThresholdQuantificationACE(
            IUnityContainer container, 
            IConstantsService autoThresholdConstantsService,
            IFluorescenceCurveService fluorescenceCurveService,
            IAutoThresholdCalculationService autoThresholdCalculationService,
            IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            _container = container;
            _autoThresholdConstantsService = autoThresholdConstantsService;
            _fluorescenceCurveService = fluorescenceCurveService;
            _autoThresholdCalculationService = autoThresholdCalculationService;
            // Armed at construction so the first finished quantification triggers one automatic
            // calculation.
            ShallCalculateAutoThreshold = true;
        }
        
        /// <summary>
        /// Initializes this object.
        /// </summary>
        /// <param name="analysisControllerBase">The owning analysis controller.</param>
        public override void Initialize(IPluginAnalysisControllerBase analysisControllerBase)
        {
            base.Initialize(analysisControllerBase);        
            // Settings start from the service defaults each time the extension is attached to a
            // controller, discarding earlier values set through the properties.
            _excludedFluorescence = _autoThresholdConstantsService.DefaultExcludedFluorescence;
            _granularity = _autoThresholdConstantsService.DefaultGranularity;
            _r2limit = _autoThresholdConstantsService.DefaultRSquareLimit;
            _startingPoint = _autoThresholdConstantsService.DefaultStartingPoint;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the auto threshold shall be calculated.
        /// </summary>
        public bool ShallCalculateAutoThreshold 
        {
            get
            {
                return _shallCalculateAutoThreshold;
            }

            set
            {
                _shallCalculateAutoThreshold = value;
            }
        }

        /// <summary>
        /// Gets the cast of the property <see cref="AnalysisControllerExtensionBase.PluginAnalysisController.BasicQuantificationAnalysis"/>.
        /// </summary>
        public IPluginAnalysisBase PluginAnalysis
        {
            get { return PluginAnalysisController.BasicQuantificationAnalysis as IPluginAnalysisBase; }
        }
        
        /// <summary>
        /// Calculates the auto threshold of a target.
        /// </summary>
        /// <param name="target">The target to calculate the auto threshold for.</param>
        /// <param name="showErrorDialog">if set to <c>true</c> [show error dialog].</param>
        /// <returns>
        /// The auto threshold of the target.
        /// </returns>
        private async Task<double?> CalculateAutoThresholdAsync(Target target, bool showErrorDialog)
        {
            TargetResult targetResult = _fluorescenceCurveService.GetSelectedFluorescenceCurvesFor(
                target, PluginAnalysis.NormalizedQuantificationResults);

            // With no tubes selected there is nothing to average, so the target keeps its current
            // threshold, which may be null.
            if (!targetResult.TubeResults.Any())
            {
                if (showErrorDialog)
                {
                    var errorMessage = _container.Resolve<IErrorDialogViewModel>();
                    errorMessage.ShowError(
                        new RalsatraMessage(Labels.MessageKeys.AutoThreshold_NotEnoughTubes), Labels.AutoThreshold_NotEnoughTubes);
                }

                // The user is told only when the calculation was requested directly, not during
                // the automatic pass.
                return PluginAnalysis.FluorescenceThreshold[target];
            }

            var maximumFluorescence = _fluorescenceCurveService.GetMaximumFluorescence(targetResult);

            // The excluded fraction is applied relative to the strongest curve of this target;
            // curves whose fluorescence lies below that fraction of the maximum are dropped before
            // any per-tube threshold is computed.
            var excludedLimit = _excludedFluorescence * maximumFluorescence;
            _fluorescenceCurveService.RemoveCurvesBelow(excludedLimit, targetResult);

            var autoThresholds = new List<double> { };
            
            // Each tube is awaited in turn inside the loop, so the tube thresholds are computed
            // one after another and the list is only ever added to from this method.
            foreach (var tube in targetResult.TubeResults.AsParallel())
            {
                double? autoThreshold = await _autoThresholdCalculationService.CalculateAutoThresholdAsync(tube, PluginAnalysis, target);

                if (autoThreshold != null)
                {
                    autoThresholds.Add((double)autoThreshold);
                }
            }
            
            // Tubes without a threshold are skipped rather than counted as zero, so the mean
            // covers only tubes that produced a value.
            var mean = autoThresholds.Mean();
            // The mean is rounded to four decimals, e.g. 0.123456 becomes 0.1235; a null mean is
            // passed through unchanged.
            return mean.HasValue ? Math.Round((double)mean, 4) : mean;
        }

        /// <summary>
        /// Calculates the auto threshold of a target.
        /// </summary>
        /// <param name="target">The target to calculate the auto threshold for.</param>
        /// <returns>
        /// The auto threshold of the target.
        /// </returns>
        public async Task<double?> CalculateAutoThresholdAsync(Target target)
        {
            return await CalculateAutoThresholdAsync(target, true);
        }

        /// <summary>
        /// Calculates the auto threshold for the targets.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the triggered property.</param>
        public override async void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
            // The calculation runs at most once per arming of the flag and only after a finished
            // run with enough fluorescence.
            if (!PluginAnalysisController.RunFinishedAndEnoughFluorescence || !ShallCalculateAutoThreshold)
            {
                return;
            }

            // The flag is cleared before the quantification is run again at the end of this
            // method, so the repeated post-quantification call returns at once instead of
            // recalculating.
            ShallCalculateAutoThreshold = false;

            // Only targets whose threshold is still null are set here, so values entered by the
            // user are never overwritten.
            foreach (var target in PluginAnalysisController.Experiment.Targets.Where(this.HasNoUserInput))
            {
                // Errors are not shown as dialogs here because this runs automatically for every
                // target rather than on a user request.
                double? threshold = await CalculateAutoThresholdAsync(target, false);
                // The read-only state is saved and lifted so the threshold can be written, then
                // restored so the target keeps its original editability.
                bool isReadOnly = PluginAnalysis.IsFluorescenceThresholdReadOnly[target];

                PluginAnalysis.IsFluorescenceThresholdReadOnly[target] = false;
                PluginAnalysis.SetFluorescenceThreshold(target, threshold);
                PluginAnalysis.IsFluorescenceThresholdReadOnly[target] = isReadOnly;
            }

            // Listeners are told that targets changed before the quantification is repeated with
            // the new thresholds.
            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(
                new ControllerIdArgument(PluginAnalysisController.UniqueId));
            await PluginAnalysisController.PerformQuantificationAnalysisAsync(triggeredPropertyName);
        }

        /// <summary>
        /// Gets or sets the excluded fluorescence.
        /// </summary>
        public double ExcludedFluorescence
        {
            // Stored as a fraction and shown as a percentage with one decimal; setting 5 stores
            // 0.05, and writes keep three decimals of the fraction.
            get { return _excludedFluorescence.ConvertDecimalToPercentage(1); }
            set { _excludedFluorescence = value.ConvertPercentageToDecimal(3); }
        }

        /// <summary>
        /// Gets or sets the starting point.
        /// </summary>
        public double StartingPoint
        {
            get { return _startingPoint.ConvertDecimalToPercentage(1); }
            set { _startingPoint = value.ConvertPercentageToDecimal(3); }
        }

        /// <summary>
        /// Gets or sets the granularity.
        /// </summary>
        public double Granularity
        {
            get { return _granularity.ConvertDecimalToPercentage(1); }
            set { _granularity = value.ConvertPercentageToDecimal(3); }
        }

        /// <summary>
        /// Gets or sets the r2limit.
        /// </summary>
        public double RSquareLimit
        {
            // Unlike the other settings this value is stored and returned without percentage
            // conversion.
            get { return _r2limit; }
            set { _r2limit = value; }
        }

        private bool HasNoUserInput(Target target)
        {
            // A null threshold is taken to mean that the user has not entered one for this target.
            return PluginAnalysis.FluorescenceThreshold[target] == null;
        }
    }
}
