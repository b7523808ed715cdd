/*
 * Wraps one AssayRule for the wizard view and keeps a list of AssayRuleOperationContainer view
 * models in step with the rule's operations, setting each row's button and conjunction flags.
 * Setters never write to the rule themselves. They hand the new value to the wizard controller,
 * raise a change notification and, for assay or sample type, refresh every row's applicable target
 * rules. When RaisePropertyChanged reports "AssayRuleOperations", the list is first reconciled
 * with the rule, then button state is set, then conjunction visibility, because the later steps
 * set flags on whatever rows the list holds. The constants service supplies the operation cap that
 * disables adding.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.DataTypes;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Assay = Dalsario.TargetDetectionPlugin.ObjectModel.Assay;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    public class AssayRuleContainer : ContainerBase
    {
        /// <summary>
        /// The wrapped rule, set once in the constructor; every property getter reads through it,
        /// so the view shows whatever the rule currently holds.
        /// </summary>
        private readonly AssayRule mAssayRule;

        /// <summary>
        /// TargetDetectionWizardController is needed to access assay rule validation
        /// </summary>
        private readonly ITargetDetectionWizardController ControllerWizard;

        /// <summary>
        /// One row per operation, built in the rule's order at construction; rows added later by
        /// ManageAddedOrRemovedAssayRuleOperations are appended at the end rather than inserted at
        /// the operation's position.
        /// </summary>
        private readonly ObservableCollection<AssayRuleOperationContainer> mAssayRuleOperationContainers;

        /// <summary>
        /// Backing fields for AssaySelected and TypeSelected, changed only through their private
        /// setters.
        /// </summary>
        private bool AssaySelectedValue;
        private bool TypeSelectedValue;

        private readonly IConstantsService constants;
        /// <summary>
        /// assayRule is dereferenced right away, so it must not be null. The constants service is
        /// stored before InitializeAssayRuleOperationContainers runs because that method reads
        /// MaxTargetRulesInAssayRule, and the controller is stored first because every row is built
        /// with it.
        /// </summary>
        public AssayRuleContainer(AssayRule assayRule, ITargetDetectionWizardController wizardController, IConstantsService constantsService)

        {
            mAssayRule = assayRule;
            ControllerWizard = wizardController;

            constants = constantsService;

            mAssayRuleOperationContainers = new ObservableCollection<AssayRuleOperationContainer>();

            InitializeAssayRuleOperationContainers();

            // The flags start from the rule's state; for example, a rule loaded with an assay but
            // no sample type gives AssaySelected true and TypeSelected false.
            AssaySelected = (assayRule.Assay != null);
            TypeSelected = assayRule.SampleType.HasValue;

            UpdateValidation();
        }

        public AssayRule AssayRule
        {
            get { return mAssayRule; }
        }

        public SampleType? SampleType
        {
            get
            {
                return AssayRule.SampleType;
            }

            set
            {
                // Only a real change reaches the controller; after it, TypeSelected follows the
                // new value (null clears it), and every row's applicable target rules are
                // recomputed because they are fetched for this rule.
                var prevSampleType = AssayRule.SampleType;
                var newSampleType = value;

                if (prevSampleType != newSampleType)
                {
                    // The value is passed to the controller and not assigned here, so the getter
                    // returns whatever the rule holds once the controller has handled it.
                    ControllerWizard.SetAssayRuleType(AssayRule, value);
                    TypeSelected = value.HasValue;
                    OnPropertyChanged("SampleType");
                    UpdateApplicableTargetRules();
                }
            }
        }

        public Assay Assay
        {
            get
            {
                return AssayRule.Assay;
            }

            set
            {
                // Same pattern as SampleType: assigning null clears AssaySelected, and any change
                // refreshes the applicable target rules of all rows.
                if (AssayRule.Assay != value)
                {
                    ControllerWizard.SetAssayRuleAssay(AssayRule, value);
                    AssaySelected = (value != null);
                    OnPropertyChanged("Assay");
                    UpdateApplicableTargetRules();
                }
            }
        }

        public ObservableCollection<AssayRuleOperationContainer> AssayRuleOperationContainers
        {
            get { return mAssayRuleOperationContainers; }
        }

        public RgbColor Color
        {
            get { return AssayRule.Color; }
            set
            {
                // Color and Result are forwarded to the controller only when they differ, and
                // unlike assay and sample type they do not trigger a refresh of applicable target
                // rules.
                if (AssayRule.Color != value)
                {
                    ControllerWizard.SetAssayRuleColor(AssayRule, value);
                    OnPropertyChanged("Color");
                }
            }
        }

        public string Result
        {
            get { return AssayRule.Result; }
            set
            {
                if (AssayRule.Result != value)
                {
                    ControllerWizard.SetAssayRuleResult(AssayRule, value);
                    OnPropertyChanged("Result");
                }
            }
        }

        /// <summary>
        /// Read-only for the view: true while the rule has an assay, and TypeSelected likewise
        /// while it has a sample type.
        /// </summary>
        public bool AssaySelected
        {
            get { return AssaySelectedValue; }
            private set
            {
                if (AssaySelectedValue != value)
                {
                    AssaySelectedValue = value;
                    OnPropertyChanged("AssaySelected");
                }
            }
        }
        public bool TypeSelected
        {
            get { return TypeSelectedValue; }
            private set
            {
                if (TypeSelectedValue != value)
                {
                    TypeSelectedValue = value;
                    OnPropertyChanged("TypeSelected");
                }
            }
        }

        #region Private Methodes

        /// <summary>
        /// Initializes the container for the assayruleoperations.
        /// </summary>
        private void InitializeAssayRuleOperationContainers()
        {
            // With no operations, LastOrDefault gives null and the loop does not run, leaving the
            // list empty. Otherwise the last operation is found up front so each row can be tested
            // against it.
            var lastAssayruleOp = mAssayRule.AssayRuleOperations.LastOrDefault();
            foreach (var assayRuleOp in mAssayRule.AssayRuleOperations)
            {
                bool isLast = assayRuleOp.Equals(lastAssayruleOp);

                // Example with three operations and a maximum of 3: remove is disabled only on the
                // first row, the conjunction is shown on rows one and two, buttons show only on
                // row three, and add is disabled on all three because the count equals the
                // maximum.
                var newContainer = new AssayRuleOperationContainer(ControllerWizard, assayRuleOp)
                {
                    ConjunctionTypeVisible = !isLast,
                    ButtonsVisible = isLast,
                    RemoveOperationButtonEnabled = !assayRuleOp.Equals(mAssayRule.AssayRuleOperations.First()),
                    AddOperationButtonEnabled = mAssayRule.AssayRuleOperations.Count != constants.MaxTargetRulesInAssayRule
                };

                newContainer.UpdateValidation();
                newContainer.ApplicableTargetRules = ControllerWizard.GetApplicableTargetRules(mAssayRule);
                AssayRuleOperationContainers.Add(newContainer);
            }
        }

        #endregion

        /// <summary>
        /// Validation is always on for this container.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Builds a new one-element list holding the wrapped rule on every call.
        /// </summary>
        public override IList<ObjectModelBase> Entities
        {
            get
            {
                var list = new List<ObjectModelBase>();
                list.Add(this.mAssayRule);

                return list;
            }
        }

        public override void RaisePropertyChanged(IList<string> propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            foreach (var name in propertyName)
            {
                // If the name occurs more than once in the list, the three steps run once per
                // occurrence.
                if (name.Equals("AssayRuleOperations"))
                {
                    ManageAddedOrRemovedAssayRuleOperations();
                    ManageAssayRuleOperationButtons();
                    ManageAssayRuleConjunctionVisibility();
                }
            }
        }

        /// <summary>
        /// Manages the assay rule operations which are added or removed in the container.
        /// </summary>
        public void ManageAddedOrRemovedAssayRuleOperations()
        {
            // containerOps is a snapshot of the operations currently shown, taken before any row
            // is added, so rows created in the next loop are never considered for removal.
            var assayRuleOpsOfAssayRule = AssayRule.AssayRuleOperations;
            var containerOps = new ObservableCollection<AssayRuleOperation>();
            var containerOpsToBeRemoved = new ObservableCollection<AssayRuleOperationContainer>();

            foreach (var assayRuleOpContainer in AssayRuleOperationContainers)
            {
                containerOps.Add(assayRuleOpContainer.AssayRuleOperation);
            }

            foreach (var assayRuleOp in assayRuleOpsOfAssayRule)
            {   //if operation is missing in view add it
                if (!containerOps.Contains(assayRuleOp))
                {
                    // New rows get their applicable target rules but keep default flags, with add
                    // enabled from their constructor; the button and conjunction steps that follow
                    // in RaisePropertyChanged set the rest.
                    var newAssayRuleOpContainer =
                        new AssayRuleOperationContainer(ControllerWizard, assayRuleOp)
                        {
                            ApplicableTargetRules = ControllerWizard.GetApplicableTargetRules(AssayRule)
                        };
                    AssayRuleOperationContainers.Add(newAssayRuleOpContainer);
                }
            }

            foreach (var assayRuleOp in containerOps)
            {   //if operation is present in the view but missing in the container object remove it
                if (!assayRuleOpsOfAssayRule.Contains(assayRuleOp))
                {
                    var localAssayRuleOperation = assayRuleOp;
                    // Rows to drop are gathered first and removed in the loop below, because
                    // removing from AssayRuleOperationContainers while its Where query is being
                    // enumerated would throw.
                    foreach (var assayRuleOpCon in AssayRuleOperationContainers.Where(assayRuleOperationContainer => assayRuleOperationContainer.AssayRuleOperation == localAssayRuleOperation))
                    {
                        containerOpsToBeRemoved.Add(assayRuleOpCon);
                    }
                }
            }
            foreach (var assayRuleOp in containerOpsToBeRemoved)
            {
                AssayRuleOperationContainers.Remove(assayRuleOp);
            }
        }

        /// <summary>
        /// Manages the assay rule operation buttons which are added or removed in the container.
        /// </summary>
        public void ManageAssayRuleOperationButtons()
        {
            // Buttons are reset on every row so that only the last row ends up showing them.
            foreach (var assayRuleOpContainer in AssayRuleOperationContainers)
            {
                // Don't show any buttons on the (from top prespective) first elements.
                assayRuleOpContainer.ButtonsVisible = false;
            }

            // Guards Last(), which would throw on an empty list.
            if (mAssayRuleOperationContainers.Count > 0)
            {
                // But show buttons on the last (from top prespective) element.
                AssayRuleOperationContainers.Last().ButtonsVisible = true;
                // Goes through the row's ConjunctionType setter, which calls the controller only
                // if the value differs and then reports the operation as the last actual target
                // rule.
                mAssayRuleOperationContainers.Last().ConjunctionType = ConjunctionType.NONE;
            }

            if (AssayRuleOperationContainers.Count == 1)
            {
                // Disable the delete button if we have only one elemnt. This applys to two
                // cases:
                // a) "classic" mode. We have a new assay rule or a new assay rule operation.
                // b) The user already deleted all other assay rule operation. There is nothing to delete anymore
                mAssayRuleOperationContainers[0].RemoveOperationButtonEnabled = false;
            }
            else
            {
                // With two or more rows, every row can be removed, including the first.
                foreach (var assayRuleOperation in AssayRuleOperationContainers)
                {
                    assayRuleOperation.RemoveOperationButtonEnabled = true;
                }
            }

            // Only the last row's add flag is set here; the other rows keep theirs but have their
            // buttons hidden. Example: with a maximum of 5, five rows disable add on the last row
            // and four rows enable it.
            if (AssayRuleOperationContainers.Count == constants.MaxTargetRulesInAssayRule)
            {
                // Do not allow to add elements if we already have the maximum number
                // of target rules.
                mAssayRuleOperationContainers.Last().AddOperationButtonEnabled = false;
            }
            else
            {
                mAssayRuleOperationContainers.Last().AddOperationButtonEnabled = true;
            }
        }

        /// <summary>
        /// Manages the visibility of assay rule conjunctions.
        /// </summary>
        public void ManageAssayRuleConjunctionVisibility()
        {

            // With more than one row, every row first shows its conjunction and then the last is
            // hidden again, so three rows end up shown, shown, hidden; with one row only the
            // hiding step applies.
            if (AssayRuleOperationContainers.Count > 1)
            {
                foreach (var assayRuleOpContainer in AssayRuleOperationContainers)
                {
                    if (assayRuleOpContainer.ConjunctionTypeVisible == false)
                    {
                        assayRuleOpContainer.ConjunctionTypeVisible = true;
                    }
                }
            }

            if (AssayRuleOperationContainers.Count > 0)
            {
                AssayRuleOperationContainers.Last().ConjunctionTypeVisible = false;
            }
        }

        /// <summary>
        /// Replaces each row's list with a fresh result from the controller for the rule in its
        /// current state; called after the assay or sample type changes.
        /// </summary>
        public void UpdateApplicableTargetRules()
        {
            foreach (var container in AssayRuleOperationContainers)
            {
                container.ApplicableTargetRules = ControllerWizard.GetApplicableTargetRules(AssayRule);
            }
        }
    }
}
