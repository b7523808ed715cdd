using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// TargetDetectionSettingsUpdateService class handles logic for updating the TargetDetection settings.
    /// </summary>
    public class TargetDetectionSettingsUpdateService : ServiceBase, ITargetDetectionSettingsUpdateService
    {
        private readonly IAssayRuleInformationService assayRuleInformationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionSettingsUpdateService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Event aggregator instance.</param>
        /// <param name="logger">Ralsatra logger facade instance.</param>
        /// <param name="assayRuleInformationService">Service for retrieving AssayRule information.</param>
        public TargetDetectionSettingsUpdateService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IAssayRuleInformationService assayRuleInformationService)
            : base(eventAggregator, logger)
        {
            this.assayRuleInformationService = assayRuleInformationService;
        }

        /// <summary>
        /// Updates all assay rules for changed targetRule when the changedTargetRule's targeType has been set to null.
        /// </summary>
        /// <param name="changedTargetRule">The target rule that is changed.</param>
        /// <param name="settings">The parameter containing the resource settings.</param>
        /// <returns>Returns list of changed objects.</returns>
        [Tag("ServiceCall")]
        public IList<ChangedObject> UpdateAssayRulesForChangedTargetRule(TargetRule changedTargetRule, TargetDetectionSettings settings)
        {
            var changedObjects = new List<ChangedObject>();
            // Only assay rules with at least one operation referencing the changed target rule are
            // examined.
            foreach (var rule in settings.AssayRules.Where(rule => rule.AssayRuleOperations.Any(operation => operation.TargetRule != null && operation.TargetRule.Equals(changedTargetRule))))
            {
                var applicableTargetRules = assayRuleInformationService.GetApplicableTargetRules(rule, settings.TargetRules);

                // References are cleared only when the changed rule is no longer applicable to
                // this assay rule. Otherwise the operations keep pointing at it.
                if (!applicableTargetRules.Contains(changedTargetRule))
                {
                    foreach (var operation in rule.AssayRuleOperations.Where(operation => operation.TargetRule != null && operation.TargetRule.Equals(changedTargetRule)))
                    {
                        operation.TargetRule = null;
                        changedObjects.Add(new ChangedObject(operation, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<AssayRuleOperation>(operation1 => operation1.TargetRule)));
                    }
                }
            }

            // The changed target rule itself is always reported, even when no operation was
            // cleared.
            changedObjects.Add(new ChangedObject(changedTargetRule, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<TargetRule>(t => t.SampleType)));

            return changedObjects;
        }

        /// <summary>
        /// Updates the assay rule for changed assay rule type.
        /// </summary>
        /// <param name="changedAssayRule">The assay rule that is changed.</param>
        /// <param name="settings">The parameter containing the resource settings.</param>
        /// <returns>Returns list of changed objects.</returns>
        [Tag("ServiceCall")]
        public IList<ChangedObject> UpdateAssayRuleForChangedType(AssayRule changedAssayRule, TargetDetectionSettings settings)
        {
            var changedObjects = new List<ChangedObject>();
            var applicableTargetRules = assayRuleInformationService.GetApplicableTargetRules(changedAssayRule, settings.TargetRules);

            // Operations whose TargetRule is already null are cleared and reported again, unless
            // the applicable list contains null.
            foreach (var operation in changedAssayRule.AssayRuleOperations.Where(operation => !applicableTargetRules.Contains(operation.TargetRule)))
            {
                operation.TargetRule = null;
                changedObjects.Add(new ChangedObject(operation, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<AssayRuleOperation>(operation1 => operation1.TargetRule)));
            }

            return changedObjects;
        }

        /// <summary>
        /// Removes the TargetRule and target references for deleted target.
        /// </summary>
        /// <param name="removedTarget">The target that is removed.</param>
        /// <param name="settings">The parameter containing the resource settings.</param>
        /// <returns>Returns list of changed objects.</returns>
        [Tag("ServiceCall")]
        public IList<ChangedObject> RemoveTargetFromSettings(Target removedTarget, TargetDetectionSettings settings)
        {
            var changedObjects = new List<ChangedObject>();

            // Targets are removed from assays without a ChangedObject entry; only target rules and
            // operations are reported.
            foreach (var assay in settings.Assays.Where(assay => assay.Targets.Contains(removedTarget)))
            {
                assay.Targets.Remove(removedTarget);
            }

            foreach (var targetRule in settings.TargetRules.Where(targetRule => targetRule.Target == removedTarget))
            {
                targetRule.Target = null;
                changedObjects.Add(new ChangedObject(targetRule, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<TargetRule>(argument => argument.Target)));
            }

            // This must follow the TargetRule loop above. It clears every operation pointing at a
            // target rule with no target, including rules that had a null Target before this call.
            foreach (var operation in settings.AssayRules.SelectMany(assayRule => assayRule.AssayRuleOperations).Where(operation => operation.TargetRule != null && operation.TargetRule.Target == null))
            {
                operation.TargetRule = null;
                changedObjects.Add(new ChangedObject(operation, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<AssayRuleOperation>(operation1 => operation1.TargetRule)));
            }
            
            return changedObjects;
        }

        /// <summary>
        /// Check if target is in use by other configurations.
        /// </summary>
        /// <param name="targetForCheck">The target that is in use.</param>
        /// <param name="settings">The parameter containing the resource settings.</param>
        /// <returns>Returns a value whether target is in use by other configurations or not.</returns>
        [Tag("ServiceCall")]
        public bool IsTargetUseByOtherSettings(Target targetForCheck, TargetDetectionSettings settings)
        {
            // True only when some assay still lists the target. Target rules and assay rules are
            // not consulted.
            if (settings.Assays.Any(assay => assay.Targets.Contains(targetForCheck)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes an Assay from the settings and updates all related assay rules.
        /// </summary>
        /// <param name="assay">The assay that is removed.</param>
        /// <param name="settings">The parameter containing the resource settings.</param>
        /// <returns>Returns list of changed objects.</returns>
        [Tag("ServiceCall")]
        public IList<ChangedObject> RemoveAssayFromSettings(Assay assay, TargetDetectionSettings settings)
        {
            var changedObjects = new List<ChangedObject>();
            settings.Assays.Remove(assay);

            changedObjects.Add(new ChangedObject(assay, DataChangedOperation.Deleted, PropertyHelper.GetPropertyName<Assay>(a => a.Name)));
            changedObjects.Add(new ChangedObject(assay, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<Assay>(a => a.Name)));

            // Every operation of a rule bound to the removed assay is cleared, whether or not its
            // target rule is still valid elsewhere.
            foreach (var rule in settings.AssayRules.Where(assayRule => assayRule.Assay == assay))
            {
                rule.Assay = null;
                changedObjects.Add(new ChangedObject(rule, DataChangedOperation.Updated, PropertyHelper<AssayRule>.GetProperty(r => r.Assay).Name));

                foreach (var operation in rule.AssayRuleOperations)
                {
                    operation.TargetRule = null;
                    changedObjects.Add(new ChangedObject(operation, DataChangedOperation.Updated, PropertyHelper<AssayRuleOperation>.GetProperty(o => o.TargetRule).Name));
                }
            }

            // This must run after the assay has been removed from settings.Assays, so that targets
            // used only by the removed assay no longer count. Target rules whose Target is already
            // null are selected again and reported each time, unless some assay's Targets contains
            // null.
            foreach (var targetRule in settings.TargetRules.Where(tr => !settings.Assays.SelectMany(a => a.Targets).Contains(tr.Target)))
            {
                targetRule.Target = null;
                changedObjects.Add(new ChangedObject(targetRule, DataChangedOperation.Updated, PropertyHelper<TargetRule>.GetProperty(t => t.Target).Name));
            }

            changedObjects.AddRange(RemoveAssayAssignments(assay, settings));

            return changedObjects;
        }

        /// <summary>
        /// Removes an assay from assay assignments.
        /// An assignment to a tube will be removed if there will be no any assays assigned.
        /// </summary>
        /// <param name="assay">Assay to be removed.</param>
        /// <param name="settings">The parameter containing the Target Detection settings.</param>
        /// <returns>List of changed assay assignments.</returns>
        [Tag("ServiceCall")]
        public IList<ChangedObject> RemoveAssayAssignments(Assay assay, TargetDetectionSettings settings)
        {
            // ToList forces the Select to run now. RemoveAssayAssignment mutates each assignment,
            // so a lazy query would change nothing until enumerated. Assays are matched by Id, not
            // by reference.
            return
                settings.AssayAssignments
                    .Where(assignment => assignment.AssociatedAssays.Any(associatedAssay => associatedAssay.Id.Equals(assay.Id)))
                    .Select(assayAssignment => RemoveAssayAssignment(assay, assayAssignment))
                    .ToList();
        }

        /// <summary>
        /// Removes an assay from an assay assignment.
        /// The assignment will be removed if there will be no any assays assigned.
        /// </summary>
        /// <param name="assay">Assay to be removed.</param>
        /// <param name="assignment">Assay assignment</param>
        /// <returns>Changed assay assignment.</returns>
        [Tag("ServiceCall")]
        public ChangedObject RemoveAssayAssignment(Assay assay, AssayAssignment assignment)
        {
            // First throws if the assignment holds no assay with this Id. Only the first match is
            // removed, so duplicates with the same Id stay.
            assignment.AssociatedAssays.Remove(assignment.AssociatedAssays.First(associatedAssay => associatedAssay.Id.Equals(assay.Id)));
            return new ChangedObject(assignment, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<AssayAssignment>(a => a.AssociatedAssays));
        }

        /// <summary>
        /// Updates assay assignments according given list of tubes.
        /// Assay will be removed from an assignment if a tube doesn't exist in a given list.
        /// An assignment will be removed if an assay was the last one.
        /// </summary>
        /// <param name="tubes">List of avavilable tubes.</param>
        /// <param name="assayAssignments">Assay assignment.</param>
        [Tag("ServiceCall")]
        public void UpdateAssayAssignment(IReadOnlyCollection<Tube> tubes, ObservableCollection<AssayAssignment> assayAssignments)
        {
            // Iterating over a snapshot lets whole assignments be removed from assayAssignments
            // inside the loop without invalidating the enumeration.
            foreach (var assayAssignment in assayAssignments.ToList())
            {
                // An assignment whose TubePosition matches no tube in tubes loses all its assays.
                var tube = tubes.FirstOrDefault(x => x.Position == assayAssignment.TubePosition);
                // The list is materialised before anything is removed, so AssociatedAssays can be
                // changed while walking the result.
                var assaysNotAvailableInTube = assayAssignment.AssociatedAssays.Where(associatedAssay =>
                                    tube == null ||
                                    associatedAssay.Targets.Any(target => 
                                        tube.AcquisitionInformations.All(info => info.Target != target))).ToList();
                foreach (var assay in assaysNotAvailableInTube)
                {
                    assayAssignment.AssociatedAssays.Remove(assay);

                    // The assignment is dropped only once its last assay has been removed. A tube
                    // whose assays are all still covered keeps its assignment untouched.
                    if (!assayAssignment.AssociatedAssays.Any())
                    {
                        assayAssignments.Remove(assayAssignment);
                    }
                }
            }
        }
    }
}
