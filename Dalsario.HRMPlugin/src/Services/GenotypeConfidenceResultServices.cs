using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Common.DataTypes;
using Dalsario.Common.Extensions;
using Dalsario.HRMPlugin.ObjectModel;
using ObjectModel_Experiment_SampleType = Dalsario.ObjectModel.Experiment.SampleType;

namespace Dalsario.HRMPlugin.Services
{

    public class GenotypeConfidenceResultServices : ServiceBase, IGenotypeConfidenceResultServices
    {
        #region Private constansts

        private const double NormalizationConstant = 1.05;
        private const double ConfidenceConstant = -0.02;

        #endregion

        #region Private fields

        private ObservableCollection<TargetTubesFluorescence> NormalizedTargetTubes { get; set; }

        #endregion

        #region Constructors

        public GenotypeConfidenceResultServices(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        #endregion

        #region Public methods

        public void SetAnalysisTubesResultData(HRMPluginAnalysis analysis,
            ObservableCollection<TargetTubesFluorescence> normalizedTargetTubes)
        {
            // Save confidence limit groups (globally)
            var confidenceLimitGroups = analysis.ConfidenceLimitGroups;
            // Tube results are kept and only their per-target entries are cleared, so tubes that
            // get no new results stay in the list with empty dictionaries.
            var genotypeGroups = analysis.GenotypeGroups;
            // GetNormalizedTargetTubes reads this field, so it must be set before any confidence
            // is calculated.
            NormalizedTargetTubes = normalizedTargetTubes;

            // Clear test or control genotype results in analysis data
            // (so all previous calculated results and errors will be removed)
            analysis.GenotypesTubeResults.ForEach(gtr => gtr.GenotypesConfidencePerTargetResults.Clear());

            foreach (var targetTubesFluorescence in normalizedTargetTubes)
            {
                // Initialize variables for target
                var genotypeGroup =
                    genotypeGroups.FirstOrDefault(gg => gg.Target.Equals(targetTubesFluorescence.Target));
                // Targets without a genotype group get no result entries at all.
                if (genotypeGroup != null)
                {
                    // Get list of genotypes ids with not unique names
                    var notUniqueGenotypesNames = genotypeGroup.Genotypes
                        .GroupBy(g => g.Name)
                        .Where(g => g.Count() > 1)
                        .Select(grp => grp.Key)
                        .Distinct()
                        .ToList();

                    // Go through all target tubes fluorescences
                    foreach (var tubeFluorescence in
                        targetTubesFluorescence.TubeFluorescences.Where(ttf => ttf.Tube.Sample.SampleType != ObjectModel_Experiment_SampleType.NonTemplateControl))
                    {
                        // Create new (if not exist yet) Test or Control genotype result for concrete tube
                        var tubeGenotypeResult = FindOrCreateTubeResult(tubeFluorescence.Tube, 
                            analysis.GenotypesTubeResults);

                        // Calculate results
                        var results = PerformCalculationForGenotypeGroup(tubeFluorescence, genotypeGroup,
                                        notUniqueGenotypesNames);

                        // Save it in Test or Control genotype result
                        // Assign genotype based on calculation result and confidence limit value and save it to genotype result
                        tubeGenotypeResult.GenotypesConfidencePerTargetResults[targetTubesFluorescence.Target.AcquisitionPointId] =
                            AssignGenotype(results, confidenceLimitGroups.FirstOrDefault(clg => clg.Target.Equals(targetTubesFluorescence.Target)));
                    }
                }
            }

            // Sort ascendenting GenotypeTubeResults by position
            analysis.GenotypesTubeResults.Sort(gtr => gtr.Tube.Position);
        }

        #endregion

        #region Private methods

        private List<GenotypeConfidence> PerformCalculationForGenotypeGroup(MeltTubeFluorescence tubeFluorescence, GenotypeGroup genotypeGroup,
            List<string> notUniqueGenotypesNames)
        {
            var confidenceList = new List<GenotypeConfidence>();
            // A genotype whose name appears more than once in the group is skipped for every copy,
            // not just the duplicates. Genotypes that fail IsValid are skipped too.
            var validGenotypes = genotypeGroup.Genotypes.Where(g => g.IsValid() && !notUniqueGenotypesNames.Contains(g.Name));
            // For each genotype tube in genotype group
            foreach (var genotype in validGenotypes)
            {
                // Calculate confidence
                var conf = CalculateGenotypeConfidence(genotype.Tubes, tubeFluorescence,
                    genotypeGroup.Target);

                // Only genotypes with a computed confidence are listed. A null would otherwise
                // fail the limit comparison later in any case.
                if (conf.HasValue)
                {
                    // Add genotype with confidence to collection of results
                    confidenceList.Add(
                        new GenotypeConfidence
                        {
                            Genotype = genotype,
                            Confidence = conf
                        });
                }
            }
            return confidenceList;
        }

        private GenotypesConfidenceResult AssignGenotype(List<GenotypeConfidence> genotypesConfidence,
            ConfidenceLimitGroup confidenceLimitGroups)
        {
            // The stored limit is a percentage, so 90 becomes 0.9. An invalid limit group yields
            // 101, which no confidence (at most 1.0) can reach, so no genotype is assigned for
            // that target.
            double? confidenceLimit = confidenceLimitGroups.IsValid() ? confidenceLimitGroups.ConfidenceLimit / 100.0 : 101;
            return new GenotypesConfidenceResult
            {
                Target = confidenceLimitGroups.Target,
                GenotypesConfidence = new ObservableCollection<GenotypeConfidence>(
                    genotypesConfidence.Where(gc => gc.Confidence >= confidenceLimit).ToList())
            };
        }

        /// <summary>
        /// Perform genotype conficence calculation
        /// 1. Calculate average fluorescence value for each reference tube
        /// 2. For each reference tube calculate total of square distance between each fluorescence reference tube. 
        /// Distance 
        /// referenceTubeFluorescenceValue - average fluorescence value for average reference tubes for particular cycle of the process
        /// sampleTubeFluorescenceValue    - fluorescence value for sample tube for particular cycle of the process
        ///
        /// Calculate confidence for sample tube in general with 
        /// confindence = round( 1.05 ^(-0.02 * d), 4) where d is sum of all differencies in fluorescence
        ///</summary>
        private double? CalculateGenotypeConfidence(ObservableCollection<Dalsario.ObjectModel.Experiment.Tube> referenceTubes,
                                                         MeltTubeFluorescence tubeFluorescence,
                                                         Dalsario.ObjectModel.Experiment.Target target)
        {          
            double d = 0;

            var referenceTubesFluorescence = ReferenceTubesAvgFluorescence(referenceTubes, GetNormalizedTargetTubes(target));

            //for each melt point calculation
            for (int pos = 0; pos < tubeFluorescence.CurveData.Count; pos++)
            {
                double sampleTubeFluorescenceValue = tubeFluorescence.CurveData[pos].Y;

                // The reference average is indexed by sample position, so the sample curve must
                // not be longer than the averaged reference curve.
                d += Math.Pow(sampleTubeFluorescenceValue - referenceTubesFluorescence[pos], 2.0);
            }

            // Confidence is 1.05^(-0.02 * d), rounded to 4 places. It is 1.0 only for an exact
            // match and falls towards 0 as d grows: d = 100 gives 1.05^-2 ≈ 0.907. An empty sample
            // curve gives null, and the caller then leaves this genotype out.
            return tubeFluorescence.CurveData.Count > 0 ? (double?)Math.Round(Math.Pow(NormalizationConstant, ConfidenceConstant * d), 4) : null;
        }

        /// <summary>
        /// Find or create Test or Control analysis tube result for specified tube
        /// </summary>
        private HRMGenotypesTubeResult FindOrCreateTubeResult(Dalsario.ObjectModel.Experiment.Tube tube, ObservableCollection<HRMGenotypesTubeResult> tubeResults)
        {
            // Returns analysis tube result for specified tube if exist, otherwise null
            var tubeResult = tubeResults.FirstOrDefault(tr => tr.Tube.Equals(tube));

            // Reusing the existing result lets each target of the same tube add its own entry to
            // one dictionary.
            if (tubeResult == null)
            {
                // Create new tube result
                tubeResult = new HRMGenotypesTubeResult
                {
                    Tube = tube,
                    GenotypesConfidencePerTargetResults = new Dictionary<string, GenotypesConfidenceResult>()
                };

                // Add tubeResultto the collection
                tubeResults.Add(tubeResult);
            }            

            return tubeResult;
        }

        /// <summary>
        /// Prepare list of tubes with normalized target tubes for specified target
        /// </summary>
        private IList<MeltTubeFluorescence> GetNormalizedTargetTubes(Dalsario.ObjectModel.Experiment.Target target)
        {
            // All tubes of the target are returned, samples included. Reference tubes are picked
            // out later by tube equality.
            return NormalizedTargetTubes
                .Where(ntt => ntt.Target.Equals(target))
                .SelectMany(ntt => ntt.TubeFluorescences)
                .ToList();
        }

        /// <summary>
        /// Calculates average  fluorescence value for each reference tube in melt cycle for specified target
        /// </summary>
        private List<double> ReferenceTubesAvgFluorescence(IReadOnlyCollection<Dalsario.ObjectModel.Experiment.Tube> referenceTubes,
                                                           IList<MeltTubeFluorescence> normTargetTubes)
        {
            // The averaged curve takes its length from the first normalized tube of the target.
            // This needs at least one tube for the target, and it assumes every curve has the same
            // number of melt points.
            var normTargetSum = new double[normTargetTubes.First().CurveData.Count];

            foreach (var referenceTube in referenceTubes)
            {                
                // Points from every fluorescence entry of this reference tube are summed by index
                // into one curve.
                var normTargets = normTargetTubes.Where(ntt => ntt.Tube.Equals(referenceTube))
                    .SelectMany(ntt => ntt.CurveData.Select(point => point.Y)).ToList();
                
                for (int i = 0; i < normTargets.Count; i++)
                {
                    normTargetSum[i] += normTargets[i];
                }
            }

            for (int i = 0; i < normTargetSum.Length; i++)
            {
                // This divides by the number of reference tubes, whether or not each of them had
                // curve data among the normalized tubes.
                normTargetSum[i] = normTargetSum[i] / referenceTubes.Count;
            }

            return normTargetSum.ToList();
        }

        #endregion

    }
}
