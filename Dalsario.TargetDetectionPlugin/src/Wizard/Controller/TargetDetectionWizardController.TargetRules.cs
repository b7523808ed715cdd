/*
 * Handles the wizard's edits to assay assignments, the run profile carrier, target rules and assay
 * rules, and keeps the shared detection settings and the views in step. Most target and assay rule
 * setters return at once when TargetAndAssaysDataLocked is set. Otherwise they change the object
 * and let TargetDetectionSettingsUpdateService adjust the assay rules that depend on it. They then
 * publish a validation result and a WizardAnalysisDataChangedEvent that lists the changed objects
 * and properties, tagged with this controller's UniqueId. A carrier change instead rebuilds the
 * tubes, their colours and the assay assignments before it announces the new rotor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Presentation.Events;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Extensions;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Wizard.Events;
using Dalsario.TargetDetectionPlugin.Wizard.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel;
using Dalsario.TargetDetectionPlugin.Wizard.DataTypes;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        /// <summary>
        /// Does nothing unless the entry has an assignment and the assay is among its associated
        /// assays, so a repeated call for the same assay is ignored. This method does not check
        /// TargetAndAssaysDataLocked.
        /// </summary>
        public void RemoveAssayAssignment(TemporaryAssayAssignmentInformation temporaryAssayAssignmentInfo,
            Assay assayToRemove)
        {
            if (temporaryAssayAssignmentInfo.Assignment != null &&
                temporaryAssayAssignmentInfo.AssociatedAssays.Contains(assayToRemove))
            {
                var assignmentCollection = OriginalTargetDetectionSettings.AssayAssignments;

                var changedObjects = TargetDetectionSettingsUpdateService.RemoveAssayAssignment(assayToRemove, temporaryAssayAssignmentInfo.Assignment);

                // AssociatedAssays is read again after the service call. If it is empty at this
                // point, the assignment is taken out of the original settings' collection and
                // cleared on the entry. Later calls for that entry then stop at the first check.
                if (!temporaryAssayAssignmentInfo.AssociatedAssays.Any())
                {
                    assignmentCollection.Remove(temporaryAssayAssignmentInfo.Assignment);
                    temporaryAssayAssignmentInfo.Assignment = null;
                }

                // The whole temporary list is validated, not just this entry, so errors that other
                // tubes share with this one are also updated. The flag is true only when the
                // wizard is not using an existing experiment.
                var validationResult = TargetDetectionSettingsValidationService.ValidateAssayAssignments(_temporaryAssayAssignmentInformationList, UseExistingExperiment == false);

                EventAggregator.GetEvent<ValidationChangedEvent>().Publish(
                   new ValidationChangedEventArgs(UniqueId, validationResult));

                // The service returns a single ChangedObject, which is wrapped in a list because
                // the event takes a list.
                List<ChangedObject> changedObjectsList = new List<ChangedObject> { changedObjects };

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjectsList, UniqueId));
            }
        }

        /// <summary>
        /// Copies the sample type and assignment from the first other tube that has the same
        /// non-blank sample name. For example, if tempInfo is at A1 with name S1 and the entry at
        /// B2 is also named S1, A1 gets B2's sample type and assignment. Entries at tempInfo's own
        /// position never match, blank names never match, and the loop stops at the first match.
        /// </summary>
        public void UpdateSampleTypeAfterNameChange(TemporaryAssayAssignmentInformation tempInfo)
        {
            foreach (var assayAssignmentInfo in GetTemporaryAssayAssignmentsInfo())
            {
                if (assayAssignmentInfo.SampleName == tempInfo.SampleName &&
                    assayAssignmentInfo.TubePosition != tempInfo.TubePosition &&
                    !string.IsNullOrWhiteSpace(assayAssignmentInfo.SampleName))
                {
                    SetTemporaryAssayAssignmentSampleType(tempInfo.TubePosition, assayAssignmentInfo.SampleType);
                    SetTemporaryAssayAssignmentAssociatedAssays(
                        tempInfo.TubePosition, assayAssignmentInfo.Assignment);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true when the carrier is unchanged and false after a carrier change has been
        /// applied. The reaction volume is stored in both cases.
        /// </summary>
        public bool RegisterNewRunProfile(string carrier, double? reactionVolume, bool initial)
        {
            Experiment.RunProfile.ReactionVolume = reactionVolume;
            if (!string.Equals(carrier, Experiment.RunProfile.Carrier))
            {
                if (initial)
                {
                    // Only the initial call sets the flag that a sample change notification is
                    // expected.
                    _isNotificationForSampleChangeExpected = true;
                    // During the initial call only the carrier part of the pending value is
                    // replaced, and the stored volume in Item2 is kept. This throws if
                    // OriginalRunProfileCarrierReactionVolumeTuple is still null.
                    OriginalRunProfileCarrierReactionVolumeTuple = new Tuple<string, double?>(carrier, OriginalRunProfileCarrierReactionVolumeTuple.Item2);
                }

                Experiment.RunProfile.Carrier = carrier;
            }
            else
            {
                return true;
            }

            // The order matters. The tubes are first rebuilt for the new carrier, then coloured,
            // and then the assay assignments are rebuilt over those tubes. Colouring reads
            // Runs[0], so the experiment needs at least one run.
            TubesUpdateService.UpdateTubesAccordingToCarrier(Experiment);

            ColorsAssignerService.AssignTubeColors(Experiment.Runs[0].Tubes);

            AssayAssignmentInitializationService.ReinitializeAssayAssignment(this);

            EventAggregator.GetEvent<WizardQdefRotorChangedEvent>().Publish(
                new WizardQdefRotorChangedEventArgs(carrier, UniqueId));

            return false;
        }

        /// <summary>
        /// The target is set before the update service runs, so the service adjusts the assay rules
        /// from the new target. The rule's own Target change is added to the service's list so that
        /// a single event covers everything that changed.
        /// </summary>
        private IEnumerable<ChangedObject> InternalSetTargetRuleTarget(TargetRule targetRule, Target target)
        {
            targetRule.Target = target;

            var changedObjects = TargetDetectionSettingsUpdateService.UpdateAssayRulesForChangedTargetRule(targetRule, GetTargetDetectionSettings());

            changedObjects.Add(new ChangedObject(targetRule, DataChangedOperation.Updated, (PropertyHelper.GetPropertyName<TargetRule>(x => x.Target))));

            return changedObjects;
        }

        public void SetTargetRuleTarget(TargetRule targetRule, Target target)
        {
            if (!TargetAndAssaysDataLocked)
            {
                IEnumerable<ChangedObject> changedObjects = InternalSetTargetRuleTarget(targetRule, target);

                // The target rule's own validation is merged with a check of every assay rule,
                // because the update may have changed assay rules. The HashSet drops duplicate
                // results.
                HashSet<ValidationBase> validationResult = TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule);
                validationResult.UnionWith(TargetDetectionSettingsValidationService.ValidateAssayRules(GetTargetDetectionSettings().AssayRules));

                RaiseValidationChangeEvent(validationResult);

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects.ToList(), UniqueId));
            }
        }

        public void SetTargetRuleSampleType(TargetRule targetRule, SampleType sampleType)
        {
            if (!TargetAndAssaysDataLocked)
            {
                    // Same steps as SetTargetRuleTarget, written inline for SampleType: set the
                    // value, update the dependent assay rules, record the change, then validate
                    // the target rule together with all assay rules.
                    targetRule.SampleType = sampleType;

                var changedObjects = TargetDetectionSettingsUpdateService.UpdateAssayRulesForChangedTargetRule(targetRule, GetTargetDetectionSettings());
                changedObjects.Add(new ChangedObject(targetRule, DataChangedOperation.Updated, (PropertyHelper.GetPropertyName<TargetRule>(x => x.SampleType))));

                var validationResult = TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule);
                validationResult.UnionWith(TargetDetectionSettingsValidationService.ValidateAssayRules(GetTargetDetectionSettings().AssayRules));

                RaiseValidationChangeEvent(validationResult);

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects.ToList(), UniqueId));
            }
        }

        public void SetTargetRuleRule(TargetRule targetRule, Rule rule)
        {
            if (!TargetAndAssaysDataLocked)
            {
                targetRule.Rule = rule;

                // The rule's display text comes from the attributed enum converter in the current
                // culture, and this text becomes the last part of the new name.
                var ruleConverter =
                    _attributedEnumValueToStringConverter.Convert(rule, typeof (string), null,
                        System.Globalization.CultureInfo.CurrentCulture);

                //Name is something like "xxx Flu/RSV FAM/JOE/HEX" split first two strings
                var nameElements = targetRule.Name.Split(' ');

                //join two strings with rule ruleConverter.ToString()
                var newName = (nameElements.Length > 1
                                  ? nameElements[0] + Resources.Labels.Space + nameElements[1]
                                  : nameElements[0]) + Resources.Labels.Space +
                              ruleConverter;

                // SetTargetRuleName publishes its own data-changed event for Name, so views get
                // Name once there and again in the list below.
                SetTargetRuleName(targetRule, newName);

                var changedObjects = new List<ChangedObject>
                        {
                            new ChangedObject(targetRule, DataChangedOperation.Updated,
                                (PropertyHelper.GetPropertyName<TargetRule>(x => x.Rule)),
                                (PropertyHelper.GetPropertyName<TargetRule>(x => x.Name)),
                                (PropertyHelper.GetPropertyName<TargetRule>(x => x.IsParameterEnabled)),
                                (PropertyHelper.GetPropertyName<TargetRule>(x => x.Parameter)))
                        }.ToList();

                // AnyCq and NoCq take no parameter, so the parameter is disabled for them. This
                // flag is set after the change list is built, but IsParameterEnabled is still
                // listed there, so views read the new value when the event is handled.
                if (targetRule.Rule == Rule.AnyCq || targetRule.Rule == Rule.NoCq)
                {
                    targetRule.IsParameterEnabled = false;
                }
                else
                {
                    targetRule.IsParameterEnabled = true;
                }

                // Unlike the Target and SampleType setters, this setter updates no assay rules,
                // and only the target rule itself is validated.
                var validationResult = TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule);

                RaiseValidationChangeEvent(validationResult);

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
            }
        }

        public void SetTargetRuleParameter(TargetRule targetRule, double? parameter)
        {
            if (!TargetAndAssaysDataLocked)
            {
                // The parameter is stored without a range check, and any problem with its value is
                // reported only through the validation below.
                targetRule.Parameter = parameter;

                var changedObjects = new List<ChangedObject>
                        {
                            new ChangedObject(targetRule, DataChangedOperation.Updated,
                                (PropertyHelper.GetPropertyName<TargetRule>(x => x.Parameter)))
                        };

                // Only the rule itself is validated, and no assay rules are updated for a
                // parameter change.
                var validationResult = TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule);

                RaiseValidationChangeEvent(validationResult);

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
            }
        }

        public void SetTargetRuleName(TargetRule targetRule, string name)
        {
            if (!TargetAndAssaysDataLocked)
            {
                // No validation event is raised here. Only a data-changed event for Name is
                // published.
                targetRule.Name = name;

                //no need to validate - this shouldn't throw any validation errors and the name is ignored on the settings level. just reflect it
                var changedObjects = new List<ChangedObject>
                        {
                            new ChangedObject(targetRule, DataChangedOperation.Updated,
                                (PropertyHelper.GetPropertyName<TargetRule>(x => x.Name)))
                        };

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
            }
        }

        public void SetTargetRuleFlag(TargetRule targetRule, string flag)
        {
            if (!TargetAndAssaysDataLocked)
            {
                // Only the value is stored. No validation is run and no data-changed event is
                // published.
                targetRule.Flag = flag;
            }
        }

        public void SetAssayRuleType(AssayRule assayRule, SampleType? type)
        {
            if (!TargetAndAssaysDataLocked)
            {
                // A null type is accepted because the parameter is nullable.
                assayRule.SampleType = type;
                // The type is set before the settings service runs, because the service works from
                // the rule's new type. validateOperations makes the validation cover the rule's
                // operations too.
                TargetDetectionSettingsUpdateService.UpdateAssayRuleForChangedType(assayRule, GetTargetDetectionSettings());

                var validationResult = TargetDetectionSettingsValidationService.ValidateAssayRule(assayRule, validateOperations: true);
                RaiseValidationChangeEvent(validationResult);

                // The change is reported under the literal property name "Type".
                List<ChangedObject> changedObjects = new List<ChangedObject>
                        {
                            new ChangedObject(assayRule, DataChangedOperation.Updated, "Type")
                        };

                EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
                    new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
            }
        }
    }
}
