/*
 * Keeps a per-tube list of temporary assay-assignment entries in step with sample data and user
 * edits, then re-validates the whole list and tells listeners what changed. Two methods copy
 * sample name, upstream status and sample type into the entries: one from the QDef sample details,
 * the other back from the tubes of the experiment's first run. Both do nothing while target and
 * assay data are locked. The other three methods change a sample type, an entry's assay
 * assignment, or the assays inside an assignment. Changes to sample type and assignment spread to
 * entries sharing the chosen entry's non-empty sample name. Each method, once past its guards,
 * publishes the validation result first and the changed objects second.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility;

    using Dalsario.ObjectModel.Datatypes;

    using Dalsario.TargetDetectionPlugin.Common.Events;
    using Dalsario.TargetDetectionPlugin.ContainerObject;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
    using Dalsario.TargetDetectionPlugin.Services;
    using Dalsario.TargetDetectionPlugin.Wizard.Events;

    using SampleType = Dalsario.ObjectModel.Experiment.SampleType;
    using Tube = Dalsario.ObjectModel.Experiment.Tube;

    /// <summary>
    /// The target detection wizard controller is the central logic component for the wizard.
    /// </summary>
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        #region Assay Assignment Specification Methods

        /// <summary>
        /// Reads the sample specific settings from a QDef-file.
        /// </summary>
        public void SetTemporaryAssayAssignmentSamplesFromQdef()
        {
            // With no sample details there is nothing to copy, so neither a validation event nor a
            // change event is raised.
            if (SampleDetails == null || SampleDetails.Count == 0)
            {
                return;
            }

            if (this.TargetAndAssaysDataLocked == false)
            {
                // The capacity is the sample count, an upper bound, since samples whose position
                // has no entry add nothing.
                List<ChangedObject> changedObjectses = new List<ChangedObject>(SampleDetails.Count);

                foreach (QIAgilitySampleDetails sampleDetail in SampleDetails)
                {
                    // The sample's tube position is the only link between a QDef sample and a
                    // temporary entry.
                    TemporaryAssayAssignmentInformation temporaryAssayAssignmentInfo =
                        GetTemporaryAssayAssignmentDetails(sampleDetail.Tube.Position);

                    if (temporaryAssayAssignmentInfo == null)
                    {
                        // A position without a temporary entry is skipped, and the copy goes on
                        // with the later samples.
                        continue;
                    }

                    // The name is trimmed so that " S1 " and "S1" become one name; the type and
                    // assignment methods below match entries by exact, case-sensitive name
                    // comparison.
                    temporaryAssayAssignmentInfo.SampleName = sampleDetail.SampleName.Trim();
                    temporaryAssayAssignmentInfo.UpstreamStatus = sampleDetail.UpstreamStatus;
                    temporaryAssayAssignmentInfo.SampleType = sampleDetail.SampleType;

                    // One ChangedObject per updated entry names all three copied properties.
                    changedObjectses.Add(new ChangedObject(
                                    temporaryAssayAssignmentInfo,
                                    DataChangedOperation.Updated,
                                    PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                                        info => info.SampleName),
                                    PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                                        info => info.UpstreamStatus),
                                    PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                                        info => info.SampleType)));
                }

                // The whole list is validated, not just the updated entries, and the result is
                // raised before the data-change event.
                RaiseValidationChangedEvent(this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(_temporaryAssayAssignmentInformationList, !this.UseExistingExperiment));
                RaiseWizardAnalysisDataChangedEvent(changedObjectses);
            }
        }

        /// <summary>
        /// Resets to the original tubes.
        /// </summary>
        public void ResetTemporaryAssayAssignmentSamplesFromQdef()
        {
            // While locked, the original run profile is not re-registered either, so nothing at
            // all changes.
            if (this.TargetAndAssaysDataLocked)
            {
                return;
            }

            // The stored original run profile pair is registered again before the sample fields
            // are reset.
            this.RegisterNewRunProfile(this.OriginalRunProfileCarrierReactionVolumeTuple.Item1, this.OriginalRunProfileCarrierReactionVolumeTuple.Item2, false);

            // Only the first run's tubes are the source; First throws InvalidOperationException if
            // the experiment has no runs.
            var tubes = this.Experiment.Runs.First().Tubes;
            List<ChangedObject> changedObjectses = new List<ChangedObject>(_temporaryAssayAssignmentInformationList.Count);

            foreach (var tempInfo in _temporaryAssayAssignmentInformationList)
            {
                // Tubes are matched by position; if two tubes share a position, FirstOrDefault
                // takes the first.
                var orgTube = tubes.FirstOrDefault(tube => tube.Position == tempInfo.TubePosition);

                // A position with no matching tube, or a tube with no sample, gets defaults: an
                // empty name, None status and the TestSample type.
                tempInfo.SampleName = orgTube != null && orgTube.Sample != null ? orgTube.Sample.Name : string.Empty;
                // Upstream status needs only a tube, not a sample, so a tube without a sample
                // still gives back its own status.
                tempInfo.UpstreamStatus = orgTube != null ? orgTube.UpstreamStatus : UpstreamStatus.None;
                tempInfo.SampleType = orgTube != null && orgTube.Sample != null ? orgTube.Sample.SampleType : SampleType.TestSample;

                // Every entry is reported as updated, including those whose values did not
                // actually change.
                changedObjectses.Add(new ChangedObject(
                            tempInfo,
                            DataChangedOperation.Updated,
                            PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                            info => info.SampleName),
                            PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                            info => info.UpstreamStatus),
                            PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(
                            info => info.SampleType)));
            }

            RaiseValidationChangedEvent(this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(_temporaryAssayAssignmentInformationList, !this.UseExistingExperiment));
            RaiseWizardAnalysisDataChangedEvent(changedObjectses);
        }

        /// <summary>
        /// Sets the type of the assigned sample to the temporary assay assignment.
        /// </summary>
        /// <param name="tubePosition">
        /// The tube position.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        public void SetTemporaryAssayAssignmentSampleType(int tubePosition, SampleType type)
        {
            // The entry found for this position decides whether the new type stays local or
            // spreads by name.
            var tempAssayInfo = this.GetTemporaryAssayAssignmentDetails(tubePosition);

            // An entry with a null or empty name is tied to no other entry, so only it gets the
            // new type, and the method returns early.
            if (string.IsNullOrEmpty(tempAssayInfo.SampleName))
            {
                tempAssayInfo.SampleType = type;
                HashSet<ValidationBase> validationErrors = this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(this._temporaryAssayAssignmentInformationList, !this.UseExistingExperiment);

                this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(this.UniqueId, validationErrors));

                // The property name is taken from AssayAssignmentContainer, not from
                // TemporaryAssayAssignmentInformation as in the QDef methods.
                List<ChangedObject> changedObjectses = new List<ChangedObject>
                {
                    new ChangedObject(
                        tempAssayInfo,
                        DataChangedOperation.Updated,
                        PropertyHelper.GetPropertyName<AssayAssignmentContainer>(
                        container => container.SampleType))
                };
                this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjectses, this.UniqueId));

                return;
            }

            var changedObjects = new List<ChangedObject>();

            // Every entry whose name equals the chosen one gets the type, the chosen entry
            // included. For example, with positions 1, 2 and 3 named "A", "A" and "B", setting
            // TestSample at position 2 changes positions 1 and 2 and reports two changed objects.
            // Position 3 keeps its type. "a" would not match "A".
            foreach (var temporaryAssayAssignment in _temporaryAssayAssignmentInformationList)
            {
                if (temporaryAssayAssignment.SampleName != tempAssayInfo.SampleName)
                {
                    continue;
                }

                temporaryAssayAssignment.SampleType = type;

                changedObjects.Add(new ChangedObject(
                             temporaryAssayAssignment,
                             DataChangedOperation.Updated,
                             PropertyHelper.GetPropertyName<AssayAssignmentContainer>(
                             container => container.SampleType)));
            }

            {
                // As in the early-return branch, validation errors are published before the
                // changed objects.
                HashSet<ValidationBase> validationErrors = this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(this._temporaryAssayAssignmentInformationList, !this.UseExistingExperiment);

                this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(this.UniqueId, validationErrors));

                this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects, this.UniqueId));
            }
        }

        /// <summary>
        /// Sets the temporary assay assignment associated assays.
        /// </summary>
        /// <param name="tubePosition">
        /// The tube position.
        /// </param>
        /// <param name="assayAssignment">
        /// The assay assignment.
        /// </param>
        public void SetTemporaryAssayAssignmentAssociatedAssays(int tubePosition, AssayAssignment assayAssignment = null)
        {
            // Entries are matched by sample name. With an empty name, only the chosen entry receives
            // the assignment.
            var temporaryAssayAssignmentInfo = this.GetTemporaryAssayAssignmentDetails(tubePosition);
            List<ChangedObject> changedObjectses = new List<ChangedObject>();
            foreach (var temporaryAssayAssignment in _temporaryAssayAssignmentInformationList)
            {
                // The reference check keeps the chosen entry in the set even when its name is
                // empty. For example, positions 1 and 2 are named "A" and position 3 has no name.
                // Choosing position 1 updates 1 and 2; choosing position 3 updates only 3.
                if (!ReferenceEquals(temporaryAssayAssignment, temporaryAssayAssignmentInfo) &&
                    (string.IsNullOrEmpty(temporaryAssayAssignmentInfo.SampleName) ||
                     temporaryAssayAssignment.SampleName != temporaryAssayAssignmentInfo.SampleName))
                {
                    continue;
                }

                // The same assayAssignment argument is given to each matched entry; calling
                // without one passes the default null and sets each matched entry's assignment to
                // null.
                temporaryAssayAssignment.Assignment = assayAssignment;
                changedObjectses.Add(new ChangedObject(
                                temporaryAssayAssignment,
                                DataChangedOperation.Updated,
                                PropertyHelper.GetPropertyName<AssayAssignmentContainer>(
                                container => container.AssociatedAssays)));
            }

            {
                // Validation runs over the whole list after all matched entries are updated.
                HashSet<ValidationBase> validationErrors = this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(this._temporaryAssayAssignmentInformationList, !this.UseExistingExperiment);

                this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(this.UniqueId, validationErrors));
                this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjectses, this.UniqueId));
            }
        }

        /// <summary>
        /// Adds one assay to the entry's assignment, creating that assignment when the entry has
        /// none, and makes sure the assignment appears in the original settings' assignment list.
        /// An assay or assignment that is already present is not added twice, but the list is still
        /// re-validated and both events are still published. Any other entry holding this same
        /// AssayAssignment instance sees the added assay too.
        /// </summary>
        public void AddAssayAssignment(
            TemporaryAssayAssignmentInformation temporaryAssayAssignmentInfo,
            Assay assayToAdd)
        {
            // This list belongs to OriginalTargetDetectionSettings, so the assignment is
            // registered there, not only on the temporary entry.
            var assayAssignments = this.OriginalTargetDetectionSettings.AssayAssignments;

            // An entry without an assignment gets a new one here, so the steps below always work
            // on a non-null assignment.
            if (temporaryAssayAssignmentInfo.Assignment == null)
            {
                temporaryAssayAssignmentInfo.Assignment = new AssayAssignment();
            }

            AssayAssignment assayAssignment = temporaryAssayAssignmentInfo.Assignment;

            // The Contains check keeps one assay from being listed twice in the same assignment.
            if (!assayAssignment.AssociatedAssays.Contains(assayToAdd))
            {
                assayAssignment.AssociatedAssays.Add(assayToAdd);
            }

            // The assignment joins the settings list only once, however many assays are later
            // added to it.
            if (!assayAssignments.Contains(assayAssignment))
            {
                assayAssignments.Add(assayAssignment);
            }

            // The whole temporary list is validated after the change, as in the other methods.
            HashSet<ValidationBase> validationErrors = this.TargetDetectionSettingsValidationService.ValidateAssayAssignments(this._temporaryAssayAssignmentInformationList, !this.UseExistingExperiment);

            this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(this.UniqueId, validationErrors));

            // Unlike the other methods, this one reports the assignment itself as the changed
            // object rather than the temporary entry.
            List<ChangedObject> changedObjectses = new List<ChangedObject>
            {
                new ChangedObject(
                        assayAssignment,
                        DataChangedOperation.Updated,
                        PropertyHelper.GetPropertyName<AssayAssignmentContainer>(
                            container => container.AssociatedAssays))
            };
            this.EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                new WizardAnalysisDataChangedEventArgs(changedObjectses, this.UniqueId));
        }

        #endregion
    }
}
