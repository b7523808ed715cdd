using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Kits;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Provides the required functionalities that are needed for merging of templates
    /// </summary>
    public class TemplateMergingService : ServiceBase, ITemplateMergingService
    {
        /// <summary>
        /// This is a constants service instance that is injected into this instance
        /// </summary>
        private readonly IConstantsService constantsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateMergingService" /> class.
        /// </summary>
        /// <param name="eventAggregator"> Is an event aggregator instance to be injected in base ServiceBase</param>
        /// <param name="logger">Is a logger instance to be injected in base ServiceBase</param>
        /// <param name="constantsService">Is a constants service instance that is injected into this instance</param>
        public TemplateMergingService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IConstantsService constantsService)
            : base(eventAggregator, logger)
        {
            this.constantsService = constantsService;
        }

        /// <summary>
        /// Provides the merged experiment instance after merging two experiments as input
        /// </summary>
        /// <param name="existingExperiment">Existing Experiment Instance</param>
        /// <param name="newExperiment">New Experiment Instance</param>
        /// <returns>Merged Experiment Instance</returns>
        public Experiment MergeExperiment(Experiment existingExperiment, Experiment newExperiment)
        {
            // Both inputs are deep-cloned, so the callers' experiments are never modified; all
            // renaming and re-mapping below changes only the copies.
            Experiment existingExperimentCopy = existingExperiment.DeepClone();
            Experiment newExperimentCopy = newExperiment.DeepClone();

            // Order matters: targets are merged after acquisitions, because target acquisition IDs
            // are re-mapped against the existing experiment's acquisitions.
            this.MergeGeneralParameter(existingExperimentCopy, newExperimentCopy);
            this.MergeAcquisitions(existingExperimentCopy, newExperimentCopy);
            this.MergeTargets(existingExperimentCopy, newExperimentCopy);

            // If only the new experiment has analyses, they are taken over whole; if only the
            // existing one has them, they are kept unchanged.
            if (existingExperimentCopy.Analyses.Count == 0 && newExperimentCopy.Analyses.Count != 0)
            {
                foreach (Analysis analysis in newExperimentCopy.Analyses)
                {
                    existingExperimentCopy.Analyses.Add(analysis);
                }
            }
            else if (existingExperimentCopy.Analyses.Count != 0 && newExperimentCopy.Analyses.Count != 0)
            {
                // Only the first analysis of each experiment is merged; any further analyses in
                // the new experiment are dropped.
                TargetDetectionAnalysis existingAnalysis = (TargetDetectionAnalysis)existingExperimentCopy.Analyses.First();
                TargetDetectionAnalysis newAnalysis = (TargetDetectionAnalysis)newExperimentCopy.Analyses.First();

                this.MergeAnalysisParameters(existingAnalysis, newAnalysis);
                this.MergeAssays(existingAnalysis, newAnalysis);
                this.MergeTargetAssayRules(existingAnalysis, newAnalysis);
            }

            // Assignment reset and rule renumbering run only when an analysis exists, since both
            // cast the first analysis to TargetDetectionAnalysis.
            if (existingExperimentCopy.Analyses.Count != 0)
            {
                this.ResetAssayAssignment(existingExperimentCopy);
                this.RenameAllTargetRules(existingExperimentCopy);
            }

            return existingExperimentCopy;
        }

        /// <summary>
        /// Merges two analysis together into a single one
        /// </summary>
        /// <param name="existingAnalysis">Analysis to merge into</param>
        /// <param name="newAnalysis">Anaylsis to merge</param>
        private void MergeAnalysisParameters(TargetDetectionAnalysis existingAnalysis, TargetDetectionAnalysis newAnalysis)
        {
            // Dictionary.Add throws ArgumentException if a target key is already present, so these
            // loops rely on the two analyses having no targets in common.
            foreach (KeyValuePair<Target, double?> temp in newAnalysis.FluorescenceThreshold)
            {
                existingAnalysis.FluorescenceThreshold.Add(temp.Key, temp.Value);
            }

            foreach (KeyValuePair<Target, bool> temp in newAnalysis.IsFluorescenceThresholdReadOnly)
            {
                existingAnalysis.IsFluorescenceThresholdReadOnly.Add(temp.Key, temp.Value);
            }

            foreach (KeyValuePair<Target, bool> temp in newAnalysis.IsLeftThresholdReadOnly)
            {
                existingAnalysis.IsLeftThresholdReadOnly.Add(temp.Key, temp.Value);
            }

            foreach (KeyValuePair<Target, double?> temp in newAnalysis.LeftThreshold)
            {
                existingAnalysis.LeftThreshold.Add(temp.Key, temp.Value);
            }

            foreach (KeyValuePair<Target, MeltSettings> temp in newAnalysis.MeltSettings)
            {
                existingAnalysis.MeltSettings.Add(temp.Key, temp.Value);
            }

            foreach (KeyValuePair<Target, NormalizationSettings> temp in newAnalysis.NormalizationSettings)
            {
                existingAnalysis.NormalizationSettings.Add(temp.Key, temp.Value);
            }
        }

        /// <summary>
        /// Merges all the available experiments to a single one.
        /// </summary>
        /// <param name="allExperiments">Collection of experiments to be merged</param>
        /// <returns>One merged experiments</returns>
        public Experiment MergeAllExperiments(ObservableCollection<Experiment> allExperiments)
        {
            // Fewer than two experiments yields null rather than a single-template result, so
            // callers must handle null.
            if (allExperiments.Count < 2)
            {
                return null;
            }

            Experiment mergedExperiment = this.MergeExperiment(allExperiments[0], allExperiments[1]);

            if (allExperiments.Count > 2)
            {
                // Experiments are folded left: ((e0 + e1) + e2) + ...; each step clones the
                // running result again.
                for (int index = 2; index < allExperiments.Count; index++)
                {
                    mergedExperiment = this.MergeExperiment(mergedExperiment, allExperiments[index]);
                }
            }

            return mergedExperiment;
        }

        /// <summary>
        /// Merges the General Parameters like Kit and TemplateFileName
        /// </summary>
        /// <param name="existingExperiment">Existing Experiment Instance to which merging is done</param>
        /// <param name="newExperiment">New Experiment Instance from which merging is done</param>
        private void MergeGeneralParameter(Experiment existingExperiment, Experiment newExperiment)
        {
            foreach (RalsatraKitLot kit in newExperiment.Kits)
            {
                existingExperiment.Kits.Add(kit);
            }

            // File names accumulate in merge order, e.g. "A" and "B" give "A" + separator + "B".
            existingExperiment.TemplateFileName = existingExperiment.TemplateFileName +
                                                 Labels.CommaSeparator +
                                                 newExperiment.TemplateFileName;
        }

        /// <summary>
        /// Merges and bundles all acquitions
        /// </summary>
        /// <param name="existingExperiment">Existing Experiment Instance to which merging is done</param>
        /// <param name="newExperiment">New Experiment Instance from which merging is done</param>
        private void MergeAcquisitions(Experiment existingExperiment, Experiment newExperiment)
        {
            // Run phases are paired by position, so both run profiles must have the same phase
            // sequence; a shorter new profile throws on indexing.
            for (int index = 0; index < existingExperiment.RunProfile.RunPhases.Count; index++)
            {
                IRunPhase existingRunPhase = existingExperiment.RunProfile.RunPhases[index];
                IRunPhase newRunPhase = newExperiment.RunProfile.RunPhases[index];

                // Only Melt and Cycling phases carry acquisitions; other phase types are skipped.
                switch (existingRunPhase.PhaseTypesType)
                {
                    case RunPhaseTypes.Melt:
                        Melt existingMeltPhase = (Melt)existingRunPhase;
                        Melt newMeltPhase = (Melt)newRunPhase;
                        foreach (Acquisition acquisition in newMeltPhase.Acquisitions)
                        {
                            bool isExistingChannel = false;
                            foreach (Acquisition existingAcquisition in existingMeltPhase.Acquisitions)
                            {
                                // An acquisition is added only when its channel is not yet
                                // present, so each channel appears at most once per melt phase or
                                // cycle step.
                                if (existingAcquisition.Channel.Equals(acquisition.Channel))
                                {
                                    isExistingChannel = true;
                                    break;
                                }
                            }

                            if (!isExistingChannel)
                            {
                              existingMeltPhase.Acquisitions.Add(acquisition);
                            }
                        }

                        break;
                    case RunPhaseTypes.Cycling:
                        Cycling existingCyclingPhase = (Cycling)existingRunPhase;
                        Cycling newCyclingPhase = (Cycling)newRunPhase;

                        // Cycle steps are also paired by position and must match in count within
                        // each cycling phase.
                        for (int i = 0; i < existingCyclingPhase.CycleSteps.Count; i++)
                        {
                            CycleStep existingCycleStep = existingCyclingPhase.CycleSteps[i];
                            CycleStep newCycleStep = newCyclingPhase.CycleSteps[i];

                            foreach (Acquisition acquisition in newCycleStep.Acquisitions)
                            {
                                bool isExistingChannel =
                                    existingCycleStep.Acquisitions.Any(
                                        acq => acq.Channel.Equals(acquisition.Channel));

                                if (!isExistingChannel)
                                {
                                    existingCycleStep.Acquisitions.Add(acquisition);
                                }
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Merges the Targets depends on acquisition mapping
        /// </summary>
        /// <param name="existingExperiment">Existing Experiment Instance to which merging is done</param>
        /// <param name="newExperiment">New Experiment Instance from which merging is done</param>
        private void MergeTargets(Experiment existingExperiment, Experiment newExperiment)
        {
            // creating acqusition ID mapping between existing and new experiment
            Dictionary<string, string> acquisitionMapping = this.GetAcquisitionIdMapping(existingExperiment, newExperiment);

            foreach (Target target in newExperiment.Targets)
            {
                if (this.NameAlreadyExists(existingExperiment.Targets.Select(x => x.Name), target.Name))
                {
                    // A clashing target name gets an indexed suffix; the check uses the names
                    // already added, so duplicates within the new experiment are also renamed.
                    target.Name = this.GetNewNameWithIndex(existingExperiment.Targets.Select(x => x.Name), target.Name);
                }

                // re-mapping of targets acquisition IDs according to old/existing experiment acquisition IDs
                foreach (var oldNewAcqIdPair in acquisitionMapping)
                {
                    if (oldNewAcqIdPair.Key == target.AcquisitionPointId)
                    {
                        target.AcquisitionPointId = oldNewAcqIdPair.Value;
                        break;
                    }
                }

                // Targets are added one at a time, so each later target's name check sees the
                // targets added before it.
                existingExperiment.Targets.Add(target);
            }
        }

        /// <summary>
        /// Merges the Assays depends on acquisition mapping
        /// </summary>
        /// <param name="existingAnalysis">Exising analysis instance to which merging is done</param>
        /// <param name="newAnalysis">New Analysis instance from which merging is done</param>
        private void MergeAssays(
            TargetDetectionAnalysis existingAnalysis,
            TargetDetectionAnalysis newAnalysis)
        {
            foreach (Assay assay in newAnalysis.TargetDetectionSettings.Assays)
            {
                // Assays follow the same duplicate-renaming rule as targets.
                if (this.NameAlreadyExists(
                    existingAnalysis.TargetDetectionSettings.Assays.Select(x => x.Name), assay.Name))
                {
                    assay.Name = this.GetNewNameWithIndex(
                                    existingAnalysis.TargetDetectionSettings.Assays.Select(x => x.Name), assay.Name);
                }
                existingAnalysis.TargetDetectionSettings.Assays.Add(assay);
            }
        }

        /// <summary>
        /// Merges all the Target and Assay rules
        /// </summary>
        /// <param name="existingAnalysis">Exising analysis instance to which merging is done</param>
        /// <param name="newAnalysis">New Analysis instance from which merging is done</param>
        private void MergeTargetAssayRules(TargetDetectionAnalysis existingAnalysis, TargetDetectionAnalysis newAnalysis)
        {
            foreach (TargetRule targetRule in newAnalysis.TargetDetectionSettings.TargetRules)
            {
                // Rules are appended without renaming here; target rule names are renumbered later
                // in RenameAllTargetRules.
                existingAnalysis.TargetDetectionSettings.TargetRules.Add(targetRule);
            }

            foreach (AssayRule assayRule in newAnalysis.TargetDetectionSettings.AssayRules)
            {
                existingAnalysis.TargetDetectionSettings.AssayRules.Add(assayRule);
            }
        }

        /// <summary>
        /// Resets the assays assignment against targets and samples
        /// </summary>
        /// <param name="existingExperiment">The experiment instance, which exist</param>
        private void ResetAssayAssignment(Experiment existingExperiment)
        {
            // Merged assays no longer match the old sample and tube setup, so assignments, sample
            // types, tube sample names and auto-gain selections are cleared.
            TargetDetectionAnalysis existingAnalysis = (TargetDetectionAnalysis)existingExperiment.Analyses.First();
            foreach (AssayAssignment assayAssignment in existingAnalysis.TargetDetectionSettings.AssayAssignments)
            {
                assayAssignment.AssociatedAssays.Clear();
            }

            foreach (Sample sample in existingExperiment.Samples)
            {
                sample.SampleType = SampleType.TestSample;
            }

            // Only the first run's tubes are reset, and Runs must not be empty or First throws.
            foreach (Tube tube in existingExperiment.Runs.First().Tubes)
            {
                tube.Sample.Name = string.Empty;
                foreach (AcquisitionInformation autoGainInfo in tube.AcquisitionInformations)
                {
                    autoGainInfo.SelectedForAutoGain = false;
                }
            }

            existingExperiment.Runs[0].IndividualAutoGain = false;
        }

        /// <summary>
        /// Based on matching channel returns the dictionary containing new acqusition ID as key and the respective existing acqusition ID as value
        /// </summary>
        /// <param name="existingExperiment">Existing experiment instance</param>
        /// <param name="newExperiment">New Experiment instance</param>
        /// <returns>Acquisition mapping dictionary containing new and its respective existing acquisition IDs</returns>
        private Dictionary<string, string> GetAcquisitionIdMapping(Experiment existingExperiment, Experiment newExperiment)
        {
            Dictionary<string, string> newExAcqToExistExAcqMapping = new Dictionary<string, string>();

            ObservableCollection<IRunPhase> existingRunPhases = existingExperiment.RunProfile.RunPhases;
            ObservableCollection<IRunPhase> newRunPhases = newExperiment.RunProfile.RunPhases;

            for (int index = 0; index < existingRunPhases.Count; index++)
            {
                switch (existingRunPhases[index].PhaseTypesType)
                {
                    case RunPhaseTypes.Cycling:
                        Cycling existingCyclingPhase = (Cycling)existingRunPhases[index];
                        Cycling newCyclingPhase = (Cycling)newRunPhases[index];

                        foreach (CycleStep newCycleStep in newCyclingPhase.CycleSteps)
                        {
                            foreach (Acquisition newCyclingAcqusition in newCycleStep.Acquisitions)
                            {
                                foreach (CycleStep existingCycleStep in existingCyclingPhase.CycleSteps)
                                {
                                    foreach (Acquisition existingCyclingAcqusition in existingCycleStep.Acquisitions)
                                    {
                                        // The ContainsKey check keeps only the first match when
                                        // the same channel appears in several existing cycle
                                        // steps.
                                        if (newCyclingAcqusition.Channel.Equals(existingCyclingAcqusition.Channel)
                                            && !newExAcqToExistExAcqMapping.ContainsKey(newCyclingAcqusition.AcquisitionPointID))
                                        {
                                            newExAcqToExistExAcqMapping.Add(newCyclingAcqusition.AcquisitionPointID, existingCyclingAcqusition.AcquisitionPointID);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    case RunPhaseTypes.Melt:
                        Melt existingMeltPhase = (Melt)existingRunPhases[index];
                        Melt newMeltPhase = (Melt)newRunPhases[index];

                        foreach (Acquisition newMeltAcqusition in newMeltPhase.Acquisitions)
                        {
                            foreach (Acquisition existingMeltAcqusition in existingMeltPhase.Acquisitions)
                            {
                                if (newMeltAcqusition.Channel.Equals(existingMeltAcqusition.Channel))
                                {
                                    // The melt branch has no ContainsKey check, so an acquisition
                                    // ID already mapped from a cycling phase throws
                                    // ArgumentException here.
                                    newExAcqToExistExAcqMapping.Add(newMeltAcqusition.AcquisitionPointID, existingMeltAcqusition.AcquisitionPointID);
                                    break;
                                }
                            }
                        }

                        break;
                }
            }

            return newExAcqToExistExAcqMapping;
        }

        /// <summary>
        /// Generates the new name with respective index
        /// </summary>
        /// <param name="existingCollection"> existing experiment collections either targets or assays</param>
        /// <param name="nameToChange">existing experiment name of each target or assay</param>
        /// <returns> returns modified name</returns>
        private string GetNewNameWithIndex(IEnumerable<string> existingCollection, string nameToChange)
        {
            // An empty name throws here, because Substring gets a start index of -1.
            string lastChar = nameToChange.Substring(nameToChange.Length - 1);
            short parsedSuffix;

            if (lastChar == HardCodedValues.EndParenthesis
                && short.TryParse(nameToChange.Substring(nameToChange.LastIndexOf('(') + 1, nameToChange.LastIndexOf(')') - nameToChange.LastIndexOf('(') - 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedSuffix))
            {
                // A name ending in a numeric suffix in parentheses is incremented, e.g. "FAM (1)"
                // becomes "FAM (2)"; other names get a new suffix appended.
                int indexStart = nameToChange.LastIndexOf('(') + 1;
                int indexEnd = nameToChange.LastIndexOf(')');
                int suffixIndex = parsedSuffix + 1;

                // Removing from indexStart - 2 drops the connector and the "(", on the assumption
                // that the connector is one character long.
                nameToChange = nameToChange.Remove(indexStart - 2);
                nameToChange = nameToChange + HardCodedValues.TargetRuleNameConnector + HardCodedValues.StartParenthesis +
                               suffixIndex + HardCodedValues.EndParenthesis;
            }
            else
            {
                // A name with no suffix gets the configured start index, e.g. "FAM" becomes "FAM
                // (n)" with n from MergingNameStartIndex.
                int suffixIndex = this.constantsService.MergingNameStartIndex;
                nameToChange = nameToChange + HardCodedValues.TargetRuleNameConnector + HardCodedValues.StartParenthesis +
                               suffixIndex + HardCodedValues.EndParenthesis;
            }

            // The method recurses until the name is unused, incrementing the suffix each time.
            if (this.NameAlreadyExists(existingCollection, nameToChange))
            {
                nameToChange = this.GetNewNameWithIndex(existingCollection, nameToChange);
            }

            return nameToChange;
        }

        /// <summary>
        /// Rename all target rules after merging experiments
        /// </summary>
        /// <param name="mergedExperiment">Experiment which has all target rules</param>
        private void RenameAllTargetRules(Experiment mergedExperiment)
        {
            TargetDetectionAnalysis analysis = (TargetDetectionAnalysis)mergedExperiment.Analyses.First();
            int targetRuleNumber = 1;
            foreach (TargetRule targetRule in analysis.TargetDetectionSettings.TargetRules)
            {
                // A name without a space is kept as it is.
                string[] targetRuleInfo = targetRule.Name.Split(' ');
                // The second word becomes a two-digit sequence number, e.g. "Rule 07 X" at
                // position 3 becomes "Rule 03 X"; from 100 on the number has three digits.
                if (targetRuleInfo.Length > 1)
                {
                    targetRuleInfo[1] = targetRuleNumber.ToString("D2", CultureInfo.CurrentCulture);
                }
                string targetRuleName = targetRuleInfo[0];
                for (int index = 1; index < targetRuleInfo.Length; index++)
                {
                    targetRuleName += Labels.Space + targetRuleInfo[index];
                }

                targetRule.Name = targetRuleName;
                targetRuleNumber++;
            }
        }

        /// <summary>
        /// Checks whether the name exist in collections
        /// </summary>
        /// <param name="existingTargets">the collection in which check has to be performed</param>
        /// <param name="name">the name to be looked for and verify</param>
        /// <returns>returns true if exist otherwise false</returns>
        private bool NameAlreadyExists(IEnumerable<string> existingTargets, string name)
        {
            // The comparison is ordinal and case-sensitive, so "fam" and "FAM" count as different
            // names.
            foreach (string targetName in existingTargets)
            {
                if (targetName == name)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
