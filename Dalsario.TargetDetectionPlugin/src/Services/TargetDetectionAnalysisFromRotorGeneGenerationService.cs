/*
 * Builds one TargetDetectionAnalysis for an experiment from an imported analyses node, filling
 * per-target thresholds, normalization settings and melt settings. A target is linked to a node
 * through the acquisitions gathered from the run profile's cycling and melt phases. Quantitation
 * nodes are handled first and can seed default melt settings, which the melt-node pass then
 * refines. A last pass supplies default melt settings when no entries exist and the run profile
 * has melt phases. The analysis is added to the experiment before any of its settings are filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ExternalInterfaces.Services;
using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel;
using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// TargetDetectionAnalysisFromRotorGeneGenerationService
    /// </summary>
    public class TargetDetectionAnalysisFromRotorGeneGenerationService : ServiceBase, IRotorGeneAnalysisGenerationService
    {
        #region Constructors

        /// <summary>
        /// Creates the instance of the service.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public TargetDetectionAnalysisFromRotorGeneGenerationService(IEventAggregator eventAggregator,
                                                                     IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        #endregion

        #region Implementation of IRotorGeneAnalysisGenerationService
        /// <summary>
        /// Adds an analysis to the experiment from the supplied analyses node
        /// </summary>
        /// <param name="rexAnalysisNode">The analysis node containing the analysis to be imported</param>
        /// <param name="experiment">The source experiment from which to read the fluorescence values</param>
        public void AddAnalysesFromRotorGeneNode(AnalysesNode rexAnalysisNode, Experiment experiment)
        {
            // Collected once and reused by both passes, so each target-to-node match searches the
            // same cycling and melt acquisitions.
            var acquisitions = GetAllAcquisitions(experiment);
            var analysis = new TargetDetectionAnalysis();
            experiment.Analyses.Add(analysis);
            // The code writes into these four objects and never assigns them back to the analysis.
            var fluorThresDict = analysis.FluorescenceThreshold;
            var leftThresDict = analysis.LeftThreshold;
            var normalizationDict = analysis.NormalizationSettings;
            var meltSettingsDict = analysis.MeltSettings;
            // True when at least one melt node is present; the quantitation pass uses it to give
            // matched targets default melt settings before the melt pass runs.
            var meltAnalysisImported = rexAnalysisNode.AnalysesList.Where(x => x is MeltNode).ToList().Any();
            var targets = experiment.Targets;

            //Handle quantification node analysis
            foreach (object node in rexAnalysisNode.AnalysesList.Where(x => x is QuantitateNode).ToList())
            {
                var analysisNode = node as QuantitateNode;
                if (analysisNode != null)
                {
                    foreach (var target in targets)
                    {
                        // A target matches when some acquisition has the target's acquisition
                        // point ID and the node's raw channel reference ends in "/" plus that
                        // acquisition's name, ignoring case; for a name "A", a reference ending in
                        // "/a" matches. The acquisition found is only used to test whether a match
                        // exists.
                        var acquisition = acquisitions.FirstOrDefault(
                            x =>
                            x.AcquisitionPointID == target.AcquisitionPointId &&
                            analysisNode.RawChannelRef.EndsWith(@"/" + x.Name, StringComparison.OrdinalIgnoreCase));
                        if (acquisition != null)
                        {
                            // If several quantitation nodes match the same target, the values from
                            // the last one stay.
                            fluorThresDict[target] = analysisNode.CorrectedThreshold;
                            leftThresDict[target] = analysisNode.CorrectedLeftThreshold;

                            var norm = analysisNode.NormalisationSettings;
                            // Because && binds tighter than ||, this is true when either the NTC
                            // percentage or the minimum reaction efficiency is non-null and
                            // nonzero; with the percentage null and the efficiency 0.8 it is true,
                            // and with both null or zero it is false.
                            bool normalizeMinimumReactionEffOn = !ReferenceEquals(norm.CorrectedNormaliseNTCPercentage, null) &&
                                                                 !(norm.CorrectedNormaliseNTCPercentage.Value == 0) ||
                                                                 !ReferenceEquals(norm.CorrectedNormaliseMinimumReactionEfficiency, null) &&
                                                                 !(norm.CorrectedNormaliseMinimumReactionEfficiency.Value == 0);

                            // Removal of non-amplified curves is true only when the node's
                            // minimum-efficiency flag is on and the test above holds; the
                            // efficiency threshold is copied only when that flag is on, while the
                            // NTC threshold is copied either way. Crop options are always off, and
                            // the take-off values stay null unless dynamic tube settings follow.
                            var normalizationSettings = new NormalizationSettings
                            {
                                AreNormalizationOptionsEnabled = norm.ConvertedNormaliseEnabled,
                                StartNormalizationFromCycle = norm.CorrectedNormaliseIgnoreFirst,
                                UseIgnoreFirst = norm.CorrectedNormaliseIgnoreFirst != 0,
                                UseDynamicTube = norm.CorrectedNormaliseDynamicTube,
                                UseSlopeCorrection = norm.ConvertedNormaliseSlopeCorrection,
                                MinTakeoffPoint = null,
                                TakeoffSetValue = null,
                                Filter = norm.CorrectedAlgorithm,
                                AreCropCycleOptionsEnabled = false,
                                CropFromStart = null,
                                CropToEnd = null,
                                RemoveNonAmplifiedCurves = !norm.CorrectedNormaliseMinimumReactionEffOn ? false : normalizeMinimumReactionEffOn,
                                NTCThreshold = norm.CorrectedNormaliseNTCPercentage,
                                ReactionEfficiencyThreshold = !norm.CorrectedNormaliseMinimumReactionEffOn ? null : norm.CorrectedNormaliseMinimumReactionEfficiency,
                            };

                            var dynamicTubeOptimisation = norm.DynamicTubeOptimisation;
                            
                            if (dynamicTubeOptimisation != null)
                            {
                                var dynamicTubeOptimisationNode = dynamicTubeOptimisation; 
                                // Take-off adjustment is disabled only when both corrected values
                                // equal zero and both uncorrected values are non-null; for
                                // example, a corrected minimum take-off point of 0 and a corrected
                                // set value of 0 with both raw values present give false, while a
                                // corrected minimum of 5 gives true.
                                normalizationSettings.IsTakeOffPointAdjustmentEnabled = !((dynamicTubeOptimisationNode.CorrectedMinTakeOffPoint != null &&
                                                                                           dynamicTubeOptimisationNode.CorrectedMinTakeOffPoint == 0) &&
                                                                                          (dynamicTubeOptimisationNode.CorrectedTakeOffSetValue != null &&
                                                                                           dynamicTubeOptimisationNode.CorrectedTakeOffSetValue == 0) &&
                                                                                          dynamicTubeOptimisationNode.MinTakeOffPoint != null && dynamicTubeOptimisationNode.TakeOffSetValue != null);
                                normalizationSettings.MinTakeoffPoint = dynamicTubeOptimisationNode.CorrectedMinTakeOffPoint;
                                normalizationSettings.TakeoffSetValue = dynamicTubeOptimisationNode.CorrectedTakeOffSetValue;
                                normalizationSettings.UseIgnoreFirst = (norm.CorrectedNormaliseIgnoreFirst != 0);
                            }
                            // Replaces any settings an earlier matching node stored for this
                            // target.
                            normalizationDict[target] = normalizationSettings;
                            if (meltAnalysisImported)
                            {
                                // The same defaults as the final fallback pass; a matching melt
                                // node later overwrites the thresholds and the sign flip.
                                meltSettingsDict[target] = new MeltSettings
                                {
                                    MeltFlipSigns = true,
                                    MeltPeakThreshold = null,
                                    MeltTemperatureThreshold = null,
                                    DetermineMeltPeaks = true
                                };
                            }
                        }                    
                    }
                }
            }

            //Handle melt analysis
            foreach (object node in rexAnalysisNode.AnalysesList.Where(x => x is MeltNode).ToList())
            {
                var meltAnalysisNode = node as MeltNode;
                if (meltAnalysisNode != null)
                {
                    foreach (var target in targets)
                    {
                        // Uses the same channel and acquisition-point matching as the quantitation
                        // pass.
                        var acquisition = acquisitions.FirstOrDefault(
                            x =>
                            x.AcquisitionPointID == target.AcquisitionPointId &&
                            meltAnalysisNode.RawChannelRef.EndsWith(@"/" + x.Name, StringComparison.OrdinalIgnoreCase));
                        if (acquisition != null)
                        {
                            // Fix up if there are melt-only acquisitions but other analysis types haven't created melt settings yet
                            if (meltSettingsDict[target] == null)
                            {
                                // Covers targets that the quantitation pass did not reach, so the
                                // assignments below always have an object to write to.
                                meltSettingsDict[target] = new MeltSettings();
                            }
                            var meltSettings = meltSettingsDict[target];
                            // There is a melt analysis node in the file's analysis, so the associated acquisition is a melt-curve acquisition
                            meltSettings.MeltPeakThreshold = Math.Abs(meltAnalysisNode.CorrectedThreshold) < 0.00001 ? (double?)null : meltAnalysisNode.CorrectedThreshold;
                            meltSettings.MeltTemperatureThreshold = Math.Abs(meltAnalysisNode.CorrectedTempThreshold) < 0.00001 ? (double?)null : meltAnalysisNode.CorrectedTempThreshold;
                            // Unlike the defaults, which always set flipping on, the sign flip
                            // here comes from the file's melt node.
                            meltSettings.MeltFlipSigns = meltAnalysisNode.ConvertedFlip;
                            meltSettings.DetermineMeltPeaks = true;
                        }                    
                    }
                }
            }
            
            // If melt acquisitions (and settings) but no melt analysis node then there are no melt peaks so assign a default TargetDetectionAnalysis melt settings
            if (!meltSettingsDict.Any() && AreMeltAcquisitionsPresent(experiment))
            {
                // Only reached when the melt settings hold no entries at all; because &&
                // short-circuits, the melt-phase check, which can throw, runs only in that case.
                foreach (var target in targets)
                {
                    if (meltSettingsDict[target] == null)
                    {
                        meltSettingsDict[target] = new MeltSettings
                        {
                            MeltFlipSigns = true,
                            MeltPeakThreshold = null,
                            MeltTemperatureThreshold = null,
                            DetermineMeltPeaks = true
                        };
                    }
                }
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Gets all the acquisitions including melt and cycling phases data in the run
        /// </summary>
        /// <param name="experiment"> The experiment object</param>
        /// <returns>List Of acquisitions</returns>
        private List<Acquisition> GetAllAcquisitions(Experiment experiment)
        {
            // Acquisitions are appended in run-phase order, cycling-step acquisitions before the
            // next phase; phases that are neither cycling nor melt contribute nothing.
            var acquisitions = new List<Acquisition>();
            foreach (IRunPhase phase in experiment.RunProfile.RunPhases)
            {
                // Each phase is checked as cycling first, so a phase that is cycling never has its
                // melt acquisitions read.
                var cyclingPhase = phase as Cycling;
                var meltPhase = phase as Melt;
                if (cyclingPhase != null)
                {
                    var cyclingSteps = cyclingPhase.CycleSteps;
                    foreach (var cycleStep in cyclingSteps)
                    {
                        var acquisitionsList = cycleStep.Acquisitions;
                        foreach (var acquisition in acquisitionsList)
                        {
                            acquisitions.Add(acquisition);
                        }
                    }
                }
                else if (meltPhase != null)
                {
                    var acquisitionStep = meltPhase.Acquisitions;
                    foreach (var acquisition in acquisitionStep)
                    {
                        acquisitions.Add(acquisition);
                    }
                }
            }
            return acquisitions;
        }

        /// <summary>
        /// Determines whether melt acquisitions are present in the experiment
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>
        /// True if melt acquisitions are present in the experiment
        /// </returns>
        public bool AreMeltAcquisitionsPresent(Experiment experiment)
        {
            // A null experiment yields false; RunProfile and its phases are read without a null
            // check.
            if (experiment != null)
            {
                // These queries are lazy and are enumerated again on each Any call below.
                var cyclingPhases = experiment.RunProfile.RunPhases.Where(p => p is Cycling);
                var meltPhases = experiment.RunProfile.RunPhases.Where(p => p is Melt);

                // A profile with melt phases but no cycling phase throws instead of returning, so
                // a melt-only run stops the whole import from the final fallback pass.
                if (meltPhases.Any() && !cyclingPhases.Any())
                {
                    throw new NotSupportedException(Errors.TargetDetectionAnalysisFromRotorGeneGenerationService_MeltWithoutCycling_NotSupported);
                }

                // Reached only when at least one cycling phase exists, so true here means both
                // cycling and melt phases are present.
                if (meltPhases.Any())
                {
                    return true;
                }
            }

            // Also returned when the profile has no melt phases, including one with no phases at
            // all.
            return false;
        }
        #endregion
    }
}
