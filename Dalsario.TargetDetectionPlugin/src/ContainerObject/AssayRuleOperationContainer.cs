/*
 * View model for one operation row of an assay rule. It holds the operation, the UI flags that
 * AssayRuleContainer sets (buttons shown, add and remove enabled, conjunction shown) and the
 * target rules offered for selection. Changes to TargetRule and ConjunctionType go to the wizard
 * controller together with whether this row is the last actual target rule, which is derived from
 * ConjunctionTypeVisible. Other setters only store the value and raise a change notification when
 * it differs.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    public class AssayRuleOperationContainer : ContainerBase
    {
        /// <summary>
        /// TargetDetectionWizardController is needed to access assay rule validation
        /// </summary>
        private readonly ITargetDetectionWizardController ControllerWizard;
        /// <summary>
        /// Add starts enabled in the constructor, while the other flags start false and
        /// ApplicableTargetRulesValue stays null until it is assigned.
        /// </summary>
        private bool AddOperationButtonEnabledValue;
        private bool RemoveOperationButtonEnabledValue;
        private bool ButtonsVisibleValue;
        private bool ConjunctionTypeVisibleValue;
        private ObservableCollection<TargetRule> ApplicableTargetRulesValue;
        private AssayRuleOperation AssayRuleOperationValue;

        /// <summary>
        /// TargetRule and ConjunctionType read through the operation, so assayRuleOperation must
        /// not be null.
        /// </summary>
        public AssayRuleOperationContainer(ITargetDetectionWizardController wizardController, AssayRuleOperation assayRuleOperation)
        {
            ControllerWizard = wizardController;
            AssayRuleOperation = assayRuleOperation;

            AddOperationButtonEnabledValue = true;
        }
        public AssayRuleOperation AssayRuleOperation
        {
            get { return AssayRuleOperationValue; }
            set
            {
                if (AssayRuleOperationValue != value)
                {
                    AssayRuleOperationValue = value;
                    OnPropertyChanged("AssayRuleOperation");
                }
            }
        }

        public TargetRule TargetRule
        {
            get { return AssayRuleOperation.TargetRule; }
            set
            {
                if (AssayRuleOperation.TargetRule != value)
                {
                    // A row with its conjunction hidden is the last row, so for example setting
                    // the target rule on the bottom row tells the controller it is the last one.
                    bool lastActualTargetRule = !ConjunctionTypeVisible;
                    ControllerWizard.SetAssayRuleOperationTargetRule(AssayRuleOperation, value, lastActualTargetRule);
                    OnPropertyChanged("TargetRule");
                }
            }
        }

        public ConjunctionType ConjunctionType
        {
            get { return AssayRuleOperation.ConjunctionType; }
            set
            {
                if (AssayRuleOperation.ConjunctionType != value)
                {
                    // The row is reported as last when its conjunction is hidden or the new value
                    // is NONE; a middle row set to NONE therefore also counts as last.
                    bool lastActualTargetRule = (!ConjunctionTypeVisible || value == DataTypes.ConjunctionType.NONE);

                    ControllerWizard.SetAssayRuleOperationConjunctionType(AssayRuleOperation, value, lastActualTargetRule);
                }

                // Raised outside the comparison, so bindings are notified on every set, including
                // a set to the current value.
                OnPropertyChanged("ConjunctionType");
            }
        }

        public bool ButtonsVisible
        {
            get { return ButtonsVisibleValue; }
            set
            {
                if (ButtonsVisibleValue != value)
                {
                    ButtonsVisibleValue = value;
                    OnPropertyChanged("ButtonsVisible");
                }
            }
        }

        public bool AddOperationButtonEnabled
        {
            get { return AddOperationButtonEnabledValue; }
            set
            {
                if (AddOperationButtonEnabledValue != value)
                {
                    AddOperationButtonEnabledValue = value;
                    OnPropertyChanged("AddOperationButtonEnabled");
                }
            }
        }

        public bool RemoveOperationButtonEnabled
        {
            get { return RemoveOperationButtonEnabledValue; }
            set
            {
                if (RemoveOperationButtonEnabledValue != value)
                {
                    RemoveOperationButtonEnabledValue = value;
                    OnPropertyChanged("RemoveOperationButtonEnabled");
                }
            }
        }

        public bool ConjunctionTypeVisible
        {
            get { return ConjunctionTypeVisibleValue; }
            set
            {
                if (ConjunctionTypeVisibleValue != value)
                {
                    ConjunctionTypeVisibleValue = value;
                    OnPropertyChanged("ConjunctionTypeVisible");
                }
            }
        }

        public ObservableCollection<TargetRule> ApplicableTargetRules
        {
            get { return ApplicableTargetRulesValue; }
            set
            {
                // A newly fetched collection from UpdateApplicableTargetRules is a different
                // reference, so assigning it raises the notification.
                if (ApplicableTargetRulesValue != value)
                {
                    ApplicableTargetRulesValue = value;
                    OnPropertyChanged("ApplicableTargetRules");
                }
            }
        }

        /// <summary>
        /// Builds a new one-element list holding the current operation on every call.
        /// </summary>
        public override IList<ObjectModelBase> Entities
        {
            get
            {
                var list = new List<ObjectModelBase>();
                list.Add(this.AssayRuleOperation);

                return list;
            }
        }

        #region Overrides of ValidationViewModel

        /// <summary>
        /// Validation is always on for this row.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }
        #endregion
    }
}
