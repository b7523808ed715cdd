/*
 * Handles assay edits in the target detection wizard: removing an assay, renaming it, changing or
 * toggling its targets, and setting sample names on tube positions. Each public edit changes the
 * shared OriginalTargetDetectionSettings or the temporary assay assignment list, then re-validates
 * and publishes ValidationChangedEvent and WizardAnalysisDataChangedEvent with this controller's
 * UniqueId. Target toggling goes through AddTargetToAssay or RemoveTargetFromAssay. Removing a
 * target can also clear target rules and assay rule operations that point at it. Edits made while
 * the matching lock flag is set return early and publish nothing.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Common.Events;
    using ContainerObject;
    using DataTypes;
    using Microsoft.Practices.ObjectBuilder2;
    using ObjectModel;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Services;

    using Wizard.Events;
    #endregion

    /// <summary>
    /// Defines methods to support the design of the target assay assignments
    /// Service to update the tablet details and validate the same
    /// </summary>
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        /// <summary>
        /// Removes target assay information
        /// </summary>
        /// <param name="assay"> Assay need to be removed </param>
        public void RemoveAssay(Assay assay)
        {
            IEnumerable<TargetRule> affectedTargetRules;
            IEnumerable<AssayRule> affectedAssayRules;
            // The settings service removes the assay and reports the changed objects, which are
            // published as the last step of this method.
            IList<ChangedObject> changedObjects = this.TargetDetectionSettingsUpdateService
                .RemoveAssayFromSettings(assay, this.OriginalTargetDetectionSettings);
            // Where is lazy, so this query runs when it is listed below, after the removal, and
            // picks up every target rule that has no target by then.
            affectedTargetRules = this.OriginalTargetDetectionSettings.TargetRules.Where(
                    targetRule =>
                    targetRule.Target == null);
            affectedAssayRules = this.OriginalTargetDetectionSettings.AssayRules.Where(assayRule =>
                    assayRule.AssayRuleOperations.Any(
                        operation => operation.TargetRule == null));

            // Assay validation is taken now, before the rule loops, and is later merged with
            // assignment validation into one ValidationChangedEvent.
            HashSet<ValidationBase> assayValidationResult = this.TargetDetectionSettingsValidationService.ValidateAssays(
                                 this.OriginalTargetDetectionSettings.Assays);
            // Collects only target rule validation; it is raised on its own through
            // RaiseValidationChangeEvent, apart from the assay event below.
            HashSet<ValidationBase> validationResult = new HashSet<ValidationBase>();
            (affectedTargetRules as IList<TargetRule> ?? affectedTargetRules.ToList()).ForEach((targetRule) =>
            {
                targetRule.Target = null;
                validationResult.UnionWith(this.TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule));
            });

            (affectedAssayRules as IList<AssayRule> ?? affectedAssayRules.ToList()).ForEach(assayRule => assayRule.AssayRuleOperations.ForEach(operation =>
            {
                if (operation.TargetRule == null)
                {
                    // An assay rule operation without a target rule keeps a null TargetRule
                    // rather than being deleted, so the operation stays in the rule with no
                    // target.
                    operation.TargetRule = null;
                }
            }));
            // Target rule results are raised first, then assay and assignment results go out
            // together under this controller's UniqueId.
            this.RaiseValidationChangeEvent(validationResult);
            // The second argument is true only when the wizard builds a new experiment rather than
            // using an existing one.
            assayValidationResult.UnionWith(
                this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(
                    this._temporaryAssayAssignmentInformationList, !this.UseExistingExperiment));

            this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(
                new ValidationChangedEventArgs(this.UniqueId, assayValidationResult));

            this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                new WizardAnalysisDataChangedEventArgs(changedObjects.ToList(), this.UniqueId));
        }

        /// <summary>
        /// Sets the assay name.
        /// </summary>
        /// <param name="assay">The assay.</param>
        /// <param name="name">The name.</param>
        public void SetAssayName(Assay assay, string name)
        {
            // While assay groups are locked, the name is left as is and no validation or change
            // event is raised.
            if (this.AssayGroupsDataLocked)
            {
                return;
            }

            assay.Name = name;
            // Names are checked across all assays in the settings, not only this one.
            var validationResult = this.TargetDetectionSettingsValidationService.ValidateAssays(
                this.OriginalTargetDetectionSettings.Assays);

            // Validation is published before the data-changed event, so listeners see the new
            // validation state first.
            this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(
                new ValidationChangedEventArgs(this.UniqueId, validationResult));

            List<ChangedObject> changedObjects = new List<ChangedObject>();

            // Changed Objects to be tracked by the report manager
            changedObjects.Add(
                new ChangedObject(
                    assay,
                    DataChangedOperation.Updated,
                    PropertyHelper.GetPropertyName<Assay>(obj => obj.Name)));
            this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                new WizardAnalysisDataChangedEventArgs(changedObjects, this.UniqueId));
        }

        /// <summary>
        /// Sets the assay targets.
        /// </summary>
        /// <param name="assay">The assay.</param>
        /// <param name="targets">The targets.</param>
        public void SetAssayTargets(Assay assay, ObservableCollection<Target> targets)
        {
            // Same lock as renaming; a locked wizard ignores target changes without raising
            // events.
            if (this.AssayGroupsDataLocked)
            {
                return;
            }

            // Replaces the whole collection reference rather than copying items into the current
            // one.
            assay.Targets = targets;
            // Target changes affect the tube assignments, so the assignment list is validated here
            // instead of the assays.
            HashSet<ValidationBase> validationResult =
                this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(
                    this._temporaryAssayAssignmentInformationList, !this.UseExistingExperiment);

            this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(
                new ValidationChangedEventArgs(this.UniqueId, validationResult));

            List<ChangedObject> changedObjects = new List<ChangedObject>();

            // Changed Objects to be tracked by the report manager
            changedObjects.Add(
                new ChangedObject(
                    assay,
                    DataChangedOperation.Updated,
                    PropertyHelper.GetPropertyName<AssayContainer>(obj => obj.TargetsString)));
            // The changed property is reported by AssayContainer's TargetsString name, not Assay's
            // Targets.
            this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                new WizardAnalysisDataChangedEventArgs(changedObjects, this.UniqueId));
        }

        /// <summary>
        /// Adds a target and keeps the assay's targets in the order of Experiment.Targets, with no
        /// duplicates.
        /// </summary>
        private void AddTargetToAssay(Assay assay, Target target)
        {
            // A target already in the assay leaves the collection untouched.
            if (assay.Targets.Contains(target))
            {
                return;
            }
            
            // The current targets are copied before the clear below, which would otherwise lose
            // them.
            var selectedTargets = new ObservableCollection<Target>();
            foreach (var item in assay.Targets)
            {
                selectedTargets.Add(item);
            }
            
            selectedTargets.Add(target);

            // The collection is refilled in place rather than replaced. Example:
            // Experiment.Targets is [A, B, C], the assay holds [C], and A is added;
            // selectedTargets is [C, A], and the outer loop over the experiment adds A first and
            // then C, giving [A, C]. Selected targets absent from Experiment.Targets are not added
            // back.
            assay.Targets.Clear();
            for (int count = 0; count < this.Experiment.Targets.Count; count++)
            {
                foreach (var selectedTarget in selectedTargets)
                {
                    if (selectedTarget == this.Experiment.Targets[count]
                        && !assay.Targets.Contains(selectedTarget))
                    {
                        assay.Targets.Add(selectedTarget);
                    }
                }
            }
        }

        /// <summary>
        /// Removes a target from one assay, then detaches assay rule operations whose target rule
        /// uses that target.
        /// </summary>
        private void RemoveTargetFromAssay(Assay assay, Target target)
        {
            // Nothing happens when the assay does not hold the target.
            if (!assay.Targets.Contains(target))
            {
                return;
            }

            assay.Targets.Remove(target);
            // Target rules are cleared only when no assay in the settings still holds the target;
            // if another assay keeps it, its rules stay as they are.
            if (this.OriginalTargetDetectionSettings.Assays.SelectMany(a => a.Targets).All(t => t != target))
            {
                HashSet<ValidationBase> validationResult = new HashSet<ValidationBase>();
                List<ChangedObject> changedObjects = new List<ChangedObject>();
                // Only the target rules whose target is the one being removed are cleared.
                foreach (var targetRule in this.OriginalTargetDetectionSettings.TargetRules.Where(targetRule => targetRule.Target == target))
                {
                    // InternalSetTargetRuleTarget with null returns the objects it changed, which
                    // are gathered for one data-changed event.
                    changedObjects.AddRange(
                        this.InternalSetTargetRuleTarget(targetRule, null));
                    // Merged into the results of the earlier rules, so every cleared rule's
                    // validation is raised together with the assay rule validation.
                    validationResult.UnionWith(this.TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule));
                    // Assay rules are read from GetTargetDetectionSettings and re-validated for
                    // each cleared target rule, and the results are merged into the same set.
                    validationResult.UnionWith(
                        this.TargetDetectionSettingsValidationService.ValidateAssayRules(
                            this.GetTargetDetectionSettings().AssayRules));
                }

                // Events are raised only when there is something to report, so removing an unused
                // target raises no empty events.
                if (validationResult.Count > 0)
                {
                    this.RaiseValidationChangeEvent(validationResult);
                }

                if (changedObjects.Count > 0)
                {
                    this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects.ToList(), this.UniqueId));
                }
            }
           
            // Runs whether or not the target is still held by another assay, and skips assay rules
            // that have no operations.
            foreach (var assayRule in this.OriginalTargetDetectionSettings.AssayRules.Where(assayRule => assayRule.AssayRuleOperations.Any()))
            {
                foreach (var assayOp in assayRule.AssayRuleOperations)
                {
                    // Only operations whose target rule points at the removed target lose their
                    // link; the operation itself stays in the rule.
                    if (assayOp.TargetRule != null && assayOp.TargetRule.Target == target)
                    {
                        assayOp.TargetRule = null;
                    }
                }

                this.TargetDetectionSettingsValidationService.ValidateAssayRule(assayRule, true);
            }
        }

        /// <summary>
        /// Sets the target is checked.
        /// </summary>
        /// <param name="assay">The assay.</param>
        /// <param name="target">The target.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public void SetTargetIsChecked(Assay assay, Target target, bool value)
        {
            // True adds the target, false removes it; both helpers return early when the assay
            // already matches the requested state.
            if (value)
            {
                this.AddTargetToAssay(assay, target);
            }
            else
            {
                this.RemoveTargetFromAssay(assay, target);
            }

            // All assays are validated after the change, but no ValidationChangedEvent is
            // published here.
            this.TargetDetectionSettingsValidationService.ValidateAssays(
                                this.OriginalTargetDetectionSettings.Assays);

            List<ChangedObject> changedObjects = new List<ChangedObject>();

            // Changed Objects to be tracked by the report manager
            changedObjects.Add(
                new ChangedObject(
                    assay,
                    DataChangedOperation.Updated,
                    PropertyHelper.GetPropertyName<Assay>(obj => obj.Targets)));
            // The assay's Targets property is reported as updated even when the add or remove
            // returned early.
            this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                new WizardAnalysisDataChangedEventArgs(changedObjects, this.UniqueId));
        }

        /// <summary>
        /// Gets the temporary assay assignment details.
        /// </summary>
        /// <param name="tubePosition">The tube position.</param>
        /// <returns>Temporary assay assignment information</returns>
        public TemporaryAssayAssignmentInformation GetTemporaryAssayAssignmentDetails(int tubePosition)
        {
            // Gives the first entry for the tube position, or the default value when no entry
            // matches.
            return
                this._temporaryAssayAssignmentInformationList.FirstOrDefault(
                    obj => obj.TubePosition == tubePosition);
        }

        /// <summary>
        /// Gets the temporary assay assignments info.
        /// </summary>
        /// <returns>Returns the Temporary assay assignment information</returns>
        public IList<TemporaryAssayAssignmentInformation> GetTemporaryAssayAssignmentsInfo()
        {
            // Returns the controller's own list, so callers that change it change the state used
            // by assignment validation.
            return this._temporaryAssayAssignmentInformationList;
        }

        /// <summary>
        /// Sets the temporary assay assignment sample name.
        /// </summary>
        /// <param name="tubePosition">The tube position.</param>
        /// <param name="name">The name.</param>
        public void SetTemporaryAssayAssignmentSampleName(int tubePosition, string name)
        {
            // Sample names use the target-and-assays lock, not the assay-groups lock used by the
            // assay setters above.
            if (this.TargetAndAssaysDataLocked)
            {
                return;
            }

            TemporaryAssayAssignmentInformation changedObject =
                this.GetTemporaryAssayAssignmentDetails(tubePosition);
            // With an existing experiment the name and sample type stay unchanged, but the change
            // event below is still published.
            if (!this.UseExistingExperiment)
            {
                // Surrounding whitespace is dropped, so " S1 " is stored as "S1" before the sample
                // type is updated from the name.
                changedObject.SampleName = name.Trim();
                this.UpdateSampleTypeAfterNameChange(changedObject);
            }

            List<ChangedObject> changedObjects = new List<ChangedObject>();

            // Changed Objects to be tracked by the report manager
            changedObjects.Add(
                new ChangedObject(
                    changedObject,
                    DataChangedOperation.Updated,
                    PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                        obj => obj.SampleName),
                        PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                        obj => obj.SampleType)));

            // Both SampleName and SampleType are reported as changed, since the name update can
            // also change the type.
            this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                new WizardAnalysisDataChangedEventArgs(changedObjects, this.UniqueId));
        }
    }
}
