/*
 * Wizard page that shows target rules and assay rules as container objects and lets the user add,
 * remove, duplicate, reorder and combine them. Every command only calls the wizard controller; the
 * container lists change only in OnRuleDataChanged, when a WizardAnalysisDataChangedEvent reports
 * an added, deleted or updated entity, or in ResetStep when the template changes. OnPrepare
 * subscribes to both events and OnRelease unsubscribes. On activation, ReloadChanges rebuilds the
 * lists from the controller's target detection settings. ReevaluateIsPageValid then sets the
 * information flags, the add-assay tooltip and IsPageValid from the validation service, but only
 * once useExistingExp has been set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Converters;
using Dalsario.TargetDetectionPlugin.Controls;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.Wizard.Events;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Resources;
using Labels = Dalsario.TargetDetectionPlugin.Resources.Labels;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using System.Collections.ObjectModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.TargetDetectionPlugin.Common;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// Enterprise Library marker for self-validation. Page validity is computed by
    /// ReevaluateIsPageValid, and the containers to check are listed by the Containers property.
    /// </summary>
    [HasSelfValidation]
    public class TargetDetectionTargetAndAssayRulesViewModel : DalsarioFixedPageViewModelBase, ITargetDetectionTargetAndAssayRulesViewModel, IFixedPageViewModel       
    {
        #region Private Fields
        private readonly IEventAggregator eventAggregator;
        private readonly ITargetDetectionWizardController controller;
        private readonly Dalsario.Infrastructure.Resources.IConstantsService infrastructureConstantService;
        private readonly Dalsario.TargetDetectionPlugin.Resources.IConstantsService constantsService;
        private readonly ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService;
        /// <summary>
        /// Changed only through the SelectedTargetRule setter. Unlike the assay selection, changing
        /// it has no side effects.
        /// </summary>
        private TargetRuleContainer selectedTargetRule;
        /// <summary>
        /// Drives the move-up and move-down buttons, and is the rule moved by the move commands.
        /// </summary>
        private AssayRuleContainer selectedAssayRule;
        private ObservableCollection<Target> availableTargets;
        private ObservableCollection<TargetRuleContainer> targetRuleContainers;
        private ObservableCollection<AssayRuleContainer> assayRuleContainers;
        /// <summary>
        /// Both "created" flags mirror whether the matching container list is non-empty.
        /// ReevaluateIsPageValid sets them.
        /// </summary>
        private bool targetRulesCreated;
        private bool assayRulesCreated;
        /// <summary>
        /// Both move flags are recomputed by ManageMoveButtonEnabling from the selected assay
        /// rule's position.
        /// </summary>
        private bool moveUpButtonEnabled = false;
        private bool moveDownButtonEnabled = false;
        /// <summary>
        /// Both "invalid" flags are used only for display and are forced to false when the matching
        /// list is empty. IsPageValid is computed separately.
        /// </summary>
        private bool isAnyAssayRuleInvalid = false;
        private bool isAnyTargetRuleInvalid = false;
        /// <summary>
        /// Both add flags start true. They become false when a list's count equals
        /// MaxTargetAssayRules, and the commands' can-execute callbacks read them.
        /// </summary>
        private bool canAddTargetRule = true;
        private bool canAddAssayRule = true;
        /// <summary>
        /// Gate for ReevaluateIsPageValid. While it is false, no validation runs. It becomes true
        /// on activation (or on prepare with an existing experiment) and false again in ResetStep.
        /// </summary>
        private bool useExistingExp;
        /// <summary>
        /// Null while an assay rule may be added. Otherwise it holds a label that explains why not.
        /// </summary>
        private string addAssayToolTip;
        /// <summary>
        /// These lookup lists are built once by LoadData, apart from AvailableAssays and
        /// AvailableTargetRules, which ReloadChanges refreshes.
        /// </summary>
        private ObservableCollection<SampleType> targetRuleSampleTypes;
        private ObservableCollection<SampleType> assayRuleSampleTypes;
        private ObservableCollection<Rule> rules;
        private ObservableCollection<Assay> availableAssays;
        private ObservableCollection<Dalsario.TargetDetectionPlugin.ObjectModel.TargetRule> availableTargetRules;
        private ObservableCollection<ConjunctionType> conjunctionTypes;

        #endregion
        #region Constructor

        /// <summary>
        /// Builds the commands and the fixed lookup lists only. Nothing is read from the
        /// controller's settings until OnPrepare or OnActivate.
        /// </summary>
        public TargetDetectionTargetAndAssayRulesViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController, ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService, Dalsario.TargetDetectionPlugin.Resources.IConstantsService constantsService, Dalsario.Infrastructure.Resources.IConstantsService infrastructureConstantService)
            : base(container, eventAggregator)
        {
            canAddTargetRule = true;
            this.canAddAssayRule = true;
            // A resource key is assigned rather than display text.
            this.DisplayName = "Step_TargetAndAssayRules_lbl";
            this.eventAggregator = eventAggregator;

            this.targetDetectionSettingsValidationService = targetDetectionSettingsValidationService;
            this.controller = wizardController;

            this.infrastructureConstantService = infrastructureConstantService;
            this.constantsService = constantsService;

            // The backing field is already null here, so the setter's equality check makes this
            // raise no change notification.
            AddAssayToolTip = null;

            // Commands are created before LoadData, and both run before any event subscription
            // exists.
            CreateLocalCommands();
            LoadData();

        }
        #endregion
        #region Public overrides for Activate and Release

        /// <summary>
        /// Called if the page has been prepared and before navigating.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            
            // Matched by the two Unsubscribe calls in OnRelease. From here on, controller changes
            // reach OnRuleDataChanged and template switches reach OnTemplateChanged.
            eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Subscribe(OnRuleDataChanged);
            eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Subscribe(OnTemplateChanged);
            // For an existing experiment, the rules are loaded and validated during prepare, so
            // IsPageValid reflects them before the page is first activated.
            if (controller.UseExistingExperiment)
           {
               useExistingExp = true;
                ReloadChanges();
                ReevaluateIsPageValid();
            }
        }


        /// <summary>
        /// If the page is activated (navigated to), this method is called.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // Set unconditionally, so from the first activation on, ReevaluateIsPageValid always
            // validates, whether or not an existing experiment is used.
            useExistingExp = true;
            // Loading must come before validation, because ReevaluateIsPageValid reads the
            // container lists that ReloadChanges fills.
            ReloadChanges();
            ReevaluateIsPageValid();
        }


        /// <summary>
        /// Called if the wizard navigator releases this page.
        /// Unsubscribes the view model events from the event aggregator.
        /// </summary>
        protected override void OnRelease()
        {
            // Sets the controller's lock flag on leaving the page. ReloadChanges clears it again
            // on the next prepare or activation.
            controller.TargetAndAssaysDataLocked = true;
            eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Unsubscribe(OnRuleDataChanged);
            eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Unsubscribe(OnTemplateChanged);
            base.OnRelease();
        }


        #endregion
        #region ViewModel Properties

        #region Public Properties

        /// <summary>
        /// Bound tooltip for adding an assay rule. ReevaluateIsPageValid chooses between null, the
        /// no-target-rule label and the maximum-reached label.
        /// </summary>
        public string AddAssayToolTip
        {
            get
            {
                return addAssayToolTip;
            }
            private set
            {
                if (addAssayToolTip != value)
                {
                    addAssayToolTip = value;
                    this.OnPropertyChanged("AddAssayToolTip");
                }
            }
        }

        public bool IsAnyTargetRuleInvalid
        {
            get
            {
                return isAnyTargetRuleInvalid;
            }
            set
            {
                if (isAnyTargetRuleInvalid != value)
                {
                    isAnyTargetRuleInvalid = value;
                    this.OnPropertyChanged("IsAnyTargetRuleInvalid");
                }
            }
        }

        public TargetRuleContainer SelectedTargetRule
        {
            get
            {
                return selectedTargetRule;
            }
            set
            {
                if (selectedTargetRule != value)
                {
                    selectedTargetRule = value;
                    this.OnPropertyChanged("SelectedTargetRule");
                }
            }
        }

        /// <summary>
        /// Besides notifying, the setter recalculates the move buttons, so selecting the first or
        /// last rule immediately disables the matching direction.
        /// </summary>
        public AssayRuleContainer SelectedAssayRule
        {
            get
            {
                return selectedAssayRule;
            }
            set
            {
                if (selectedAssayRule != value)
                {

                    selectedAssayRule = value;
                    ManageMoveButtonEnabling();
                    this.OnPropertyChanged("SelectedAssayRule");
                }
            }
        }

        /// <summary>
        /// Also announces TargetRulesInformationBoxShown, because that property is derived from
        /// this one and has no backing field of its own.
        /// </summary>
        public bool TargetRulesCreated
        {
            get
            {
                return targetRulesCreated;
            }
            set
            {
                if (targetRulesCreated != value)
                {
                    targetRulesCreated = value;
                    this.OnPropertyChanged("TargetRulesCreated");
                    this.OnPropertyChanged("TargetRulesInformationBoxShown");
                }

            }
        }

        /// <summary>
        /// Inverse of TargetRulesCreated. The box is shown exactly while no target rule container
        /// exists.
        /// </summary>
        public bool TargetRulesInformationBoxShown
        {
            get
            {
                return !TargetRulesCreated;
            }
        }

        public bool AssayRulesCreated
        {
            get
            {
                return assayRulesCreated;
            }
            set
            {
                if (assayRulesCreated != value)
                {
                    assayRulesCreated = value;
                    this.OnPropertyChanged("AssayRulesCreated");
                }
            }
        }

        /// <summary>
        /// Replaced only by LoadData. Later changes are made in place by the event handler,
        /// RenameAllRules callers and ResetStep.
        /// </summary>
        public ObservableCollection<TargetRuleContainer> TargetRuleContainers
        {
            get
            {
                return targetRuleContainers;
            }
            set
            {
                if (targetRuleContainers != value)
                {
                    targetRuleContainers = value;

                    this.OnPropertyChanged("TargetRuleContainers");
                }
            }
        }

        /// <summary>
        /// Replaced as a whole by LoadExistingAssayRules on each reload. Between reloads it is
        /// edited in place by OnRuleDataChanged and UpdateProperties.
        /// </summary>
        public ObservableCollection<AssayRuleContainer> AssayRuleContainers
        {
            get
            {
                return assayRuleContainers;
            }
            set
            {
                if (assayRuleContainers != value)
                {
                    assayRuleContainers = value;

                    this.OnPropertyChanged("AssayRuleContainers");
                }
            }
        }

        /// <summary>
        /// Recomputed by GetAllAssayTargets on every reload.
        /// </summary>
        public ObservableCollection<Target> AvailableTargets
        {
            get
            {
                return availableTargets;
            }
            set
            {
                if (availableTargets != value)
                {
                    availableTargets = value;
                    this.OnPropertyChanged("AvailableTargets");
                }
            }
        }

        /// <summary>
        /// Contains every SampleType value, including NotInUse, which the assay list leaves out.
        /// </summary>
        public ObservableCollection<SampleType> TargetRuleSampleTypes
        {
            get { return targetRuleSampleTypes; }
            private set { targetRuleSampleTypes = value; }
        }

        public ObservableCollection<SampleType> AssayRuleSampleTypes
        {
            get { return assayRuleSampleTypes; }
            private set { assayRuleSampleTypes = value; }
        }

        public ObservableCollection<Rule> Rules
        {
            get { return rules; }
            private set { rules = value; }
        }

        /// <summary>
        /// Replaced in each ReloadChanges by the controller's assay collection.
        /// </summary>
        public ObservableCollection<Assay> AvailableAssays
        {
            get { return availableAssays; }
            private set { availableAssays = value; }
        }

        /// <summary>
        /// Created lazily by LoadAvailableTargetRules, which raises this property's change
        /// notification itself because the setter does not.
        /// </summary>
        public ObservableCollection<Dalsario.TargetDetectionPlugin.ObjectModel.TargetRule> AvailableTargetRules
        {
            get { return availableTargetRules; }
            private set { availableTargetRules = value; }
        }

        /// <summary>
        /// Contains only AND and OR, in that order.
        /// </summary>
        public ObservableCollection<ConjunctionType> ConjunctionTypes
        {
            get { return conjunctionTypes; }
            private set { conjunctionTypes = value; }
        }

        public bool MoveUpButtonEnabled
        {
            get
            {
                return moveUpButtonEnabled;
            }
            set
            {
                if (moveUpButtonEnabled != value)
                {
                    moveUpButtonEnabled = value;
                    this.OnPropertyChanged("MoveUpButtonEnabled");
                }
            }
        }

        public bool MoveDownButtonEnabled
        {
            get
            {
                return moveDownButtonEnabled;
            }
            set
            {
                if (moveDownButtonEnabled != value)
                {
                    moveDownButtonEnabled = value;
                    this.OnPropertyChanged("MoveDownButtonEnabled");
                }
            }
        }

        public bool IsAnyAssayRuleInvalid
        {
            get
            {
                return isAnyAssayRuleInvalid;
            }
            set
            {
                if (isAnyAssayRuleInvalid != value)
                {
                    isAnyAssayRuleInvalid = value;
                    this.OnPropertyChanged("IsAnyAssayRuleInvalid");
                }
            }
        }

        /// <summary>
        /// Read through from the infrastructure constants service on every get. No copy is kept.
        /// </summary>
        public ObservableCollection<Xceed.Wpf.Toolkit.ColorItem> AvailableColors
        {
            get
            {
                return infrastructureConstantService.AvailableColorsForColorPicker;
            }
        }
        public ObservableCollection<Xceed.Wpf.Toolkit.ColorItem> StandardColors
        {
            get
            {
                return infrastructureConstantService.StandardColorsForColorPicker;
            }
        }

        /// <summary>
        /// Read through its backing field by CanAddNewTargetRuleCommandExecute.
        /// VerifyMaxNumberOfTargetRules is the only method that recomputes it.
        /// </summary>
        public bool CanAddTargetRule
        {
            get
            {
                return canAddTargetRule;
            }
            set
            {
                if (canAddTargetRule != value)
                {
                    canAddTargetRule = value;
                    OnPropertyChanged("CanAddTargetRule");
                }
            }
        }
        /// <summary>
        /// Shared by the add and duplicate assay commands, since both create one more rule.
        /// </summary>
        public bool CanAddAssayRule
        {
            get
            {
                return canAddAssayRule;
            }
            set
            {
                if (canAddAssayRule != value)
                {
                    canAddAssayRule = value;
                    this.OnPropertyChanged("CanAddAssayRule");
                }
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Fills the list properties with enum values, in the order Enum.GetValues returns them
        /// (ascending underlying value).
        /// </summary>
        private void LoadData()
        {
            TargetRuleContainers = new ObservableCollection<TargetRuleContainer>();
            AssayRuleContainers = new ObservableCollection<AssayRuleContainer>();

            TargetRuleSampleTypes = new ObservableCollection<SampleType>();
            // Target rules may choose any sample type.
            TargetRuleSampleTypes.AddRange((SampleType[])Enum.GetValues(typeof(SampleType)));

            AssayRuleSampleTypes = new ObservableCollection<SampleType>();
            foreach (SampleType sampleType in (SampleType[])Enum.GetValues(typeof(SampleType)))
            {
                // Assay rules may not choose NotInUse, so this list has one fewer entry than
                // TargetRuleSampleTypes.
                if (sampleType != SampleType.NotInUse)
                {
                    AssayRuleSampleTypes.Add(sampleType);
                }
            }

            Rules = new ObservableCollection<Rule>();
            foreach (Dalsario.TargetDetectionPlugin.DataTypes.Rule rule in (Dalsario.TargetDetectionPlugin.DataTypes.Rule[])Enum.GetValues(typeof(Dalsario.TargetDetectionPlugin.DataTypes.Rule)))
            {
                Rules.Add(rule);
            }

            // The conjunctions are built in a local list and assigned in one step.
            ObservableCollection<ConjunctionType> tempConjunctionTypes = new System.Collections.ObjectModel.ObservableCollection<ConjunctionType>();
            tempConjunctionTypes.Add(ConjunctionType.AND);
            tempConjunctionTypes.Add(ConjunctionType.OR);
            ConjunctionTypes = tempConjunctionTypes;

        }

        //for back navigation 
        
        private void LoadExistingTargetRules()
        {
            // Merges the controller's target rules into the existing containers, in settings
            // order. On a first visit the list is empty, so every rule gets a container. Once a
            // settings rule is found that already has a container, the method returns at once,
            // leaving later rules and the add limit unchanged.
            ObservableCollection<TargetRule> setTargetRuleCollection = controller.GetTargetDetectionSettings().TargetRules;

            ObservableCollection<TargetRule> existingTargetRules = new ObservableCollection<TargetRule>();

            if (TargetRuleContainers != null)
            {
                foreach (TargetRuleContainer uct in TargetRuleContainers)
                {
                    // Snapshot of the rules that already have containers. Contains on it uses the
                    // rules' own equality.
                    existingTargetRules.Add(uct.TargetRule);
                }
                if (setTargetRuleCollection != null)
                {
                    foreach (TargetRule tr in setTargetRuleCollection)
                    {
                        if (existingTargetRules.Contains(tr))
                        {
                            return;
                        }
                        else
                        {
                                            // Rules loaded from settings get
                                            // IsSampleTypeAssignedOnce and RuleSetOnce set before
                                            // UpdateValidation runs. Containers created by the
                                            // Added event path keep their defaults instead.
                                            TargetRuleContainer targetRuleContainer =new TargetRuleContainer(controller) {

                                                TargetRule = tr, IsSampleTypeAssignedOnce = true, RuleSetOnce = true}
 ;
                            targetRuleContainer.UpdateValidation();
                            TargetRuleContainers.Add(targetRuleContainer);
                        }
                    }

                }
                VerifyMaxNumberOfTargetRules();
            }
        }
        /// <summary>
        /// Loads existing asay rules when page is navigated back
        /// </summary>
        public void LoadExistingAssayRules()
        {
            // Assay containers are always rebuilt from scratch in settings order. The whole
            // collection is swapped, so the setter raises the AssayRuleContainers change once.
            ObservableCollection<AssayRule> ExistingAssayRules = controller.GetTargetDetectionSettings().AssayRules;
            ObservableCollection<AssayRuleContainer> assayRuleContainers = new ObservableCollection<AssayRuleContainer>();
            foreach (AssayRule ar in ExistingAssayRules)
            {
                assayRuleContainers.Add(new AssayRuleContainer(ar, controller, constantsService));
            }
            AssayRuleContainers = assayRuleContainers;
            // Re-applies the add limit, so the add and duplicate buttons match the reloaded count.
            VerifyMaxNumberOfAssayRules();
        }
        /// <summary>
        /// Only adds target rules that are missing; entries are removed elsewhere, by the Deleted
        /// branch of OnRuleDataChanged. Contains uses the rules' own equality, so a rule seen on an
        /// earlier call is not added twice.
        /// </summary>
        private void LoadAvailableTargetRules()
        {
            if (AvailableTargetRules == null)
            {
                AvailableTargetRules = new ObservableCollection<Dalsario.TargetDetectionPlugin.ObjectModel.TargetRule>();
            }
            foreach (TargetRuleContainer tc in TargetRuleContainers)
            {
                if (!AvailableTargetRules.Contains(tc.TargetRule))
                {
                    AvailableTargetRules.Add(tc.TargetRule);
                }
            }
            // Raised explicitly because the list object may be unchanged and its setter has no
            // notification.
            this.OnPropertyChanged("AvailableTargetRules");
        }

        /// <summary>
        /// Returns the distinct targets of the selected assays that also occur in the experiment,
        /// ordered as the experiment lists them. For example, assays {T1,T2} and {T2,T3} with
        /// experiment targets T3,T1,T4 give T3,T1.
        /// </summary>
        private ObservableCollection<Target> GetAllAssayTargets()
        {
            ObservableCollection<Target> assayTargets, experimentTargets;
            ObservableCollection<Assay> assays;
            ObservableCollection<Target> tempTargetList = new ObservableCollection<Target>();
            assayTargets = new ObservableCollection<Target>();
            experimentTargets = controller.Experiment.Targets;
            assays = controller.GetTargetDetectionSettings().Assays;
            // The Where is evaluated lazily while tempTargetList grows. A target added earlier in
            // this loop is therefore skipped, which removes duplicates across assays.
            foreach (Target tempTarget in assays.SelectMany(assay => assay.Targets.Where(target => !tempTargetList.Contains(target))))
            {
                tempTargetList.Add(tempTarget);
            }
            // For each experiment target, the matching assay targets are taken. A target listed
            // twice in the experiment would appear twice in the result.
            foreach (Target tempTarget in experimentTargets.SelectMany(existingTarget => tempTargetList.Where(target => existingTarget.Equals(target))))
            {
                assayTargets.Add(tempTarget);
            }
            return assayTargets;
            
        }

        /// <summary>
        /// Renumbers every target rule by its 1-based position. The second space-separated word of
        /// the current name is replaced with the index, and the words are rejoined with
        /// Labels.Space.
        /// </summary>
        private void RenameAllRules()
        {
            int tempIndex = 1;
            foreach (TargetRuleContainer targetContainer in TargetRuleContainers)
            {

                // For example, a name whose words are Rule and 3, at position 2, becomes Rule,
                // then Labels.Space, then 2. A one-word name has no second word and keeps its
                // text.
                String[] strArray = targetContainer.Name.Split(' ');
                if (strArray.Length > 1)
                    strArray[1] = tempIndex.ToString();
                string tempAssayName = strArray[0];
                for (int i = 1; i < strArray.Length; i++)
                {
                    tempAssayName = tempAssayName + Labels.Space + strArray[i];
                }
                // The new name goes through the controller rather than the container, so the
                // settings object holds the renamed rule.
                controller.SetTargetRuleName(targetContainer.TargetRule, tempAssayName);

                tempIndex++;
            }
        }


        /// <summary>
        /// Mirrors each changed entity reported by the controller into this page. Target rules,
        /// assay rules and assay rule operations are handled by separate checks, and every handled
        /// change ends with a call to ReevaluateIsPageValid.
        /// </summary>
        private void OnRuleDataChanged(DataChangedEventArgs args)
        {
            foreach (ChangedObject co in args.DataChangedObjects)
            {
                if (co.Entity != null)
                {
                    if (co.Entity is TargetRule)
                    {
                        TargetRuleContainer targetRuleContainer;
                        TargetRule tr = co.Entity as TargetRule;
                        switch (co.Operation)
                        {
                            case DataChangedOperation.Deleted:
                                // The container is located by rule equality. After removal, the
                                // rule is also dropped from the assay-side choice list, and the
                                // remaining rules are renumbered to close the gap.
                                var targetRuleDelete = TargetRuleContainers.First(t => t.TargetRule.Equals(tr));
                                if (TargetRuleContainers.Contains(targetRuleDelete))
                                {
                                    TargetRuleContainers.Remove(targetRuleDelete);
                                    AvailableTargetRules.Remove(targetRuleDelete.TargetRule);
                                    RenameAllRules();
                                }
                                break;
                            case DataChangedOperation.Added:
                                // New target containers are appended at the end, matching the
                                // index OnAddNewTargetRuleCommand passes to the controller.
                                targetRuleContainer = new TargetRuleContainer(controller) { TargetRule = tr };
                                this.TargetRuleContainers.Add(targetRuleContainer);
                                break;
                            case DataChangedOperation.Updated:
                                UpdateProperties(co);
                                break;
                        }
                        // Runs after every target rule change, so an added rule becomes selectable
                        // in assay rules.
                        LoadAvailableTargetRules();
                        ReevaluateIsPageValid();
                    }

                    if (co.Entity is AssayRule)
                    {
                        AssayRule ar = (AssayRule)co.Entity;
                        switch (co.Operation)
                        {
                            case DataChangedOperation.Deleted:
                                // Removing a container can make a different rule the first or last
                                // one, so the move buttons are recalculated.
                                var assayContainerDelete = AssayRuleContainers.First(t => t.AssayRule.Equals(ar));
                                if (AssayRuleContainers.Contains(assayContainerDelete))
                                {
                                    AssayRuleContainers.Remove(assayContainerDelete);
                                    ManageMoveButtonEnabling();
                                }
                                break;
                            case DataChangedOperation.Added:
                                AssayRuleContainer assayRuleContainer = new AssayRuleContainer(ar, controller, constantsService);
                                // Inserted at the rule's index in the settings, so the two lists
                                // stay in the same order. For example, settings A, X, B put the
                                // new X container at index 1.
                                int enteredIndex = controller.GetTargetDetectionSettings().AssayRules.IndexOf(ar);
                                this.AssayRuleContainers.Insert(enteredIndex, assayRuleContainer);
                                // The new rule becomes the selection, whose setter already updates
                                // the move buttons.
                                SelectedAssayRule = assayRuleContainer;
                                UpdateProperties(co);
                                ManageMoveButtonEnabling();
                                break;
                            case DataChangedOperation.Updated:
                                UpdateProperties(co);
                                break;
                        }
                        ReevaluateIsPageValid();
                    }

                    // For operations, only Updated is handled. Validity is still re-evaluated for
                    // every operation change.
                    if (co.Entity is AssayRuleOperation)
                    {
                        switch (co.Operation)
                        {
                            case DataChangedOperation.Updated:
                                UpdateProperties(co);
                                break;
                        }
                        ReevaluateIsPageValid();
                    }
                }

            }
        }


        /// <summary>
        /// A template switch clears both container lists without calling the controller, and turns
        /// validation off until the next activation.
        /// </summary>
        private void OnTemplateChanged(EmptyEventArgument empty)
        {
            ResetStep();
        }

        /// <summary>
        /// Forwards the changed property names to the containers showing the changed entity, so
        /// their bindings refresh. Some changes also fan out to other containers.
        /// </summary>
        private void UpdateProperties(ChangedObject obj)
        {
            if (obj.Entity is TargetRule)
            {
                foreach (TargetRuleContainer c in TargetRuleContainers.Where(c => c.TargetRule == obj.Entity))
                {
                    c.RaisePropertyChanged(obj.Parameters);
                }
            }

            // A target rule rename makes every assay container rebuild its applicable target
            // rules.
            if ((obj.Entity is TargetRule) && obj.Parameters.Contains("Name"))
            {
                foreach (AssayRuleContainer ac in AssayRuleContainers)
                {
                    ac.UpdateApplicableTargetRules();
                }
            }

            // A change of a target rule's Target is re-raised on every assay rule operation
            // container, whichever rule each one refers to.
            if (obj.Entity is TargetRule && obj.Parameters.Contains(Ralsatra.ApplicationFramework.Foundation.Utility.PropertyHelper.GetPropertyName<Dalsario.TargetDetectionPlugin.ObjectModel.TargetRule>(t => t.Target)))
            {
                foreach (AssayRuleContainer ac in AssayRuleContainers)
                {
                    foreach (AssayRuleOperationContainer aroc in ac.AssayRuleOperationContainers)
                    {
                        aroc.RaisePropertyChanged(obj.Parameters);
                    }
                }
            }

            if (obj.Entity is AssayRule)
            {
                // For an assay rule, only the first parameter name is checked. A Name update is
                // handled by re-sorting the containers to the settings order, not by refreshing a
                // single container.
                if (obj.Parameters[0].Equals("Name"))
                {
                    ObservableCollection<AssayRule> temporyAssayRuleCollection = controller.GetTargetDetectionSettings().AssayRules;
                    int assayRuleCount = temporyAssayRuleCollection.Count;
                    // Selection-style reordering: a mismatch at index i is fixed by finding that
                    // rule further down and moving it up. For example, settings A,C,B and
                    // containers A,B,C become A,C,B in one move at i=1. The container list must be
                    // at least as long as the settings list.
                    for (int i = 0; i < assayRuleCount; i++)
                    {
                        if (temporyAssayRuleCollection[i] != AssayRuleContainers[i].AssayRule)
                        {
                            for (int j = i; j < assayRuleCount; j++)
                            {
                                if (temporyAssayRuleCollection[i] == AssayRuleContainers[j].AssayRule)
                                {
                                    // The controller's lock flag is raised only for the duration
                                    // of the Move, and is cleared afterwards whatever its earlier
                                    // value was.
                                    controller.TargetAndAssaysDataLocked = true;
                                    AssayRuleContainers.Move(j, i);
                                    controller.TargetAndAssaysDataLocked = false;
                                    ManageMoveButtonEnabling();
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any assay rule update other than Name is forwarded only to the container of
                    // that rule.
                    foreach (AssayRuleContainer c in AssayRuleContainers.Where(c => c.AssayRule == obj.Entity))
                    {
                        c.RaisePropertyChanged(obj.Parameters);
                    }
                }
            }


            if (obj.Entity is AssayRuleOperation)
            {
                foreach (AssayRuleContainer ac in AssayRuleContainers)
                {
                    // Operations are searched in every assay container, because the event does not
                    // name the owning rule.
                    foreach (AssayRuleOperationContainer operation in ac.AssayRuleOperationContainers.Where(operation => operation.AssayRuleOperation == obj.Entity))
                    {
                        operation.RaisePropertyChanged(obj.Parameters);
                    }
                }
            }
        }

        private void ResetStep()
        {
            TargetRuleContainers.Clear();
            AssayRuleContainers.Clear();
            useExistingExp = false;
            // With validation gated off, the page is reported valid until ReevaluateIsPageValid
            // runs again after activation.
            IsPageValid = true;
        }

        /// <summary>
        /// The buttons depend on the selected rule's position. For example, with A,B,C, selecting A
        /// enables only down, selecting C only up, and a single rule disables both.
        /// </summary>
        public void ManageMoveButtonEnabling()
        {
            if (SelectedAssayRule != null)
            {
                MoveDownButtonEnabled = AssayRuleContainers.Last() != SelectedAssayRule;
                MoveUpButtonEnabled = AssayRuleContainers.First() != SelectedAssayRule;
            }
            else
            {
                MoveDownButtonEnabled = false;
                MoveUpButtonEnabled = false;
            }
        }
        public void VerifyMaxNumberOfTargetRules()
        {
            var maxNumberOfRules = constantsService.MaxTargetAssayRules;
            // Compares with equality, so the add flag is false only at exactly the maximum. For
            // example, with a maximum of N, a count of N gives false and a count of N-1 gives
            // true.
            if (TargetRuleContainers.Count == maxNumberOfRules)
            {
                CanAddTargetRule = false; 
            }
            else
            {
                CanAddTargetRule = true; 
            }
            // Makes the add button re-query CanAddNewTargetRuleCommandExecute with the new flag.
            AddNewTargetRuleCommand.RaiseCanExecuteChanged();
        }


        public void VerifyMaxNumberOfAssayRules()
        {

            var maxNumberOfRules = constantsService.MaxTargetAssayRules;
                if (AssayRuleContainers.Count == maxNumberOfRules)
                {
                    CanAddAssayRule = false;
                }
                else
                {
                    CanAddAssayRule = true;
                }
                AddNewAssayRuleCommand.RaiseCanExecuteChanged();
                // Duplicating also adds a rule, so its button follows the same limit.
                DuplicateAssayRuleCommand.RaiseCanExecuteChanged();


        }



        #endregion
        #region DalsarioPageViewModelBase Implementations
        public override bool CanNavigateDirectlyToPage
        {
            get { return false; }
        }

        public override string StepLabel
        {
            get
            {
                return Labels.Wizard_TargetAndAssayRules_Step_Name_lbl;
            }
        }

        /// <summary>
        /// Flattens all containers into one list: target rule containers first, then assay rule
        /// containers, then each assay rule's operation containers in assay order.
        /// </summary>
        protected override IEnumerable<ContainerBase> Containers
        {
            get
            {
                List<ContainerBase> containers = new List<ContainerBase>(TargetRuleContainers);
                List<ContainerBase> assayContainers = new List<ContainerBase>(AssayRuleContainers);
                List<ContainerBase> assayOperationContainers = new List<ContainerBase>();
                foreach (var assayContainer in AssayRuleContainers)
                {
                    foreach (AssayRuleOperationContainer assayOperationContainer in assayContainer.AssayRuleOperationContainers)
                    {
                        assayOperationContainers.Add(assayOperationContainer);
                    }
                }
                containers.AddRange(assayContainers);
                containers.AddRange(assayOperationContainers);
                return containers;
            }
        }

        /// <summary>
        /// Validation is on for this page at all times. Whether results are used is gated instead
        /// by useExistingExp in ReevaluateIsPageValid.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Recomputes the display flags, the add-assay tooltip and IsPageValid. IsPageValid comes
        /// only from the validation service's two results; the created and invalid flags just
        /// decide what is shown.
        /// </summary>
        public void ReevaluateIsPageValid()
        {
            //ReInitialization is required when new experiment is used and previously data  existed in this page.
            if (!useExistingExp)
            {
                return;
            }
           if (TargetRuleContainers != null)
                {
                    TargetRulesCreated = (TargetRuleContainers.Count > 0);
                }
            

           if (AssayRuleContainers != null)
                {
                    AssayRulesCreated = (AssayRuleContainers.Count > 0);
                }

            // Both lists go to the validation service, even when empty. How an empty list is
            // judged is therefore decided there.
            bool targetRuleValidation = targetDetectionSettingsValidationService.ValidateIfTargetRulesPageValid(TargetRuleContainers);
            bool assayRuleValidation = targetDetectionSettingsValidationService.ValidateIfAssayRulesPageValid(AssayRuleContainers);

            if (!AssayRulesCreated)
            {
                IsAnyAssayRuleInvalid = false;
            }
            else
            {
                IsAnyAssayRuleInvalid = !assayRuleValidation;
            }

            // With target rules present, the tooltip shows only when the assay limit is reached.
            // Without any target rule, it always explains that a rule is needed and the target
            // flag is cleared.
            if (TargetRulesCreated)
            {
                IsAnyTargetRuleInvalid = !targetRuleValidation;
                if (CanAddAssayRule) 
                {
                    AddAssayToolTip = null;
                }
                else
                {
                    AddAssayToolTip = Labels.Wizard_TargetAndAssayRules_MaxAssayRulesReached;
                }
            }
            else
            {
                IsAnyTargetRuleInvalid = false;
                AddAssayToolTip = Labels.wizard_TargetAndAssayRules_NoRuleCreated;
            }
            IsPageValid = targetRuleValidation && assayRuleValidation;
        }

        /// <summary>
        /// Unlocks the controller data, then refreshes lookups and containers from its settings.
        /// Target containers must be loaded before LoadAvailableTargetRules, which reads them.
        /// </summary>
        private void ReloadChanges()
        {
            controller.TargetAndAssaysDataLocked = false;
            AvailableTargets = GetAllAssayTargets();
            AvailableAssays = controller.GetTargetDetectionSettings().Assays;
            LoadExistingTargetRules();
            LoadExistingAssayRules();
            LoadAvailableTargetRules();
        }

        /// <summary>
        /// Returns false for an empty list, and as soon as any assay container, or any of its
        /// operation containers, reports a validation result. A null list counts as valid.
        /// </summary>
        public bool ValidateIfAssayRulesValid(ObservableCollection<AssayRuleContainer> assayRuleContainersCollection)
        {
            if (assayRuleContainersCollection != null)
            {
                if (assayRuleContainersCollection.Count == 0)
                {
                    return false;
                }
                foreach (AssayRuleContainer assayRuleContainer in assayRuleContainersCollection)
                {
                    if (assayRuleContainer.Validate().Count > 0)
                    {
                        return false;
                    }
                    foreach (AssayRuleOperationContainer operationContainer in assayRuleContainer.AssayRuleOperationContainers)
                    {
                        if (operationContainer.Validate().Count > 0)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion
        #region Commands

        #region Public Properties

        public RalsatraCommand AddNewTargetRuleCommand { get; private set; }

        public RalsatraCommand AddNewAssayRuleCommand { get; private set; }

        public RalsatraParameterCommand<TargetRuleContainer> RemoveTargetRuleCommand { get; private set; }

        public RalsatraParameterCommand<AssayRuleContainer> RemoveAssayRuleCommand { get; private set; }

        public RalsatraParameterCommand<AssayRuleContainer> DuplicateAssayRuleCommand { get; private set; }

        public RalsatraParameterCommand<AssayRuleContainer> RemoveTargetRuleFromAssayRuleCommand { get; private set; }

        public RalsatraParameterCommand<AssayRuleContainer> AddTargetRuleToAssayRuleCommand { get; private set; }

        public RalsatraCommand MoveAssayRuleUpCommand { get; private set; }

        public RalsatraCommand MoveAssayRuleDownCommand { get; private set; }

        #endregion
        #region Private Methods

        /// <summary>
        /// Only the add-target, add-assay and duplicate commands get a can-execute callback. These
        /// read the add flags maintained by the two VerifyMax methods.
        /// </summary>
        private void CreateLocalCommands()
        {
            // TargetRules
            AddNewTargetRuleCommand = new RalsatraCommand(this, OnAddNewTargetRuleCommand, CanAddNewTargetRuleCommandExecute);
            RemoveTargetRuleCommand = new RalsatraParameterCommand<TargetRuleContainer>(this, OnRemoveTargetRuleCommand);

            // AssayRule
            AddNewAssayRuleCommand = new RalsatraCommand(this, OnAddNewAssayRuleCommand, CanAddNewAssayRuleCommand);
            RemoveAssayRuleCommand = new RalsatraParameterCommand<AssayRuleContainer>(this, OnRemoveAssayRuleCommand);
            DuplicateAssayRuleCommand = new RalsatraParameterCommand<AssayRuleContainer>(this, OnDuplicateAssayRuleCommand, CanDuplicateAssayRuleCommand);

            RemoveTargetRuleFromAssayRuleCommand = new RalsatraParameterCommand<AssayRuleContainer>(this, OnRemoveTargetRuleFromAssayRuleCommand);
            AddTargetRuleToAssayRuleCommand = new RalsatraParameterCommand<AssayRuleContainer>(this, OnAddTargetRuleToAssayRuleCommand);

            MoveAssayRuleUpCommand = new RalsatraCommand(this, OnMoveAssayRuleUpCommand);
            MoveAssayRuleDownCommand = new RalsatraCommand(this, OnMoveAssayRuleDownCommand);
        }

        private void OnAddNewTargetRuleCommand(EmptyCommandArgument empty)
        {
            // Passes the current count as the index, so the controller places the new rule last.
            int index = TargetRuleContainers.Count;
            controller.AddTargetRule(index);
            // VerifyMaxNumberOfTargetRules reads TargetRuleContainers.Count. It counts the new
            // rule only if OnRuleDataChanged has already added its container.
            VerifyMaxNumberOfTargetRules();
            ReevaluateIsPageValid();
        }

        private bool CanAddNewTargetRuleCommandExecute(EmptyCommandArgument empty)
        {
            return canAddTargetRule;
        }

        private void OnRemoveTargetRuleCommand(TargetRuleContainer targetRuleContainer)
        {
            // A null parameter from the view is ignored.
            if (targetRuleContainer == null)
            {
                return;
            }

            controller.RemoveTargetRule(targetRuleContainer.TargetRule);
            // No validation call here. The Deleted branch of OnRuleDataChanged re-evaluates the
            // page when the removal is reported.
            VerifyMaxNumberOfTargetRules();
        }


        private void OnAddNewAssayRuleCommand(EmptyCommandArgument empty)
        {
            // The controller decides the position. OnRuleDataChanged inserts the container at the
            // rule's index in the settings.
            controller.AddAssayRule();
            VerifyMaxNumberOfAssayRules();
            ReevaluateIsPageValid();
        }

        private bool CanAddNewAssayRuleCommand(EmptyCommandArgument empty)
        {
            return canAddAssayRule;
        }

        private void OnRemoveAssayRuleCommand(AssayRuleContainer assayRuleContainer)
        {
            if (assayRuleContainer == null)
            {
                return;
            }
            controller.RemoveAssayRule(assayRuleContainer.AssayRule);
            VerifyMaxNumberOfAssayRules();
            ReevaluateIsPageValid();
        }

        private void OnDuplicateAssayRuleCommand(AssayRuleContainer assayRuleContainer)
        {
            // The copy and its position are created by the controller. The limit is checked
            // afterwards, as with adding.
            controller.DuplicateAssayRule(assayRuleContainer.AssayRule);
            VerifyMaxNumberOfAssayRules();
            ReevaluateIsPageValid();
        }

        private bool CanDuplicateAssayRuleCommand(AssayRuleContainer arg)
        {
            return canAddAssayRule;
        }

        private void OnRemoveTargetRuleFromAssayRuleCommand(AssayRuleContainer assayRuleContainer)
        {
            // Always removes the operation of the last operation container, not one chosen by the
            // user.
            AssayRuleOperation targetRuleOperation = assayRuleContainer.AssayRuleOperationContainers.Last().AssayRuleOperation;

            controller.RemoveTargetRuleFromAssayRule(assayRuleContainer.AssayRule, targetRuleOperation);
            ReevaluateIsPageValid();
        }


        private void OnAddTargetRuleToAssayRuleCommand(AssayRuleContainer assayRuleContainer)
        {
            // The controller adds the new operation to this assay rule. Containers refresh when
            // the change is reported back.
            controller.AddTargetRuleToAssayRule(assayRuleContainer.AssayRule);
            ReevaluateIsPageValid();
        }

        private void OnMoveAssayRuleUpCommand(EmptyCommandArgument empty)
        {
            // True means up. The container list is not reordered here; UpdateProperties re-sorts
            // it when an AssayRule Name update arrives.
            controller.MoveAssayRule(SelectedAssayRule.AssayRule, true);
        }

        private void OnMoveAssayRuleDownCommand(EmptyCommandArgument empty)
        {
            controller.MoveAssayRule(SelectedAssayRule.AssayRule, false);
        }
        #endregion

        #endregion
        #endregion
    }
}
