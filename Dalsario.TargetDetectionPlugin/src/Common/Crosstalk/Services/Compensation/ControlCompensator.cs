/*
 * Builds the coefficient factors used for crosstalk compensation. For each pair in the settings'
 * CrosstalkToCompensateList, the calculator computes a threshold coefficient against the given
 * tube pairs, and it is wrapped with the pair's Affected and Origin channels; only coefficients
 * whose HasFactor() is true are kept. Pairs are handled in parallel, so the calculator is called
 * concurrently.
 */
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    public class ControlCompensator : ServiceBase, IControlCompensator
    {
        private readonly ICoefficientCalculatorService _coefficientCalculator;
        private readonly ICoefficientFactorsOperationService _coefficientFactorsOperationService;

        public ControlCompensator(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger,
            ICoefficientCalculatorService coefficientCalculator, ICoefficientFactorsOperationService coefficientFactorsOperationService)
            : base(eventAggregator, logger)
        {
            _coefficientCalculator = coefficientCalculator;
            _coefficientFactorsOperationService = coefficientFactorsOperationService;
        }

        public CoefficientFactors GenerateCoefficientFactors(CompensatedTubesPairCollection<Channel> tubesPairToCompensateCollection, CrosstalkSettings crosstalkSettings)
        {
            var coefficientFactors = new CoefficientFactors();
            // ForAll runs the lambda on several threads at once, hence the thread-safe bag; the
            // bag keeps no order, so Coefficients need not follow the order of the list.
            var coefficientList = new ConcurrentBag<Coefficient>();
            crosstalkSettings.CrosstalkToCompensateList.AsParallel().ForAll(crosstalkPair =>
            {
                var thresholdCoefficient = _coefficientCalculator.GetThresholdCoefficient(crosstalkPair, tubesPairToCompensateCollection, crosstalkSettings);
                var coefficient = new Coefficient(crosstalkPair.Affected, crosstalkPair.Origin, thresholdCoefficient);
                if (coefficient.HasFactor())
                {
                    coefficientList.Add(coefficient);
                }
            });
            // ForAll returns only after every pair is done, so the bag is complete here; an empty
            // pair list gives an empty Coefficients.
            coefficientFactors.Coefficients.AddRange(coefficientList);

            return coefficientFactors;
        }
    }
}
