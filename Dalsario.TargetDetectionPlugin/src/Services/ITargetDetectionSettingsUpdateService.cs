using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Keeps assay rules, assays and assignments consistent when targets, target rules or assays
    /// change; each change returns the objects whose results were affected.
    /// </summary>
    public interface ITargetDetectionSettingsUpdateService
    {
        /// <summary>
        /// Updates every assay rule that refers to the changed target rule and returns the affected
        /// objects.
        /// </summary>
        IList<ChangedObject> UpdateAssayRulesForChangedTargetRule(
            TargetRule changedTargetRule,
            TargetDetectionSettings settings);
        
        /// <summary>
        /// Updates the assay rule results associated with the changed type of the assay rule.
        /// </summary>
        /// <param name="changedAssayRule">Assay rule with a changed type</param>
        /// <param name="settings">Target detection settings</param>
        /// <returns>List of affected objects with changed results</returns>
        IList<ChangedObject> UpdateAssayRuleForChangedType(AssayRule changedAssayRule, TargetDetectionSettings settings);
        
        /// <summary>
        /// Removes a target from every setting that refers to it and returns the affected objects.
        /// </summary>
        IList<ChangedObject> RemoveTargetFromSettings(Target removedTarget, TargetDetectionSettings settings);
        /// <summary>
        /// Reports whether any other setting still refers to the target, so callers can check this
        /// before removing it.
        /// </summary>
        bool IsTargetUseByOtherSettings(Target targetForCheck, TargetDetectionSettings settings);
        /// <summary>
        /// Removes an assay from the settings and returns the affected objects.
        /// </summary>
        IList<ChangedObject> RemoveAssayFromSettings(Assay assay, TargetDetectionSettings settings);
        /// <summary>
        /// Removes every tube assignment of the assay and returns the affected objects.
        /// </summary>
        IList<ChangedObject> RemoveAssayAssignments(Assay assay, TargetDetectionSettings settings);
        /// <summary>
        /// Removes a single assignment of the assay and returns the one affected object.
        /// </summary>
        ChangedObject RemoveAssayAssignment(Assay assay, AssayAssignment assignment);
        /// <summary>
        /// Brings the assay assignments in line with the given tubes.
        /// </summary>
        void UpdateAssayAssignment(IReadOnlyCollection<Tube> tubes, ObservableCollection<AssayAssignment> assayAssignments);
    }
}
