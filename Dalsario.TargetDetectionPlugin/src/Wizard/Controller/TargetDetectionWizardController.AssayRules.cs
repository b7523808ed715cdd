/*
 * Edits the assay rules, their operations and the target rules held in
 * OriginalTargetDetectionSettings for the wizard. Most Set methods first check
 * TargetAndAssaysDataLocked. They then write the property, validate it through
 * TargetDetectionSettingsValidationService and pass the errors to RaiseValidationChangeEvent.
 * Changes go out as a WizardAnalysisDataChangedEvent that carries ChangedObject entries and
 * UniqueId. The add, remove, duplicate and move methods change the shared collections without
 * reading the lock. Operation validation takes an isLast flag, so adding or removing an operation
 * also revalidates the operation that is now last in its rule.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using Microsoft.Practices.Composite.Presentation.Events;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.Infrastructure.Converter;
using Dalsario.Infrastructure.Resources;
using Dalsario.TargetDetectionPlugin.Common;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Wizard.Events;

namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        #region Public Properties

        /// <summary>
        /// Read by the five Set methods only: when true, each returns before changing, validating
        /// or publishing anything. The add, remove, duplicate and move methods ignore it.
        /// </summary>
        public bool TargetAndAssaysDataLocked
        {
            get { return _targetAndAssaysDataLocked; }
            set { _targetAndAssaysDataLocked = value; }
        }

        #endregion

        /// <summary>
        /// The new assay is assigned before ValidateAssayRule runs, so validation sees the value
        /// just set. The event names the Assay property through PropertyHelper rather than a string
        /// literal.
        /// </summary>
        public void SetAssayRuleAssay(AssayRule assayRule, Assay assay)
        {
            if (TargetAndAssaysDataLocked) return;

            // Only the change from an assay to no assay clears the target rules. Each operation is
            // reset through SetAssayRuleOperationTargetRule, so every operation is validated and
            // published on its own before the assay itself becomes null. All of them are passed
            // isLast false, including the final one.
            if (assayRule.Assay != null && assay == null)
            {
                foreach (var assayRuleOperation in assayRule.AssayRuleOperations)
                {
                    // Reset the target rule for all assay rules
                    SetAssayRuleOperationTargetRule(assayRuleOperation, null, false);
                }
            }

            assayRule.Assay = assay;
            var validationErrors = TargetDetectionSettingsValidationService.ValidateAssayRule(assayRule, false);
            RaiseValidationChangeEvent(validationErrors);

            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRule,
                                                              DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName<AssayRule>(
                                                                  rule => rule.Assay))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// The caller supplies isLast, meaning whether this operation is the final one in its rule,
        /// and it is passed unchanged to ValidateAssayRuleOperation. The target rule is written
        /// before validation so the check sees it; null is accepted and clears the rule.
        /// </summary>
        public void SetAssayRuleOperationTargetRule(AssayRuleOperation assayRuleOperation, TargetRule targetRule, bool isLast)
        {
            if (TargetAndAssaysDataLocked) return;

            // Set
            assayRuleOperation.TargetRule = targetRule;
            var validationErrors = TargetDetectionSettingsValidationService.ValidateAssayRuleOperation(assayRuleOperation, isLast);
            RaiseValidationChangeEvent(validationErrors);

            // Publish
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRuleOperation,
                                                              DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName
                                                                  <AssayRuleOperation>(
                                                                      res => res.TargetRule))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// Follows the same lock, set, validate and publish order as
        /// SetAssayRuleOperationTargetRule, with isLast supplied by the caller in the same way.
        /// </summary>
        public void SetAssayRuleOperationConjunctionType(AssayRuleOperation assayRuleOperation, ConjunctionType conjunctionType, bool isLast)
        {
            if (TargetAndAssaysDataLocked) return;

            // Set
            assayRuleOperation.ConjunctionType = conjunctionType;
            var validationErrors = TargetDetectionSettingsValidationService.ValidateAssayRuleOperation(assayRuleOperation, isLast);
            RaiseValidationChangeEvent(validationErrors);

            // Publish
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRuleOperation,
                                                              DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName<AssayRuleOperation>(res => res.ConjunctionType))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }
        
        /// <summary>
        /// Only the color is written and published; no validation step runs for it.
        /// </summary>
        public void SetAssayRuleColor(AssayRule assayRule, Dalsario.ObjectModel.DataTypes.RgbColor color)
        {
            if (TargetAndAssaysDataLocked) return;

            assayRule.Color = color;

            var changedObjects = new List<ChangedObject>
                                     {
                                         new ChangedObject(assayRule, DataChangedOperation.Updated,
                                                           PropertyHelper.GetPropertyName
                                                               <AssayRule>(res => res.Color))
                                     };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// Only the property is written: no validation runs and no change event is published, so
        /// listeners are not told about the new result.
        /// </summary>
        public void SetAssayRuleResult(AssayRule assayRule, string result)
        {
            if (TargetAndAssaysDataLocked) return;

            assayRule.Result = result;
        }

        #region TargetRule
        /// <summary>
        /// The name is RuleString followed by numbAvailableRules + 1, formatted in the current
        /// culture. For example, passing 2 gives the suffix "3". The name comes only from the
        /// number passed in and is not compared with existing rule names.
        /// </summary>
        public void AddTargetRule(int numbAvailableRules)
        {
            // Set Target Rule
            var targetRuleName = (numbAvailableRules + 1).ToString(CultureInfo.CurrentCulture);
            var targetRule = new TargetRule { Name = Amplification.AmplificationResources.RuleString + targetRuleName };
            OriginalTargetDetectionSettings.TargetRules.Add(targetRule);

            // Publish
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(targetRule,
                                                              DataChangedOperation.Added)
                                        };
            // Unlike the Set methods, the change is published before the new rule is validated.
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));

            // Validate
            var validationErrors = TargetDetectionSettingsValidationService.ValidateTargetRules(targetRule);
            RaiseValidationChangeEvent(validationErrors);
        }

        /// <summary>
        /// Two entries are published for the same target rule: a Deleted entry, and an Updated
        /// entry that names AssayRuleOperation.TargetRule, so listeners can refresh operations that
        /// pointed at it. The operations themselves are not changed here.
        /// </summary>
        public void RemoveTargetRule(TargetRule targetRule)
        {
            OriginalTargetDetectionSettings.TargetRules.Remove(targetRule);

            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(targetRule,
                                                              DataChangedOperation.Deleted),
                                            new ChangedObject(targetRule,
                                                              DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName<
                                                                  AssayRuleOperation>(res => res.TargetRule))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }
        #endregion

        #region AssayRule

        /// <summary>
        /// The new rule starts with one empty operation. AddTargetRuleToAssayRule and
        /// RemoveTargetRuleFromAssayRule call Last() on the operation list, which throws on an
        /// empty list.
        /// </summary>
        public void AddAssayRule()
        {
            var newAssayRule = GetNewAssayRule();
            newAssayRule.AssayRuleOperations.Add(new AssayRuleOperation());
            OriginalTargetDetectionSettings.AssayRules.Add(newAssayRule);
            // Publishes the rule as Added, then validates it.
            UpdateAssayRule(newAssayRule);
        }

        /// <summary>
        /// Only the rule's own Deleted entry is published; no validation runs afterwards.
        /// </summary>
        public void RemoveAssayRule(AssayRule assayRule)
        {
            OriginalTargetDetectionSettings.AssayRules.Remove(assayRule);

            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRule, DataChangedOperation.Deleted)
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// The copy made by the AssayRule constructor is inserted directly after the original. For
        /// example, duplicating the rule at index 1 places the copy at index 2. If the rule is not
        /// in the list, IndexOf gives -1 and the copy goes to index 0.
        /// </summary>
        public void DuplicateAssayRule(AssayRule assayRule)
        {
            var index = OriginalTargetDetectionSettings.AssayRules.IndexOf(assayRule);
            var duplicate = new AssayRule(assayRule);
            OriginalTargetDetectionSettings.AssayRules.Insert(index + 1, duplicate);
            UpdateAssayRule(duplicate);
        }

        /// <summary>
        /// Shared by AddAssayRule and DuplicateAssayRule: it publishes the rule as Added under the
        /// Assay property name, then validates it with true as the second argument, where
        /// SetAssayRuleAssay passes false.
        /// </summary>
        private void UpdateAssayRule(AssayRule newAssayRule)
        {          
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(newAssayRule, DataChangedOperation.Added,
                                                              PropertyHelper.GetPropertyName
                                                                  <AssayRule>(res=>res.Assay))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));

            var validationErrors = TargetDetectionSettingsValidationService.ValidateAssayRule(newAssayRule, true);
            RaiseValidationChangeEvent(validationErrors);
        }

        /// <summary>
        /// The previous last operation is revalidated with isLast false, because once the new one
        /// is appended it is no longer the last; the new one is validated as the last. This throws
        /// if the rule has no operations.
        /// </summary>
        public void AddTargetRuleToAssayRule(AssayRule assayRule)
        {
            // This is read before the Add, so it holds the operation that was last until now.
            var lastRule = assayRule.AssayRuleOperations.Last();
            var newOperation = new AssayRuleOperation();
            assayRule.AssayRuleOperations.Add(newOperation);

            // The rule is reported as updated under its Assay property name, the same entry that
            // RemoveTargetRuleFromAssayRule sends.
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRule, DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName<AssayRule>(res=>res.Assay))
                                        };

            // Validate
            var validationErrors = TargetDetectionSettingsValidationService.ValidateAssayRuleOperation(lastRule, false);
            RaiseValidationChangeEvent(validationErrors);
            var newValidationErrors = TargetDetectionSettingsValidationService.ValidateAssayRuleOperation(newOperation, true);
            // The rule-level event is published between raising the two validation results, so the
            // previous operation's errors are raised before listeners hear of the change.
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
            RaiseValidationChangeEvent(newValidationErrors);

            // The second event names both editable properties of the new operation,
            // ConjunctionType and TargetRule, so views bound to either refresh.
            changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(newOperation, DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName
                                                                  <AssayRuleOperation>(res => res.ConjunctionType)),
                                            new ChangedObject(newOperation, DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName
                                                                  <AssayRuleOperation>(res => res.TargetRule))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }

        /// <summary>
        /// After the removal, Last() gives the operation that now ends the rule, and it is
        /// revalidated as last even when the removed operation was not the last one. If the rule
        /// becomes empty, for example after removing its only operation, Last() throws. By then the
        /// removal has already happened and nothing is published.
        /// </summary>
        public void RemoveTargetRuleFromAssayRule(AssayRule assayRule, AssayRuleOperation assayRuleOperation)
        {
            assayRule.AssayRuleOperations.Remove(assayRuleOperation);
            var last = assayRule.AssayRuleOperations.Last();

            // Validate
            var validationErrors = TargetDetectionSettingsValidationService.ValidateAssayRuleOperation(last, true);
            RaiseValidationChangeEvent(validationErrors);
            
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRule, DataChangedOperation.Updated,
                                                              PropertyHelper.GetPropertyName<AssayRule>(res=>res.Assay))
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));   
        }

        /// <summary>
        /// Moving up lowers the index by one and moving down raises it by one. For rules [A, B, C],
        /// moving B up moves it from index 1 to 0 and gives [B, A, C]. Moving the first rule up or
        /// the last rule down leads to an index outside the list, which ObservableCollection.Move
        /// rejects.
        /// </summary>
        public void MoveAssayRule(AssayRule assayRule, bool moveUp)
        {
            var assayRules = OriginalTargetDetectionSettings.AssayRules;
            var oldIndex = assayRules.IndexOf(assayRule);
            var newIndex = moveUp ? oldIndex - 1 : oldIndex + 1;
            assayRules.Move(oldIndex, newIndex);

            // The property name here is the literal "Sequence", not one taken from PropertyHelper.
            var changedObjects = new List<ChangedObject>
                                        {
                                            new ChangedObject(assayRule, DataChangedOperation.Updated,
                                                              "Sequence")
                                        };
            EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(new WizardAnalysisDataChangedEventArgs(changedObjects, UniqueId));
        }
        #endregion

        /// <summary>
        /// Picks a random color for a new rule from the color picker list. Random.Next(count)
        /// returns an index from 0 to count - 1, so every entry can be chosen; an empty list makes
        /// the indexing throw.
        /// </summary>
        private AssayRule GetNewAssayRule()
        {
            var assayRule = new AssayRule();
            var availableColors = ConstantsService.AvailableColorsForColorPicker;
            var colorToRgbColor = new ColorToRgbColorConverter();
            var randomGen = new Random();
            var colorItemIndex = randomGen.Next(availableColors.Count);
            var color = availableColors[colorItemIndex].Color;

            // The converter turns the WPF Color into an object, and the as-cast leaves Color null
            // if that object is not an RgbColor.
            Object gridRgbColor = colorToRgbColor.ConvertBack(color, null, null, null);
            assayRule.Color = gridRgbColor as Dalsario.ObjectModel.DataTypes.RgbColor;
            return assayRule;
        }

        /// <summary>
        /// Passes the rule and the target rules from GetTargetDetectionSettings() to
        /// AssayRuleInformationService and returns its collection as is.
        /// </summary>
        public ObservableCollection<TargetRule> GetApplicableTargetRules(AssayRule assayRule)
        {
            var applicableTargetRules = AssayRuleInformationService.GetApplicableTargetRules(assayRule, GetTargetDetectionSettings().TargetRules);
            return applicableTargetRules;
        }
    }
}
