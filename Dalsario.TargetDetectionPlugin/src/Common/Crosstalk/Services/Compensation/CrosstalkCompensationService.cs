/*
 * Compensates crosstalk on the tubes of an experiment's first run. The tubes are paired first.
 * When the settings are valid, baselines are subtracted, a coefficient factor set is picked or
 * generated, the factors are multiplied into the pairs, and the baselines are restored. The
 * factors used are stored on the settings, so later calls reuse them.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    public class CrosstalkCompensationService : ServiceBase, ICrosstalkCompensationService
    {
        private readonly ITubeManipulatorService _tubeManipulator;
        private readonly IControlCompensator _controlCompensator;
        private readonly IBaselineSubtractService _baselineSubtract;
        private readonly ICoefficientFactorsOperationService _coefficientFactorsOperationService;

        public CrosstalkCompensationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger,
            ITubeManipulatorService tubeManipulator, IControlCompensator controlCompensator, IBaselineSubtractService baselineSubtract, ICoefficientFactorsOperationService coefficientFactorsOperationService)
            : base(eventAggregator, logger)
        {
            _tubeManipulator = tubeManipulator;
            _controlCompensator = controlCompensator;
            _baselineSubtract = baselineSubtract;
            _coefficientFactorsOperationService = coefficientFactorsOperationService;
        }

        public CompensatedTubesPairCollection<Channel> Compensate(Experiment experiment, CrosstalkSettings crosstalkSettings)
        {
            // Only Runs[0] is read, so tubes of any other run are not compensated.
            var tubesPairToCompensateCollection = _tubeManipulator.GenerateTubesPair(experiment.Runs[0].Tubes);

            if (crosstalkSettings.IsValid())
            {
                // Locking on the settings object serializes callers that share it, so the read of
                // TempCoefficientFactors and the store below cannot interleave and two callers do
                // not both generate factors.
                lock (crosstalkSettings)
                {
                    _baselineSubtract.SubtractBaselines(tubesPairToCompensateCollection);
                    // Loaded factors come first, then the cached temporary ones; generation runs
                    // only when both are null, as on a first call with nothing loaded.
                    var coefficientFactors = crosstalkSettings.LoadedCoefficientFactors ?? crosstalkSettings.TempCoefficientFactors ?? _controlCompensator.GenerateCoefficientFactors(tubesPairToCompensateCollection, crosstalkSettings);
                    tubesPairToCompensateCollection = _coefficientFactorsOperationService.MultiplyCoefficientFactors(coefficientFactors, tubesPairToCompensateCollection);
                    crosstalkSettings.TempCoefficientFactors = coefficientFactors;
                    // Baselines are restored only after the multiplication, so the factors act on
                    // baseline-free values.
                    _baselineSubtract.RestoreBaselines(tubesPairToCompensateCollection);
                }    
            }
            // With invalid settings, the pairs skip both the baseline and the coefficient steps.
            return tubesPairToCompensateCollection;
        }
    }
}
