/*
 * Keeps the wizard's targets in step with the experiment's acquisitions, and handles renaming,
 * retyping, adding and removing targets and adding assays. Each change edits Experiment or
 * OriginalTargetDetectionSettings, then re-runs validation and publishes ValidationChangedEvent
 * and/or WizardAnalysisDataChangedEvent, both tagged with UniqueId. When a cycle step's
 * acquisitions are edited, melt settings tied to removed acquisitions are dropped and acquisitions
 * are renamed. UpdateTargetsAfterAcquisitionChanged then deletes targets through
 * UpdateNotLongerExistingAcquisition and InternalRemoveTargetsFromExperiment, and creates one Test
 * target per new acquisition. TargetsSourceId pairs a key used in Analysis.MeltSettings with an
 * acquisition name, and it is rebuilt whenever the target set changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite;
using Microsoft.Practices.ObjectBuilder2;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Wizard.Events;
using Dalsario.TargetDetectionPlugin.Wizard.Services;

namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        /// <summary>
        /// Validation runs over all targets only after the new name is assigned, so the published
        /// results already reflect it; validation is published before the data-change notice.
        /// </summary>
        public void SetTargetName(Target target, string name)
        {
            target.Name = name;

            var validationResults = TargetDetectionSettingsValidationService.ValidateTargets(GetAllTargets());
            EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(UniqueId, validationResults));

            var changedEvent = EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>();
            var changedObjects = new List<ChangedObject>();
            changedObjects.Add(new ChangedObject(target, DataChangedOperation.Updated, "Name"));
            changedEvent.Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// Unlike a rename, a type change triggers no validation, and the change is reported under
        /// the property name "AnalysisTargetFilter" rather than the field that was set.
        /// </summary>
        public void SetTargetType(Target target, TargetType type)
        {
            target.TargetType = type;
            var changedEvent = EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>();
            var changedObjects = new List<ChangedObject>();
            changedObjects.Add(new ChangedObject(target, DataChangedOperation.Updated, "AnalysisTargetFilter"));
            changedEvent.Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// With an experiment this returns the run profile's live collection; without one it
        /// returns a fresh empty collection that is attached to nothing, so edits to it go nowhere.
        /// </summary>
        public ObservableCollection<IRunPhase> GetObjectModelRunPhases()
        {
            if (Experiment != null)
            {
                return Experiment.RunProfile.RunPhases;
            }
            return new ObservableCollection<IRunPhase>();
        }

        /// <summary>
        /// A non-null cycleStep selects the cycling path and runPhase is then ignored; without a
        /// cycle step, only a Melt run phase gets acquisitions and melt settings added.
        /// </summary>
        public void EditAcquisitionsForRunPhase(List<Acquisition> oldAcquisitions,
            ObservableCollection<Acquisition> newAcquisitions, IRunPhase runPhase, CycleStep cycleStep = null)
        {
            if (cycleStep != null)
            {
                // New acquisitions are appended first, so the comparison below measures the old
                // list against the step's final contents.
                cycleStep.Acquisitions.AddRange(newAcquisitions);
                // This is the step's own collection, not a copy. An old acquisition counts as gone
                // only if it is already absent here; this method never removes anything from the
                // step.
                ObservableCollection<Acquisition> changedAcquisitions = cycleStep.Acquisitions;
                var notLongerExistingAcquisitions = new ObservableCollection<Acquisition>();
                foreach (Acquisition acquisition in oldAcquisitions)
                {
                    if (!changedAcquisitions.Contains(acquisition))
                    {
                        notLongerExistingAcquisitions.Add(acquisition);
                    }
                }

                foreach (Acquisition notUsedAnymoreAcq in notLongerExistingAcquisitions)
                {
                    // For each acquisition that is gone, the service reports melt acquisitions
                    // affected across all run phases; each becomes a reason to drop melt settings.
                    IList<Acquisition> removedMeltAcqs =
                        TargetDetectionAcquisitionAndTargetOperationService.CheckIfAcquisitionsInMeltHaveToChange(
                            ChannelController, notUsedAnymoreAcq, Experiment.RunProfile.RunPhases);

                    foreach (
                        Acquisition removedMeltAcq in removedMeltAcqs)
                    {
                        // Every TargetsSourceId entry whose acquisition name matches loses its
                        // melt setting under its key, and a property update is raised for that
                        // key.
                        TargetsSourceId.Where(t => t.Value == removedMeltAcq.Name).ForEach(target =>
                        {
                            Analysis.MeltSettings.Remove(target.Key);
                            PublishPropertyUpdate(target.Key, "MeltAnalysisSetting");
                        });
                    }
                }

                // Renaming happens after the structural edits, so the names copied onto new
                // targets in the next call are the renamed ones.
                AcquisitionsEponym.RenameAcquisitionsInRunProfile(Experiment.RunProfile.RunPhases);
                UpdateTargetsAfterAcquisitionChanged(notLongerExistingAcquisitions, newAcquisitions);
            }
            else
            {
                var meltRunPhase = runPhase as Melt;

                if (meltRunPhase != null)
                {
                    meltRunPhase.Acquisitions.AddRange(newAcquisitions);
                    // The map is rebuilt before matching so that targets belonging to the newly
                    // added melt acquisitions can be found by name.
                    TargetsSourceId = MappedTargetService.GetMappedMeltTargets(Experiment);
                    foreach (Acquisition newMeltAcquisition in newAcquisitions)
                    {
                        TargetsSourceId.Where(t => t.Value == newMeltAcquisition.Name).ForEach(target =>
                        {
                            // Each target mapped to a new melt acquisition gets default melt
                            // settings under its key.
                            Analysis.MeltSettings.Add(target.Key, GetDefaultMeltSettings());
                            PublishPropertyUpdate(target.Key, "MeltAnalysisSetting");
                        });
                    }
                }

                AcquisitionsEponym.RenameAcquisitionsInRunProfile(Experiment.RunProfile.RunPhases);
            }
        }

        /// <summary>
        /// Removals run first, then assay validation is published on its own. Next each new
        /// acquisition gets a target, then combined target validation and a single data-change
        /// event are published.
        /// </summary>
        private void UpdateTargetsAfterAcquisitionChanged(IEnumerable<Acquisition> notLongerExistingAcquisitions,
            IEnumerable<Acquisition> newAcquisitions)
        {
            var changedObjects = new List<ChangedObject>();
            var validationResults = new HashSet<ValidationBase>();
            UpdateNotLongerExistingAcquisition(notLongerExistingAcquisitions, changedObjects, validationResults);

            var assayValidations =
                TargetDetectionSettingsValidationService.ValidateAssays(OriginalTargetDetectionSettings.Assays);
            EventAggregator.GetEvent<ValidationChangedEvent>()
                .Publish(new ValidationChangedEventArgs(UniqueId, assayValidations));

            //new additional targets
            foreach (Acquisition newAcquisition in newAcquisitions)
            {
                // Each new acquisition gets exactly one Test target that shares its acquisition
                // point id, colour and name.
                var target = new Target()
                {
                    AcquisitionPointId = newAcquisition.AcquisitionPointID,
                    Color = newAcquisition.Channel.Color,
                    Name = newAcquisition.Name,
                    TargetType = TargetType.Test
                };
                // Analysis parameters are sized by the repetition count the run profile yields for
                // this target, and are set before the target joins the experiment.
                AddAnalysisParameters(target, RunProfileInformationService.GetRepetitionCount(target, Experiment));
                Experiment.Targets.Add(target);
                changedObjects.Add(new ChangedObject(target, DataChangedOperation.Added));
                // Validation is re-run after each added target; the set union keeps one entry per
                // equal result.
                validationResults.UnionWith(
                    TargetDetectionSettingsValidationService.ValidateTargets(GetAllTargets()));
            }
            // Rebuilt once after all additions and removals, so melt lookups see the final target
            // list.
            TargetsSourceId = MappedTargetService.GetMappedMeltTargets(Experiment);

            // Target validation is published only when there is at least one result.
            if (validationResults.Count > 0)
            {
                EventAggregator.GetEvent<ValidationChangedEvent>()
                    .Publish(new ValidationChangedEventArgs(UniqueId, validationResults));
            }

            // Whenever changes exist, at least one of the two acquisition lists is non-empty:
            // targets are deleted only for removed acquisitions and added only for new ones. The
            // lookup therefore yields an acquisition, preferring the first new one, to carry the
            // "AnalysisTargets" update.
            if (changedObjects.Count > 0)
            {
                var randomAcquisitionOfChanges = newAcquisitions.FirstOrDefault() ??
                                                 notLongerExistingAcquisitions.FirstOrDefault();
                changedObjects.Add(new ChangedObject(randomAcquisitionOfChanges, DataChangedOperation.Updated,
                    "AnalysisTargets"));
                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>()
                    .Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
            }
        }

        /// <summary>
        /// A target is removed when its AcquisitionPointId equals that of any removed acquisition.
        /// Results for the shared target check go into the caller's set, while removal validations
        /// are raised here and only when non-empty.
        /// </summary>
        private void UpdateNotLongerExistingAcquisition(IEnumerable<Acquisition> notLongerExistingAcquisitions,
            List<ChangedObject> changedObjects, HashSet<ValidationBase> validationResults)
        {
            var validations = new HashSet<ValidationBase>();
            var targetsForRemoval = new List<Target>();
            foreach (Acquisition removedAcquisition in notLongerExistingAcquisitions)
            {
                // Iterating a snapshot keeps the loop independent of the live Targets collection.
                foreach (Target target in Experiment.Targets.ToList())
                {
                    if (target.AcquisitionPointId.Equals(removedAcquisition.AcquisitionPointID))
                    {
                        targetsForRemoval.Add(target);
                    }
                }
            }
            validations.UnionWith(InternalRemoveTargetsFromExperiment(targetsForRemoval, changedObjects));

            validationResults.UnionWith(TargetDetectionSettingsValidationService.ValidateTargets(GetAllTargets()));

            if (validations.Count > 0)
            {
                RaiseValidationChangeEvent(validations);
            }
        }

        /// <summary>
        /// The target joins the experiment before the map is rebuilt and before its repetition
        /// count is read, so both see it as part of the experiment.
        /// </summary>
        public void AddTargetToExperiment(Target targetToAdd)
        {
            Experiment.Targets.Add(targetToAdd);
            TargetsSourceId = MappedTargetService.GetMappedMeltTargets(Experiment);
            AddAnalysisParameters(targetToAdd, RunProfileInformationService.GetRepetitionCount(targetToAdd, Experiment));
            var validationResults = TargetDetectionSettingsValidationService.ValidateTargets(GetAllTargets());
            EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(UniqueId, validationResults));
            var changedEvent = EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>();
            var changedObjects = new List<ChangedObject>
            {
                new ChangedObject(targetToAdd, DataChangedOperation.Added)
            };
            changedEvent.Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// With no experiment, no target is removable.
        /// </summary>
        public bool IsTargetRemovable(Target targetForCheck)
        {
            return Experiment != null &&
                   TargetDetectionAcquisitionAndTargetOperationService.CheckIfTargetIsRemovable(targetForCheck, Experiment.Targets);
        }

        public bool IsTargetUseByOtherSettings(Target targetForCheck)
        {
            return TargetDetectionSettingsUpdateService.IsTargetUseByOtherSettings(targetForCheck,
                OriginalTargetDetectionSettings);
        }

        /// <summary>
        /// An empty string stands for "no experiment" here.
        /// </summary>
        public string GetAcquisitionNameForTarget(Target targetForCheck)
        {
            return Experiment != null
                ? TargetDetectionAcquisitionAndTargetOperationService.GetAcquisitionNameForTarget(targetForCheck,
                    Experiment.RunProfile.RunPhases)
                : string.Empty;
        }

        /// <summary>
        /// Validation is published even when the set is empty, which can clear earlier results.
        /// </summary>
        public void RemoveTargetFromExperiment(Target targetToRemove)
        {
            var changedObjects = new List<ChangedObject>();
            HashSet<ValidationBase> validations = InternalRemoveTargetsFromExperiment(new List<Target> {targetToRemove}, changedObjects);
            EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(UniqueId, validations));
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// Each target is removed from the experiment, its analysis parameters dropped, and a
        /// Deleted change recorded, along with any changes from stripping it out of the settings.
        /// Afterwards the map is rebuilt and targets, every target rule, assay rules and assays are
        /// validated into one returned set.
        /// </summary>
        private HashSet<ValidationBase> InternalRemoveTargetsFromExperiment(IEnumerable<Target> targetsToRemove, List<ChangedObject> changedObjects)
        {
            foreach (var target in targetsToRemove)
            {
                Experiment.Targets.Remove(target);
                RemoveAnalysisParameters(target);
                changedObjects.Add(new ChangedObject(target, DataChangedOperation.Deleted));
                changedObjects.AddRange(TargetDetectionSettingsUpdateService.RemoveTargetFromSettings(target,
                    OriginalTargetDetectionSettings));
            }
            TargetsSourceId = MappedTargetService.GetMappedMeltTargets(Experiment);
            var validationResults = TargetDetectionSettingsValidationService.ValidateTargets(GetAllTargets());
            foreach (var rule in OriginalTargetDetectionSettings.TargetRules)
            {
                validationResults.UnionWith(TargetDetectionSettingsValidationService.ValidateTargetRules(rule));
            }
            validationResults.UnionWith(TargetDetectionSettingsValidationService.ValidateAssayRules(OriginalTargetDetectionSettings.AssayRules));
            validationResults.UnionWith(TargetDetectionSettingsValidationService.ValidateAssays(OriginalTargetDetectionSettings.Assays));
            return validationResults;
        }

        /// <summary>
        /// False when there is no experiment; otherwise the service decides from the run phases.
        /// </summary>
        public bool AreAcquisitionsPresentInExperiment()
        {
            return Experiment != null && TargetDetectionAcquisitionAndTargetOperationService.CheckIfThereAreAcquisitionsInExperiment(Experiment.RunProfile.RunPhases);
        }

        /// <summary>
        /// Returns null, not an empty sequence, when there is no experiment, so callers must check
        /// for null.
        /// </summary>
        public IEnumerable<Acquisition> RetrieveAcquisitionsFromExperiment()
        {
            return Experiment != null ? TargetDetectionAcquisitionAndTargetOperationService.GetCyclingAcquisitionsInExperiment(Experiment.RunProfile.RunPhases) : null;
        }

        /// <summary>
        /// Without an experiment this does nothing.
        /// </summary>
        public void MapAcquisitionsAndTargetsToExistingTubes()
        {
            if (Experiment == null)
            {
                return;
            }

            TargetDetectionAcquisitionAndTargetOperationService.MapAcquisitionsAndTargetsToExistingTubes(Experiment);
        }

        /// <summary>
        /// A plain accessor over the backing field; setting it triggers no event or validation.
        /// </summary>
        public bool AssayGroupsDataLocked
        {
            get { return _assayGroupsDataLocked; }
            set { _assayGroupsDataLocked = value; }
        }

    	/// <summary>
    	/// A new empty assay is appended to the settings' own collection and announced as an Added
    	/// change under "Assay"; this method publishes no ValidationChangedEvent.
    	/// </summary>
    	public void AddAssay()
    	{
    		var assay = new Assay();
			var assays = OriginalTargetDetectionSettings.Assays;
			assays.Add(assay);
			TargetDetectionSettingsValidationService.ValidateAssays(assays);

			var changes = new List<ChangedObject>
			{
				new ChangedObject(assay, DataChangedOperation.Added, "Assay")
			};

			EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changes, UniqueId));
    	}
    }
}
