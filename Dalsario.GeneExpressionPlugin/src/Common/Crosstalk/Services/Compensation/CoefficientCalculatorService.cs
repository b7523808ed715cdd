namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation {
    using Algorithm;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using ObjectModel;
    using Dalsario.ObjectModel.Cycler;
    using ObjectModel.DataTypes;
    using ObjectModel.Enums;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using System;
    using System.Linq;

    public class CoefficientCalculatorService : ServiceBase, ICoefficientCalculatorService {
        #region Constants

        private const double MINIMUM_VALUE = -0.1;
        private const double COEFFICIENT_RESOLUTION = 0.1;
        private const int THRESHOLD = 25;

        #endregion

        #region Fields

        private readonly IUnityContainer unityContainer;
        private readonly ICurveFinderService curveFinder;
        private readonly ICoefficientFactorsOperationService coefficientFactorsOperationService;

        #endregion

        #region Constructor

        public CoefficientCalculatorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, ICurveFinderService curveFinder, ICoefficientFactorsOperationService coefficientFactorsOperationService)
        : base(eventAggregator, logger) {
            unityContainer = container;
            this.curveFinder = curveFinder;
            this.coefficientFactorsOperationService = coefficientFactorsOperationService;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Raises the compensation percentage in 0.1 steps for each reference tube until the curve
        /// dips below -0.1 or the evaluator rejects it, and returns the resulting factor as a
        /// negative fraction.
        /// </summary>
        public double GetThresholdCoefficient(CrosstalkPair crosstalkPair, CompensatedTubesPairCollection<Channel> compensatedTubesCollection, CrosstalkSettings crosstalkSettings) {
            var minCurrentCoefficientFactor = 0.0;
            var refCoefficientFactor = 100.0;

            var currentCoefficient = new Coefficient {
                Affected = crosstalkPair.Affected,
                Origin = crosstalkPair.Origin
            };

            // Names are crossed: the "affected" curves come from the Origin channel and the
            // "origin" curves from the Affected channel, and both go in that order to the curve
            // finder and the NTC average.
            var affectedTubeCurves =
                compensatedTubesCollection.First(x => x.Key.Equals(crosstalkPair.Origin));
            var originTubeCurves =
                compensatedTubesCollection.First(x => x.Key.Equals(crosstalkPair.Affected));

            var averageNTCMaximum = 0.0;
            CompensatedTubesPair<Channel> referenceCurves;

            if (crosstalkSettings.CompensationLimit == CompensationLimit.BasedOnNTC) {
                // First throws if no NTC tube set matches this crosstalk pair.
                var ntcTubesList = crosstalkSettings.NTCTubes.First(c => c.CrosstalkPair == crosstalkPair).Tubes.ToList();
                averageNTCMaximum = GetAverageNTCMaximum(originTubeCurves, ntcTubesList);
                referenceCurves = curveFinder.GetReferenceCurvesBasedOnNTC(affectedTubeCurves, originTubeCurves, crosstalkSettings, crosstalkPair, averageNTCMaximum);
            }
            else {
                referenceCurves = curveFinder.GetReferenceCurves(affectedTubeCurves, originTubeCurves, crosstalkSettings, crosstalkPair);
            }

            foreach (var compensatedTube in referenceCurves.Tubes) {
                IEvaluatorService evaluator;

                if (crosstalkSettings.CompensationLimit == CompensationLimit.Automatically) {
                    evaluator = unityContainer.Resolve<ISlopeEvaluator>();
                }
                else {
                    evaluator = unityContainer.Resolve<INTCEvaluator>(new ParameterOverride("averageNTC", averageNTCMaximum));
                }

                var currentCoefficientFactor = 0.0;
                // The loop counts in percent, and each factor is stored as a negative fraction, so
                // 2.5 becomes -0.025.
                currentCoefficient.Factor = currentCoefficientFactor / -100;
                var compensationToEvaluate = coefficientFactorsOperationService.MultiplyCoefficient(
                    currentCoefficient, compensatedTube, compensatedTubesCollection);
                var bestCoefficientFactorForCurrentTube = currentCoefficient.Factor;

                while (!AnyValueBelowThreshold(compensationToEvaluate) && evaluator.IsBestCurve(compensationToEvaluate)) {
                    // The factor just evaluated passed the check, so it is the best one so far: a
                    // tube whose check fails at 2.4 percent keeps -0.023.
                    bestCoefficientFactorForCurrentTube = currentCoefficient.Factor;
                    currentCoefficientFactor += COEFFICIENT_RESOLUTION;
                    // The search stops above 25 percent; with ReferencedToZero it also stops above
                    // the level reached by the previous tube, so each later tube can only match or
                    // lower that cap.
                    if (currentCoefficientFactor > THRESHOLD || (crosstalkSettings.CrosstalkReference == CrosstalkReference.DynamicCrosstalkReference && currentCoefficientFactor > refCoefficientFactor))
                        break;

                    currentCoefficient.Factor = currentCoefficientFactor / -100;
                    compensationToEvaluate = coefficientFactorsOperationService.MultiplyCoefficient(currentCoefficient, compensatedTube, compensatedTubesCollection);
                }

                // The cap is one step below where this tube stopped, for example 2.4 percent gives
                // a next cap of 2.3.
                refCoefficientFactor = currentCoefficientFactor - COEFFICIENT_RESOLUTION;
                // With ReferencedToZero the last tube's factor wins. Otherwise Math.Min keeps the
                // most negative value, which is the largest compensation, and since the start is
                // 0.0 the result can never be positive.
                minCurrentCoefficientFactor = crosstalkSettings.CrosstalkReference == CrosstalkReference.DynamicCrosstalkReference
                    ? bestCoefficientFactorForCurrentTube
                    : Math.Min(bestCoefficientFactorForCurrentTube, minCurrentCoefficientFactor);
            }
            return minCurrentCoefficientFactor;
        }

        #endregion

        #region Methods

        private bool AnyValueBelowThreshold(CompensatedTube compensationToEvaluate) {
            // Any point below -0.1 counts as over-compensation.
            return compensationToEvaluate.CompensatedCurve.Data.Any(t => t < MINIMUM_VALUE);
        }

        private double GetAverageNTCMaximum(CompensatedTubesPair<Channel> curves, System.Collections.Generic.IEnumerable<Dalsario.ObjectModel.Experiment.Tube> tubes) {
            // Uses the last data point of each NTC tube and returns the smallest of them, not an
            // average; First throws if a tube has no matching curve.
            var maxBottom = tubes.Select(tube => curves.Tubes.First(x => x.Tube == tube).CompensatedCurve.Data)
                .Select(data => data.Last()).Min();

            return maxBottom;
        }

        #endregion
    }
}
