/*
 * Builds and maintains the wizard controller's list of per-tube temporary assay assignments from
 * the first run's tubes and the settings' assay assignments. After each build it validates the
 * list and publishes a ValidationChangedEvent. InitializeAssayAssignment clears the list and
 * rebuilds it from position 1. ReinitializeAssayAssignment does nothing when an existing
 * experiment is used; otherwise it only grows or trims the list to match the tube count, keeping
 * the entries already there. Both methods overwrite the fields from the controller they are given,
 * and the private helpers then work on those fields.
 */
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.Wizard.Events;
using Dalsario.TargetDetectionPlugin.DataTypes;
using System.Collections.Generic;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public class AssayAssignmentInitializationService : ServiceBase, IAssayAssignmentInitializationService
    {
        private readonly ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService;
        private Dalsario.TargetDetectionPlugin.ObjectModel.TargetDetectionSettings targetDetectionSettings;
        private List<TemporaryAssayAssignmentInformation> temporaryAssayAssignmentInformationList;

        public AssayAssignmentInitializationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService) : base(eventAggregator, logger)
        {
            this.targetDetectionSettingsValidationService = targetDetectionSettingsValidationService;
        }

        public void InitializeAssayAssignment(ITargetDetectionWizardController targetDetectionWizardController)
        {
            // The service keeps the controller's own list and clears and fills it in place, so the
            // controller sees the result without any assignment back.
            temporaryAssayAssignmentInformationList = targetDetectionWizardController.TemporaryAssayAssignmentInformationList;
            targetDetectionSettings = targetDetectionWizardController.GetTargetDetectionSettings();

            temporaryAssayAssignmentInformationList.Clear();
            // Only the first run's tubes are used; First throws if the experiment has no runs.
            var tubes = targetDetectionWizardController.Experiment.Runs.First().Tubes;
            this.CreateTemporaryAssayAssignmentInformation(targetDetectionSettings.AssayAssignments, tubes, 1);
            RaiseValidationChangedEvent(targetDetectionWizardController);
        }

        public void ReinitializeAssayAssignment(ITargetDetectionWizardController targetDetectionWizardController)
        {
            // With an existing experiment the list is left untouched and no validation event is
            // published.
            if (targetDetectionWizardController.UseExistingExperiment)
            {
                return;
            }

            temporaryAssayAssignmentInformationList =
                targetDetectionWizardController.TemporaryAssayAssignmentInformationList;
            targetDetectionSettings = targetDetectionWizardController.GetTargetDetectionSettings();

            var tubes = targetDetectionWizardController.Experiment.Runs.First().Tubes;
            // Only counts are compared. For example, 8 entries and 12 tubes add positions 9 to 12,
            // and 12 entries and 8 tubes drop positions 9 to 12. Equal counts change nothing, and
            // existing entries are never refreshed from the tubes or settings.
            if (tubes.Count > this.temporaryAssayAssignmentInformationList.Count)
            {
                this.CreateTemporaryAssayAssignmentInformation(targetDetectionSettings.AssayAssignments, tubes, this.temporaryAssayAssignmentInformationList.Count + 1);
            }
            else if (tubes.Count < this.temporaryAssayAssignmentInformationList.Count)
            {
                this.temporaryAssayAssignmentInformationList.RemoveAll(t => t.TubePosition > tubes.Count);
            }

            RaiseValidationChangedEvent(targetDetectionWizardController);
        }

        private void CreateTemporaryAssayAssignmentInformation(
                                       System.Collections.ObjectModel.ObservableCollection<Dalsario.TargetDetectionPlugin.ObjectModel.AssayAssignment> availableAssayAssignments
                                     , System.Collections.ObjectModel.ObservableCollection<Dalsario.ObjectModel.Experiment.Tube> tubes
                                     , int startingPosition)
        {
            // Positions are taken as 1-based and gap-free: each value from startingPosition to
            // Count must match a tube, otherwise FirstOrDefault returns null and the property
            // reads below throw.
            for (var i = startingPosition; i <= tubes.Count; i++)
            {
                var tube = tubes.FirstOrDefault(t => t.Position == i);

                var temporaryAssayAssignment = new TemporaryAssayAssignmentInformation(tube.Position)
                {
                    SampleName = tube.Sample.Name
                    ,
                    SampleType = tube.Sample.SampleType
                    ,
                    UpstreamStatus = tube.UpstreamStatus
                };

                // Every assignment is scanned, so if several share a tube position the last one
                // wins; if none matches, Assignment stays unset.
                foreach (var assayAssignment in availableAssayAssignments)
                {
                    if (tube.Position == assayAssignment.TubePosition)
                    {
                        temporaryAssayAssignment.Assignment = assayAssignment;
                    }
                }

                this.temporaryAssayAssignmentInformationList.Add(temporaryAssayAssignment);
            }
        }

        private void RaiseValidationChangedEvent(ITargetDetectionWizardController targetDetectionWizardController)
        {
            // The import flag is the inverse of UseExistingExperiment and is passed on to the
            // validator.
            var usedforImport = !targetDetectionWizardController.UseExistingExperiment;
            var validationResult = this.targetDetectionSettingsValidationService.ValidateAssayAssignments(this.temporaryAssayAssignmentInformationList, usedforImport);

            // The result is published tagged with the controller's UniqueId, and it is sent even
            // when the list did not change.
            EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(targetDetectionWizardController.UniqueId, validationResult));
        }
    }
}
