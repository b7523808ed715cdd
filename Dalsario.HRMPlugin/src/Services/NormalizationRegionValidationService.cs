/*
 * Checks the four temperature values of each normalization region (start-from, start-to, end-from,
 * end-to) against the temperature range of a melt phase and against each other, then attaches
 * per-field errors to the region. InitializeValidationService must run first. It stores the
 * experiment, fetches the target-to-melt mapping and resets the boundary cache. Until it runs,
 * every target gets boundaries with all values at 0. For each group, Validate fetches the
 * boundaries derived from the melt mapped to the group's target, caching them per acquisition
 * point id, and runs the required, range, ordering, overlap and minimum-gap checks into one result
 * set. Only the first message per field key is kept, so the check order decides which error a
 * field shows.
 */
namespace Dalsario.HRMPlugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.HRMPlugin.Resources;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.HRMPlugin.ObjectModel;

    /// <summary>
    /// Service to validate the Normalization regions.
    /// </summary>
    public partial class NormalizationRegionValidationService : ServiceBase, INormalizationRegionValidationService
    {
        #region Constants

        /// <summary>
        /// Used by GetMaximumTemperature as the upper bound when the melt phase has no end
        /// temperature.
        /// </summary>
        private const double TemperatureMaximumDegree = 100;

        /// <summary>
        /// Used by GetMinimumTemperature as the lower bound when the melt phase has no start
        /// temperature.
        /// </summary>
        private const double TemperatureMinimumDegree = 0;

        /// <summary>
        /// Used in place of a missing melt TemperatureDelta; the value is tripled, so a melt
        /// without a delta gets a 0.3 minimum gap.
        /// </summary>
        private const double MinimumDistanceBetweenRegionDefault = 0.1;

        #endregion

        #region Fields

        /// <summary>
        /// Keys that tie each validation result to one of the four region fields;
        /// AddValidationResult allows one result per key, so each field carries at most one
        /// message.
        /// </summary>
        private readonly string normalizationStartRegionStringFrom;
        private readonly string normalizationStartRegionStringTo;
        private readonly string normalizationEndRegionStringFrom;
        private readonly string normalizationEndRegionStringTo;
        /// <summary>
        /// Supplies the target-to-melt mapping read in InitializeValidationService.
        /// </summary>
        private readonly IMappedTargetService mappedTargetService;
        /// <summary>
        /// Null until InitializeValidationService runs; while null, every boundary lookup returns
        /// zeroed boundaries that are not cached.
        /// </summary>
        private Experiment experiment;
        /// <summary>
        /// Boundaries cached per acquisition point id and reset by each InitializeValidationService
        /// call; entries are found by comparing AcquisitionPointId, because the nested class does
        /// not override Equals and the set only compares references.
        /// </summary>
        private HashSet<NormalizationRegionValidationBoundries> normalizationRegionValidationBoundries;
        /// <summary>
        /// Maps each target to the acquisition point id of its melt acquisition;
        /// GetNormalizationRegionValidationBoundries uses it to pick the melt phase.
        /// </summary>
        private Dictionary<Target, string> mappedTargetsToMelTs;

        #endregion

        /// <summary>
        /// Minimum gapb etween regions.
        /// </summary>
        /// <param name="target">Target</param>
        /// <returns>Minimum gap between regions between regions</returns>
        public double GetMinimumGapBetweenRegions(Target target)
        {
            // Shares the boundary cache with Validate. It returns 0 for a null target, for an
            // unmapped target or before initialization, and otherwise the tripled delta: a
            // TemperatureDelta of 0.2 gives 0.6.
            return this.GetNormalizationRegionValidationBoundries(target).MinimumGapBetweenRegions;
        }

        /// <summary>
        /// Performs the Validation of the region
        /// </summary>
        /// <param name="normalizationRegionGroups">Normalization region group to be validated</param>
        public void Validate(IEnumerable<NormalizationRegionGroup> normalizationRegionGroups)
        {
            // Each group gets its own result set, so errors never carry over from one region to
            // the next.
            foreach (var normalizationRegionGroup in normalizationRegionGroups)
            {
                var validationResults = new ValidationResults();
                var normalizationRegion = normalizationRegionGroup.NormalizationRegion;
                // Fetched once per group and shared by the range and gap checks; a target that
                // maps to no melt gets boundaries with both temperatures and the gap at 0.
                var normalizationRegionBoundries =
                    this.GetNormalizationRegionValidationBoundries(normalizationRegionGroup.Target);
                // Order matters because AddValidationResult keeps only the first message per
                // field: required, then out-of-bounds, then ordering, then overlap, then gap. With
                // start-to 80 and end-from 75, both fields keep the overlap message and the later
                // gap message is dropped.
                this.BasicValdiation(validationResults, normalizationRegion);                  
                this.RegionsBounduariesValidate(validationResults, normalizationRegion, normalizationRegionBoundries);
                this.RegionValidate(validationResults, normalizationRegion);
                this.RegionsOverlappingValidate(validationResults, normalizationRegion);
                this.RegionsMinimumGapValidation(validationResults, normalizationRegion, normalizationRegionBoundries);
                // Hands the collected results to the region with this service as their source; the
                // set is empty when every check passes.
                normalizationRegion.SetExternalValidationResult(this, validationResults);
            }
        }

        /// <summary>
        /// Initializes the normalization validation region service
        /// </summary>
        /// <param name="experiment">The experimnet</param>
        public void InitializeValidationService(Experiment experiment)
        {
            // Calling this again drops boundaries cached for an earlier experiment, so changed
            // melt settings are picked up on the next lookup.
            this.experiment = experiment;
            this.mappedTargetsToMelTs = this.mappedTargetService.GetMappedMeltTargets(this.experiment);
            this.normalizationRegionValidationBoundries =
                new HashSet<NormalizationRegionValidationBoundries>();
        }

        /// <summary>
        /// Adds an error only when its key has no result yet; later messages for the same field are
        /// ignored, which gives the check order in Validate its priority.
        /// </summary>
        private static void AddValidationResult(ValidationResults validationResults, string key,
                                                string message)
        {
            if (validationResults.All(v => v.Key != key))
            {
                // The result carries the message and the field key with the tag "Error"; target
                // and validator are left null.
                validationResults.AddResult(
                    new ValidationResult(message, null, key, "Error", null));
            }
        }

        /// <summary>
        /// All manadatory field should be there.
        /// </summary>
        /// <param name="validationResults">Validation results</param>
        /// <param name="normalizationRegion">Normalization region</param>
        private void BasicValdiation(ValidationResults validationResults, NormalizationRegion normalizationRegion)
        {
            // Each missing value gets a required message under its own key; the later checks skip
            // null values, so a null field keeps only this message.
            if (normalizationRegion.StartRegionFrom == null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringFrom, Labels.NormalizationRegion_ValueIsRequired);
            }

            if (normalizationRegion.StartRegionTo == null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, Labels.NormalizationRegion_ValueIsRequired);
            }

            if (normalizationRegion.EndRegionFrom == null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, Labels.NormalizationRegion_ValueIsRequired);
            }

            if (normalizationRegion.EndRegionTo == null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringTo, Labels.NormalizationRegion_ValueIsRequired);
            }
        }

        /// <summary>
        /// Returns cached boundaries for the target's acquisition point id, or derives them from
        /// the mapped melt phase and caches them; the fallback objects with zero values are
        /// returned but never cached.
        /// </summary>
        private NormalizationRegionValidationBoundries GetNormalizationRegionValidationBoundries(Target target)
        {
            // Covers a call made before InitializeValidationService and a group without a target.
            if (this.experiment == null || target == null)
            {
                return new NormalizationRegionValidationBoundries();
            }

            // A hit returns the same instance built for an earlier group with that acquisition
            // point id.
            if (this.normalizationRegionValidationBoundries.Any(x => x.AcquisitionPointId.Equals(target.AcquisitionPointId)))
            {
                return this.normalizationRegionValidationBoundries.First(x => x.AcquisitionPointId.Equals(target.AcquisitionPointId));
            }

            // Only Melt phases of type Step, Hrm or Melt are candidates for supplying the range.
            var melts = this.experiment.RunProfile.RunPhases.OfType<Melt>().Where(runP => runP.PhaseTypesType == RunPhaseTypes.Step || runP.PhaseTypesType == RunPhaseTypes.Hrm || runP.PhaseTypesType == RunPhaseTypes.Melt);        
            // When no mapping entry matches the target, FirstOrDefault yields a default pair, so
            // the id is null.
            var acquisitionPointIdMappedToMeltPhase = this.mappedTargetsToMelTs.FirstOrDefault(x => x.Key.Equals(target)).Value;
            // The first candidate melt that has an acquisition with the mapped id supplies the
            // range; later matching melts are ignored.
            var melt = melts.FirstOrDefault(melt1 => melt1.Acquisitions.Any(a => a.AcquisitionPointID.Equals(acquisitionPointIdMappedToMeltPhase)));
            // This outcome is not cached, so every lookup for such a target repeats the search.
            if (melt == null)
            {
                return new NormalizationRegionValidationBoundries();
            }

            // Example: a melt from 65 to 95 with delta 0.2 gives minimum 65, maximum 95 and a gap
            // of 0.6.
            var normalizationRegionValidationBoundries = new NormalizationRegionValidationBoundries
            {
                AcquisitionPointId = target.AcquisitionPointId,
                MinimumTemperature = this.GetMinimumTemperature(melt),
                MaximumTemperature = this.GetMaximumTemperature(melt),
                MinimumGapBetweenRegions = (melt.TemperatureDelta ?? MinimumDistanceBetweenRegionDefault) * 3
            };

            this.normalizationRegionValidationBoundries.Add(normalizationRegionValidationBoundries);
            return normalizationRegionValidationBoundries;
        }

        /// <summary>
        /// Bounds are inclusive, so a value equal to the minimum or maximum passes. Values below
        /// the minimum get the RegionFrom out-of-bounds label and values above it get the RegionTo
        /// label, whichever field they belong to. With range 65 to 95, start-from 60 and end-to 96
        /// are both flagged.
        /// </summary>
        private void RegionsBounduariesValidate(ValidationResults validationResults, NormalizationRegion normalizationRegion, NormalizationRegionValidationBoundries normalizationRegionValidationBoundries)
        {
            // A comparison with a null value is false, so null fields are left to BasicValdiation.
            if (normalizationRegion.StartRegionFrom < normalizationRegionValidationBoundries.MinimumTemperature &&
                normalizationRegion.StartRegionFrom != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringFrom, Labels.NormalizationRegion_RegionFromIsOutsideOfTheBounds);
            }

            if (normalizationRegion.StartRegionTo < normalizationRegionValidationBoundries.MinimumTemperature &&
                normalizationRegion.StartRegionTo != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, Labels.NormalizationRegion_RegionFromIsOutsideOfTheBounds);
            }

            if (normalizationRegion.StartRegionFrom > normalizationRegionValidationBoundries.MaximumTemperature &&
                normalizationRegion.StartRegionFrom != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringFrom, Labels.NormalizationRegion_RegionToIsOutsideOfTheBounds);
            }

            if (normalizationRegion.StartRegionTo > normalizationRegionValidationBoundries.MaximumTemperature &&
                normalizationRegion.StartRegionTo != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, Labels.NormalizationRegion_RegionToIsOutsideOfTheBounds);
            }

            if (normalizationRegion.EndRegionTo < normalizationRegionValidationBoundries.MinimumTemperature &&
                normalizationRegion.EndRegionTo != null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringTo, Labels.NormalizationRegion_RegionFromIsOutsideOfTheBounds);
            }

            if (normalizationRegion.EndRegionFrom < normalizationRegionValidationBoundries.MinimumTemperature &&
                normalizationRegion.EndRegionFrom != null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, Labels.NormalizationRegion_RegionFromIsOutsideOfTheBounds);
            }

            if (normalizationRegion.EndRegionTo > normalizationRegionValidationBoundries.MaximumTemperature &&
                normalizationRegion.EndRegionTo != null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringTo, Labels.NormalizationRegion_RegionToIsOutsideOfTheBounds);
            }

            if (normalizationRegion.EndRegionFrom > normalizationRegionValidationBoundries.MaximumTemperature &&
                normalizationRegion.EndRegionFrom != null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, Labels.NormalizationRegion_RegionToIsOutsideOfTheBounds);
            }
        }

        /// <summary>
        /// Example: start-to 70, gap 0.6 and end-from 70.5 give 70.6 &gt; 70.5, so start-to and
        /// end-from both get the gap message with 0.6 formatted in the current UI culture; an
        /// end-from of 70.6 or more passes.
        /// </summary>
        private void RegionsMinimumGapValidation(ValidationResults validationResults, NormalizationRegion normalizationRegion, NormalizationRegionValidationBoundries normalizationRegionValidationBoundries)
        {
            // Null when start-to is null, since nullable addition yields null, and the check below
            // then does not fire.
            var startRegionToWithDeltaTemp = normalizationRegion.StartRegionTo + normalizationRegionValidationBoundries.MinimumGapBetweenRegions;
            if (startRegionToWithDeltaTemp > normalizationRegion.EndRegionFrom && startRegionToWithDeltaTemp != null &&
                normalizationRegion.EndRegionFrom != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.NormalizationRegion_RegionsMinimumGapNotMet, normalizationRegionValidationBoundries.MinimumGapBetweenRegions));
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.NormalizationRegion_RegionsMinimumGapNotMet, normalizationRegionValidationBoundries.MinimumGapBetweenRegions));
            }
        }

        /// <summary>
        /// Compares the values where the two regions meet. Start-to above end-from flags both of
        /// those fields, and end-to below start-to flags end-to. Equal values pass here but can
        /// still fail the later gap check.
        /// </summary>
        private void RegionsOverlappingValidate(ValidationResults validationResults, NormalizationRegion normalizationRegion)
        {
            if (normalizationRegion.StartRegionTo > normalizationRegion.EndRegionFrom && normalizationRegion.StartRegionTo != null
                && normalizationRegion.EndRegionFrom != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, Labels.NormalizationRegion_RegionsCanNotOverlap);
         
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, Labels.NormalizationRegion_RegionsCanNotOverlap);
            }

            if (normalizationRegion.EndRegionTo < normalizationRegion.StartRegionTo &&
                normalizationRegion.EndRegionTo != null && normalizationRegion.StartRegionTo !=null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringTo, Labels.NormalizationRegion_RegionsCanNotOverlap);
            }
        }

        /// <summary>
        /// Uses strict comparisons, so equal bounds pass: start-from and start-to both at 70 are
        /// accepted.
        /// </summary>
        private void RegionValidate(ValidationResults validationResults, NormalizationRegion normalizationRegion)
        {
            // A reversed start region flags both start fields, each with its own from/to message.
            if (normalizationRegion.StartRegionFrom > normalizationRegion.StartRegionTo && normalizationRegion.StartRegionFrom !=null
                && normalizationRegion.StartRegionTo != null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringFrom, Labels.NormalizationRegion_RegionFromShouldBeLowerThanRegionTo);                
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, Labels.NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom);
            }

            if (normalizationRegion.EndRegionFrom > normalizationRegion.EndRegionTo &&
                normalizationRegion.EndRegionFrom != null && normalizationRegion.EndRegionTo !=null)
            {
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, Labels.NormalizationRegion_RegionFromShouldBeLowerThanRegionTo);
                AddValidationResult(validationResults, this.normalizationEndRegionStringTo, Labels.NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom);
            }

            // End-from below start-from means the end region begins before the start region; both
            // from fields are flagged.
            if (normalizationRegion.EndRegionFrom < normalizationRegion.StartRegionFrom &&
                normalizationRegion.StartRegionFrom != null && normalizationRegion.EndRegionFrom!=null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringFrom, Labels.NormalizationRegion_StartRegionHasToBeBeforeEndRegion);
                AddValidationResult(validationResults, this.normalizationEndRegionStringFrom, Labels.NormalizationRegion_EndRegionHasToBeAfterStartRegion);
            }

            // Compares end-to with start-from but reports on the start-to and end-to keys.
            if (normalizationRegion.EndRegionTo < normalizationRegion.StartRegionFrom &&
                normalizationRegion.StartRegionFrom != null && normalizationRegion.EndRegionTo !=null)
            {
                AddValidationResult(validationResults, this.normalizationStartRegionStringTo, Labels.NormalizationRegion_StartRegionHasToBeBeforeEndRegion);
                AddValidationResult(validationResults, this.normalizationEndRegionStringTo, Labels.NormalizationRegion_EndRegionHasToBeAfterStartRegion);
            }
        }

        /// <summary>
        /// Returns the lower of start and end when both are set. Start 95 and end 65 give 65. Start
        /// null and end 65 give 0. Start 60 and end null give 60, because the comparison with a
        /// null end is false.
        /// </summary>
        private double GetMinimumTemperature(Melt runPhase)
        {
            double startOrEndTemperature = runPhase.StartTemperature ?? TemperatureMinimumDegree;

            if (startOrEndTemperature > runPhase.EndTemperature)
            {
                startOrEndTemperature = (runPhase.EndTemperature ?? TemperatureMaximumDegree);
            }

            return startOrEndTemperature;
        }

        /// <summary>
        /// Returns the higher of start and end when both are set. Start 95 and end 65 give 95.
        /// Start 60 and end null give 100. Start 120 and end null give 120.
        /// </summary>
        private double GetMaximumTemperature(Melt runPhase)
        {
            double startOrEndTemperature = runPhase.EndTemperature ?? TemperatureMaximumDegree;

            if (startOrEndTemperature < runPhase.StartTemperature)
            {
                startOrEndTemperature = runPhase.StartTemperature ?? TemperatureMinimumDegree;
            }

            return startOrEndTemperature;
        }

        #region Nested type: NormalizationRegionBoundries

        /// <summary>
        /// Cached range and gap for one acquisition point; a new instance has a null id and every
        /// value at 0, which is what the fallback paths return.
        /// </summary>
        private class NormalizationRegionValidationBoundries
        {
            public string AcquisitionPointId { get; set; }

            public double MaximumTemperature { get; set; }

            public double MinimumTemperature { get; set; }

            /// <summary>
            /// Three times the melt's temperature delta, or 0.3 when the delta is missing.
            /// </summary>
            public double MinimumGapBetweenRegions { get; set; }
        }

        #endregion
    }
}
