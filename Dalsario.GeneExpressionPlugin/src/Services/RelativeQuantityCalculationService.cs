namespace Dalsario.GeneExpressionPlugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.Practices.Composite.Events;
    using global::Dalsario.AnalysisLibrary.DataTypes;
    using global::Dalsario.GeneExpressionPlugin.DataTypes;
    using global::Dalsario.GeneExpressionPlugin.Events;
    using global::Dalsario.GeneExpressionPlugin.ObjectModel;
    using global::Dalsario.ObjectModel.Experiment;
    using global::Ralsatra.ApplicationFramework.Foundation.Events;
    using global::Ralsatra.ApplicationFramework.Foundation.Logging;
    using global::Ralsatra.ApplicationFramework.Foundation.Services;

    /// <summary>
    /// Service responsible for Relative Quantity Calculation algorithm 
    /// </summary>
    public class RelativeQuantityCalculationService : ServiceBase, IRelativeQuantityCalculationService
    {
        /// <summary>
        /// Value indicating if the calculation process is currently running.
        /// </summary>
        private volatile bool calculationIsRunning;

        /// <summary>
        /// Value indicating whether we have to restart the algorithm which is at the moment running.
        /// </summary>
        private volatile bool needReCalculate;

        /// <summary>
        /// Initializes a new instance of the <see cref="RelativeQuantityCalculationService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="logger">The logger</param>
        public RelativeQuantityCalculationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// The pulished event is <see cref="RelativeQuantityCalculationPerformed" /> 
        /// </summary>
        private void RaiseRelativeQuantityCalculationPerformed()
        {
            this.EventAggregator.GetEvent<RelativeQuantityCalculationPerformed>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Starts analyzing the relative quantity asynchronously.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="analysis">The analysis.</param>
        /// <returns>
        /// The task
        /// </returns>
        public async Task AnalyzeRelativeQuantityAsync(Experiment experiment, GeneExpressionAnalysis analysis)
        {
            // This is a reentrancy guard, not a lock. A call that arrives during a run only sets a
            // flag and returns at once, so its caller does not wait for the results. The check and
            // the set are separate steps, so two simultaneous calls can both start a run.
            if (this.calculationIsRunning)
            {
                this.needReCalculate = true;
            }
            else
            {
                this.calculationIsRunning = true;

                // The settings are copied to lists before the background task starts, so the
                // calculation uses a fixed snapshot.
                var referenceGenesList = analysis.GeneExpressionSettings.ReferenceGenes.ToList();
                var efficienciesList = analysis.GeneExpressionSettings.Efficiencies.ToList();
                var calibratorSample = analysis.GeneExpressionSettings.CalibratorSample;

                // Perform calculation of relative quantity in a Task.Run
                try
                {
                await Task.Run(() =>
                {
                    // Reset the values to default to perform a new calculalion on already calculated results (for example induction of target ref gene or calibration only)
                    foreach (var replicate in analysis.Replicates)
                    {
                        // All results are cleared before any are computed. Any replicate skipped
                        // below therefore ends with nulls, not with results from the previous run.
                        replicate.DeltaCq = null;
                        replicate.RelativeQuantity = null;
                        replicate.RelativeQuantityMax = null;
                        replicate.RelativeQuantityMin = null;
                        replicate.Quantity = null;
                        replicate.NormalizationFactor = null;
                    }

                    // Without a calibrator or reference genes, the replicates keep the cleared
                    // values, and completion is still announced.
                    if (calibratorSample == null || referenceGenesList.Count == 0)
                    {
                        return;
                    }

                    // Only gene and reference targets are calculated. Reference genes are also
                    // tested targets here, so each one receives its own normalized value.
                    foreach (var test in analysis.Replicates.Where(x => ((TubesAggregationResults)x.SampleResults).Target.TargetType == TargetType.Test || ((TubesAggregationResults)x.SampleResults).Target.TargetType == TargetType.RG))
                    {
                        // First throws if a target has no efficiency entry. This exception escapes
                        // through the awaited task; the finally block below still clears the flag.
                        var efficiency = efficienciesList.First(x => x.Target == ((TubesAggregationResults)test.SampleResults).Target).EfficiencyValue;
                        // A missing calibrator replicate for this target leaves this test unset,
                        // because of the guard further down.
                        var calibrator = analysis.Replicates.FirstOrDefault(x => x.SampleResults.Sample == calibratorSample && ((TubesAggregationResults)x.SampleResults).Target == ((TubesAggregationResults)test.SampleResults).Target);

                        var testSampleReferenceGenesList = new List<Replicate>();
                        var referenceGenesTestList = new List<Tuple<Replicate, double?>>();
                        foreach (var replicate in analysis.Replicates)
                        {
                            foreach (var item in referenceGenesList)
                            {
                                if (((TubesAggregationResults)replicate.SampleResults).Target == item && replicate.SampleResults.Sample == test.SampleResults.Sample)
                                {
                                    var isUsed = true;
                                
                                    // The channel check only runs when the reference and the
                                    // tested gene are in different tube positions. Genes in the
                                    // same tube are always accepted.
                                    if (((TubesAggregationResults)test.SampleResults).GroupedTubes.First().Position != ((TubesAggregationResults)replicate.SampleResults).GroupedTubes.First().Position)
                                    {
                                        // check if the acquisition points of the reference gene and the calculated gene are the same
                                        foreach (var acquisitionPoint in
                                            ((TubesAggregationResults)test.SampleResults).GroupedTubes.First().AcquisitionInformations.Select(x => x.Acquisition))
                                        {
                                            // The acquisition point assigned to this reference
                                            // gene is skipped. Every other channel must carry the
                                            // same target in both tubes, otherwise the reference
                                            // gene is left out for this test.
                                            if (!acquisitionPoint.AcquisitionPointID.Equals(item.AcquisitionPointId))
                                            {
                                                // First throws if the reference tube has no entry
                                                // for an acquisition point of the tested tube.
                                                if (((TubesAggregationResults)replicate.SampleResults).GroupedTubes.First().AcquisitionInformations.First(x => x.Acquisition == acquisitionPoint).Target != ((TubesAggregationResults)test.SampleResults).GroupedTubes.First().AcquisitionInformations.First(x => x.Acquisition == acquisitionPoint).Target)
                                                {
                                                    // this reference gene will not be used in relative calculation because it has another acquistion point as the gene of interest
                                                    isUsed = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    if (isUsed)
                                    {
                                        testSampleReferenceGenesList.Add(replicate);
                                    }
                                }
                            }
                        }

                        foreach (var item in testSampleReferenceGenesList)
                        {
                            foreach (var item2 in efficienciesList)
                            {
                                if (((TubesAggregationResults)item.SampleResults).Target == item2.Target)
                                {
                                    referenceGenesTestList.Add(new Tuple<Replicate, double?>(item, item2.EfficiencyValue));
                                    // Only the first efficiency entry for a target is used. A
                                    // reference gene with no entry is left out of this list but
                                    // stays in testSampleReferenceGenesList.
                                    break;
                                }
                            }
                        }

                        // Nothing depends on the test here, so this list is the same for every
                        // test.
                        var calibratorReferenceGenes = new ObservableCollection<Replicate>();
                        foreach (var replicate in analysis.Replicates)
                        {
                            foreach (var target in referenceGenesList)
                            {
                                if (((TubesAggregationResults)replicate.SampleResults).Target == target && replicate.SampleResults.Sample == calibratorSample)
                                {
                                    calibratorReferenceGenes.Add(replicate);
                                }
                            }
                        }

                        // Only perform calculation if calibrator and at least one ref genes is present
                        if (calibrator != null && referenceGenesTestList.Count != 0 && calibratorReferenceGenes.Count != 0)
                        {
                            // step 1 and 2
                            foreach (var item in testSampleReferenceGenesList)
                            {
                                // If the calibrator has no replicate for this reference gene, the
                                // helper stays null and CalculateCalibratorDelta leaves DeltaCq
                                // null.
                                Replicate calibratorHelper = null;
                                foreach (var item2 in calibratorReferenceGenes)
                                {
                                    if (((TubesAggregationResults)item.SampleResults).Target == ((TubesAggregationResults)item2.SampleResults).Target)
                                    {
                                        calibratorHelper = item2;
                                        break;
                                    }
                                }

                                // The reference genes' DeltaCq and Quantity must exist before the
                                // normalization factor is formed. They are recomputed for every
                                // test that uses them.
                                this.CalculateCalibratorDelta(item, calibratorHelper);
                            }

                            this.CalculateQuantityForAllRefGenes(referenceGenesTestList);

                            // step 3 - 5
                            this.CalculateCalibratorDelta(test, calibrator);
                            // The order matters: quantity needs DeltaCq, relative quantity needs
                            // both quantity and factor, and the error band needs all three.
                            this.CalculateQuantity(test, efficiency);
                            // The factor is taken over every matched reference gene, including any
                            // without an efficiency. Such a gene has a null quantity, so the
                            // factor stays null.
                            this.CalculateNormalizationFactor(test, testSampleReferenceGenesList);
                            this.CalculateNormalizedRelativeQuantity(test);
                            this.CalculateRqMinMax(test, efficiency, calibrator, referenceGenesTestList, calibratorReferenceGenes);
                        }
                    }
                });
                }
                finally
                {
                    // The flag is cleared before the pending request is handled, so the recursive
                    // call below can pass the guard, and also when the calculation throws.
                    this.calculationIsRunning = false;
                }

                // calculation was performed - ensure that the one which requested pending calculation is called as well
                if (this.needReCalculate)
                {
                    this.needReCalculate = false;
                    // Only one rerun is made, however many requests arrived during the run.
                    // Completion is announced once, after the last run.
                    await this.AnalyzeRelativeQuantityAsync(experiment, analysis);
                }
                else
                {
                    // Announced only when no rerun is pending, so listeners never see results from
                    // a run that was superseded.
                    this.RaiseRelativeQuantityCalculationPerformed();
                }
            }
        }

        /// <summary>
        /// Calculates the delta between the cq mean of the replicate and the cq mean of the calibrator
        /// </summary>
        /// <param name="testSample">The test sample (in the sense of the regulation formula this can be seen as the tissue of interest or the target)</param>
        /// <param name="calibrator">The calibrator sample</param>
        private void CalculateCalibratorDelta(Replicate testSample, Replicate calibrator)
        {
            if (((TubesAggregationResults)testSample.SampleResults).CqMean != null && calibrator != null && ((TubesAggregationResults)calibrator.SampleResults).CqMean != null)
            {
                // Positive when the tested Cq is lower than the calibrator's. Example: calibrator
                // CqMean 25.0, test CqMean 22.0 gives DeltaCq 3.0. If either CqMean is missing, or
                // the calibrator is null, DeltaCq keeps the null set during the reset step.
                testSample.DeltaCq = ((TubesAggregationResults)calibrator.SampleResults).CqMean.Value - ((TubesAggregationResults)testSample.SampleResults).CqMean.Value;
            }
        }

        /// <summary>
        /// Calculates the quantity for a replicate with the given efficiency.
        /// </summary>
        /// <param name="test">The sample (in the sense of the regulation formula this can be seen as the tissue of interest or the target)</param>
        /// <param name="efficiency">The efficiency which is used for the calculation</param>
        private void CalculateQuantity(Replicate test, double? efficiency)
        {
            if (!test.DeltaCq.HasValue || !efficiency.HasValue)
            {
                return;
            }

            // The efficiency is used directly as the base of the power, so 2.0 stands for exact
            // doubling each cycle. Example: efficiency 2.0 with DeltaCq 3.0 gives Quantity 8.0. A
            // negative DeltaCq gives a quantity below 1.
            test.Quantity = Math.Pow(efficiency.Value, test.DeltaCq.Value);
        }

        /// <summary>
        /// Calculates the quantity for all ref genes.
        /// </summary>
        /// <param name="referenceGenesList">The ref genes list.</param>
        private void CalculateQuantityForAllRefGenes(IEnumerable<Tuple<Replicate, double?>> referenceGenesList)
        {
            foreach (var referenceGene in referenceGenesList)
            {
                this.CalculateQuantity(referenceGene.Item1, referenceGene.Item2);
            }
        }

        /// <summary>
        /// Calculates the normalization factor.
        /// </summary>
        /// <param name="test">The sample (in the sense of the regulation formula this can be seen as the tissue of interest or the target)</param>
        /// <param name="referenceGenesList">The reference genes list</param>
        private void CalculateNormalizationFactor(Replicate test, IEnumerable<Replicate> referenceGenesList)
        {
            var testSampleReferenceGenesList = referenceGenesList.ToList();
            // If any reference gene has no quantity, the factor stays null instead of being a mean
            // over a subset. Every later step for this test then stops at its own null check.
            if (testSampleReferenceGenesList.Any(x => x.Quantity == null))
            {
                return;
            }

            var n = testSampleReferenceGenesList.Count;
            var power = 1 / (double)n;

            // calculate product
            double product = 1;
            foreach (var item in testSampleReferenceGenesList)
            {
                product = product * (double)item.Quantity;
            }

            // Geometric mean of the reference gene quantities. Example: quantities 4.0 and 16.0
            // give a product of 64 and a power of 0.5, so the factor is 8.0. A single reference
            // gene gives its own quantity. The product is formed before the root, so many large
            // quantities can overflow to infinity.
            test.NormalizationFactor = Math.Pow(product, power);
        }

        /// <summary>
        /// Calculates the normalized relative quantity.
        /// </summary>
        /// <param name="test">The sample (in the sense of the regulation formula this can be seen as the tissue of interest or the target)</param>
        private void CalculateNormalizedRelativeQuantity(Replicate test)
        {
            if (test.Quantity == null || test.NormalizationFactor == null)
            {
                return;
            }

            test.RelativeQuantity = test.Quantity.Value / test.NormalizationFactor.Value;
        }

        /// <summary>
        /// Calculates the min and max values for the relative quantity and its standard error
        /// </summary>
        /// <param name="replicate">The replicate.</param>
        /// <param name="efficiency">The efficiency.</param>
        /// <param name="calibrator">The calibrator.</param>
        /// <param name="referenceGenesTestList">The reference genes test list.</param>
        /// <param name="referenceGenesCalibratorList">The reference genes calibrator list.</param>
        private void CalculateRqMinMax(Replicate replicate, double? efficiency, Replicate calibrator, IEnumerable<Tuple<Replicate, double?>> referenceGenesTestList, IEnumerable<Replicate> referenceGenesCalibratorList)
        {
            if (!replicate.RelativeQuantity.HasValue || !replicate.NormalizationFactor.HasValue || !replicate.Quantity.HasValue)
            {
                return;
            }

            var standardErrorQuantity = this.CalculateStandardErrorForQuantity(replicate, efficiency, calibrator);
            var standardErrorNormalizationFactor = this.CalculateStandardErrorForNormalizationFactor(replicate, referenceGenesTestList, referenceGenesCalibratorList);

            if (!standardErrorQuantity.HasValue || !standardErrorNormalizationFactor.HasValue)
            {
                return;
            }

            // The relative errors of the quantity and of the normalization factor are combined in
            // quadrature. Example: RelativeQuantity 2.0, a quantity error of 10% and a factor
            // error of 5% give 2.0 * sqrt(0.01 + 0.0025), which is about 0.224.
            var rqStandardError = Math.Abs(replicate.RelativeQuantity.Value) * Math.Sqrt(Math.Pow(standardErrorNormalizationFactor.Value / replicate.NormalizationFactor.Value, 2.0) + Math.Pow(standardErrorQuantity.Value / replicate.Quantity.Value, 2.0));
            // Symmetric band around the relative quantity. The minimum can drop below zero when
            // the error is larger than the value.
            replicate.RelativeQuantityMin = replicate.RelativeQuantity.Value - rqStandardError;
            replicate.RelativeQuantityMax = replicate.RelativeQuantity.Value + rqStandardError;
        }

        /// <summary>
        /// Calculates the standard error of the quantity of the given replicate.
        /// </summary>
        /// <param name="replicate">The replicate.</param>
        /// <param name="efficiency">The efficiency.</param>
        /// <param name="calibrator">The calibrator.</param>
        /// <returns>
        /// The standard error or null if it cannot be calculated
        /// </returns>
        private double? CalculateStandardErrorForQuantity(Replicate replicate, double? efficiency, Replicate calibrator)
        {
            if (!efficiency.HasValue)
            {
                return null;
            }

            var standardErrorDeltaCq = this.CalculateStandardErrorForDeltaCq(replicate, calibrator);
            if (!standardErrorDeltaCq.HasValue)
            {
                return null;
            }

            // Propagates the DeltaCq error through Quantity = E^DeltaCq, whose derivative is
            // Quantity * ln(E). Example: Quantity 8.0, E 2.0 and an error of 0.1 give about 0.555.
            // An efficiency of exactly 1 gives zero error.
            return Math.Abs((replicate.Quantity.Value) * Math.Log(efficiency.Value) * standardErrorDeltaCq.Value);
        }

        /// <summary>
        /// Calculates the standard error of the DeltaCq of the given replicate.
        /// </summary>
        /// <param name="replicate">The replicate.</param>
        /// <param name="calibrator">The calibrator.</param>
        /// <returns>
        /// The standard error or null if it cannot be calculated
        /// </returns>
        private double? CalculateStandardErrorForDeltaCq(Replicate replicate, Replicate calibrator)
        {
            var standardErrorCqReplicate = this.CalculateStandardErrorForCq(replicate);
            var standardErrorCqCalibrator = this.CalculateStandardErrorForCq(calibrator);

            if (!standardErrorCqReplicate.HasValue || !standardErrorCqCalibrator.HasValue)
            {
                return null;
            }

            // The test and calibrator Cq errors are treated as independent. Example: errors of 0.3
            // and 0.4 give 0.5.
            return Math.Sqrt(Math.Pow(standardErrorCqReplicate.Value, 2.0) + Math.Pow(standardErrorCqCalibrator.Value, 2.0));
        }

        /// <summary>
        /// Calculates the standard error of the Cq of the given replicate.
        /// </summary>
        /// <param name="replicate">The replicate.</param>
        /// <returns>
        /// The standard error or null if it cannot be calculated
        /// </returns>
        private double? CalculateStandardErrorForCq(Replicate replicate)
        {
            if (!((TubesAggregationResults)replicate.SampleResults).CqStandardDeviation.HasValue)
            {
                return null;
            }

            // Standard error of the mean, which is the Cq standard deviation divided by the square
            // root of the tube count. Example: a deviation of 0.6 over 4 tubes gives 0.3. With
            // zero grouped tubes the division yields infinity rather than throwing an exception.
            var standardError = (double)((TubesAggregationResults)replicate.SampleResults).GroupedTubes.Count;
            standardError = Math.Sqrt(standardError);

            standardError = ((TubesAggregationResults)replicate.SampleResults).CqStandardDeviation.Value / standardError;

            return standardError;
        }

        /// <summary>
        /// Calculates the standard error of the normalization factor of the given replicate.
        /// </summary>
        /// <param name="replicate">The replicate.</param>
        /// <param name="referenceGenesTestList">The reference genes test list.</param>
        /// <param name="referenceGenesCalibratorList">The reference genes calibrator list.</param>
        /// <returns>
        /// The standard error or null if it cannot be calculated
        /// </returns>
        private double? CalculateStandardErrorForNormalizationFactor(Replicate replicate, IEnumerable<Tuple<Replicate, double?>> referenceGenesTestList, IEnumerable<Replicate> referenceGenesCalibratorList)
        {
            if (!replicate.NormalizationFactor.HasValue)
            {
                return null;
            }

            var referenceGenesTestListMaster = referenceGenesTestList.ToList();

            var n = referenceGenesTestListMaster.Count;
            double sum = 0;
            Replicate refGeneCalibratorHelper = null;

            foreach (var item in referenceGenesTestList)
            {
                foreach (var item2 in referenceGenesCalibratorList)
                {
                    if (((TubesAggregationResults)item2.SampleResults).Target == ((TubesAggregationResults)item.Item1.SampleResults).Target)
                    {
                        // The helper is not reset for each reference gene. If no calibrator
                        // replicate matches, it keeps the match from the previous gene, or stays
                        // null for the first gene. A null calibrator makes the Cq error lookup
                        // dereference null.
                        refGeneCalibratorHelper = item2;
                        break;
                    }
                }

                double? helper = this.CalculateStandardErrorForQuantity(item.Item1, item.Item2, refGeneCalibratorHelper);
                if (helper == null || item.Item1.Quantity == null)
                {
                    // One reference gene without an error or quantity cancels the whole factor
                    // error, and with it the Min/Max band.
                    return null;
                }

                // Each reference gene contributes its relative quantity error divided by n, which
                // follows from differentiating the n-th root geometric mean. Example: n = 2 and a
                // relative error of 0.1 add 0.0025 to the sum.
                helper = helper.Value / ((double)n * (double)item.Item1.Quantity.Value);
                helper = helper * helper;
                sum = sum + helper.Value;
            }

            // The absolute value keeps the error positive.
            return Math.Abs(replicate.NormalizationFactor.Value) * Math.Sqrt(sum);
        }
    }
}
