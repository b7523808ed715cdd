/*
 * Backs a wizard page where the user groups the experiment's targets into assays. OnPrepare loads
 * one AssayContainer per assay from the wizard controller's settings and subscribes to
 * template-change and wizard-data-change events. OnActivate rebuilds the selectable target lists
 * and hooks their change notifications. OnRelease locks the controller's assay-group data and
 * unhooks everything. Add and remove are only delegated to the controller; the page's own assay
 * list changes when OnAssayDataChanged handles the resulting change batch. Throughout, targets
 * that share an AcquisitionPointId are kept mutually exclusive: once one is checked or selected,
 * the others with that id are disabled.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Presentation.Commands;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Common;
    using Dalsario.TargetDetectionPlugin.Common.Events;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
    using Dalsario.TargetDetectionPlugin.ContainerObject;
    using Dalsario.TargetDetectionPlugin.Events;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using Dalsario.TargetDetectionPlugin.Wizard.Events;

    #endregion

    [HasSelfValidation]
    public class TargetDetectionAssayGroupingPageViewModel :
        DalsarioFixedPageViewModelBase,
        ITargetDetectionAssayGroupingPageViewModel
    {
        #region Fields

        /// <summary>
        /// Supplies the experiment targets and the settings assays, and carries out assay add and
        /// remove for the page.
        /// </summary>
        private readonly ITargetDetectionWizardController WizardController;

        /// <summary>
        /// After FillAvailableTargets this and targetContainers refer to the same collection;
        /// targetContainers is the one used to hook and unhook TargetSelectionChanged.
        /// </summary>
        private ObservableCollection<SelectableTargetContainer> availableTargetsContainer;
        private ObservableCollection<SelectableTargetContainer> targetContainers;
        private AssayContainer selectedAssay;
        /// <summary>
        /// Backs AssaysAvailable, which ReevaluateIsPageValid sets to whether any assay container
        /// exists.
        /// </summary>
        private bool _isSelectedAssayAvailable;
        /// <summary>
        /// While false, ReevaluateIsPageValid always reports the page valid; set on activation and
        /// cleared again when the template changes.
        /// </summary>
        private bool _isDirty;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Cache behind AvailableAssayGroupingTargetContainers; null means rebuild on the next
        /// read, so it is reset on activation and whenever SelectedAssay changes.
        /// </summary>
        private ObservableCollection<AssayGroupingTargetContainer> _AvailableAssayGroupingTargetContainers = null;
        /// <summary>
        /// Plain backing field; setting SelectedTemplate raises no change notification.
        /// </summary>
        private Experiment selectedTemplate;
        private ObservableCollection<AssayContainer> assayContainers;

        #endregion

        #region Constructors

        /// <summary>
        /// CreateLocalCommands has to run before anything can reach ReevaluateIsPageValid, because
        /// that method calls AddAssayCommand.RaiseCanExecuteChanged.
        /// </summary>
        public TargetDetectionAssayGroupingPageViewModel(IUnityContainer container,
            IEventAggregator eventAggregator,
            ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator)
        {
            _eventAggregator = eventAggregator;
            CreateLocalCommands();
            DisplayName = Resources.Labels.Wizard_AssayGrouping_Step_Name_lbl;
            WizardController = wizardController;

            IsPageValid = true;
            _isDirty = false;
        }

        #endregion

        #region Protected IRalsatraMvvmWithContainerViewModelMembers

        /// <summary>
        /// AssayContainers is created here before LoadExistingAssayContainers, because that method
        /// clears the collection and would fail on null.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.AssayContainers = new ObservableCollection<AssayContainer>();
            _eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>()
                .Subscribe(OnSelectedTemplateChanged);
            _eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>()
                .Subscribe(OnAssayDataChanged);
            LoadExistingAssayContainers();
        }

        /// <summary>
        /// _isDirty is set before ReevaluateCommandsCanExecute so the validity check it triggers
        /// applies the real rules, and FillAvailableTargets must precede RegisterPropertyChanged,
        /// which iterates targetContainers.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            _isDirty = true;
            this._AvailableAssayGroupingTargetContainers = null;
            ReevaluateCommandsCanExecute();

            FillAvailableTargets();
            RegisterPropertyChanged();
        }

        /// <summary>
        /// DeRegisterPropertyChanged returns early on a null targetContainers, so releasing a page
        /// that was never activated does not throw.
        /// </summary>
        protected override void OnRelease()
        {
            WizardController.AssayGroupsDataLocked = true;

            _eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Unsubscribe(OnSelectedTemplateChanged);
            DeRegisterPropertyChanged();
            _eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Unsubscribe(OnAssayDataChanged);
            base.OnRelease();
        }

        #endregion

        #region Public Properties

        public Experiment SelectedTemplate
        {
            get
            {
                return selectedTemplate;
            }

            set
            {
                selectedTemplate = value;
            }
        }
        public ObservableCollection<AssayContainer> AssayContainers
        {
            get
            {
                return assayContainers;
            }

            private set
            {
                assayContainers = value;
            }
        }

        /// <summary>
        /// Notifies only when a different collection instance is assigned.
        /// </summary>
        public ObservableCollection<SelectableTargetContainer> AvailableTargetsContainer
        {
            get
            {
                return availableTargetsContainer;
            }
            set
            {
                if (availableTargetsContainer != value)
                {
                    availableTargetsContainer = value;
                    OnPropertyChanged("AvailableTargetsContainer");
                }
            }
        }

        /// <summary>
        /// The cache is dropped before the new value is stored, so the next read of
        /// AvailableAssayGroupingTargetContainers is built for the new assay.
        /// </summary>
        public AssayContainer SelectedAssay
        {
            get
            {
                return selectedAssay;
            }
            set
            {
                if (selectedAssay != value)
                {
                    _AvailableAssayGroupingTargetContainers = null;
                    selectedAssay = value;
                    OnPropertyChanged("SelectedAssay");
                }
            }
        }

        /// <summary>
        /// Its setter re-evaluates commands, which calls ReevaluateIsPageValid, which sets this
        /// property again; the second set carries the same value, so the inequality check ends the
        /// recursion.
        /// </summary>
        public bool AssaysAvailable
        {
            get
            {
                return _isSelectedAssayAvailable;
            }

            set
            {
                if (_isSelectedAssayAvailable !=value)
                {
                    _isSelectedAssayAvailable = value;
                    OnPropertyChanged("AssaysAvailable");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        public bool CanMoveToNextStep
        {
            get
            {
                return IsPageValid;
            }
        }

        /// <summary>
        /// Built lazily with one container per experiment target, checked when the selected assay
        /// already holds that target, then conflicting targets are disabled.
        /// </summary>
        public ObservableCollection<AssayGroupingTargetContainer> AvailableAssayGroupingTargetContainers
        {
            get
            {
                if (this._AvailableAssayGroupingTargetContainers == null)
                {
                    if (SelectedAssay == null)
                    {
                        // This empty collection is not cached, so a later read after an assay is
                        // selected still builds the real list.
                        return new ObservableCollection<AssayGroupingTargetContainer>();
                    }
                    this._AvailableAssayGroupingTargetContainers = new ObservableCollection<AssayGroupingTargetContainer>();
                    foreach (Target target in WizardController.Experiment.Targets)
                    {
                        var container = new AssayGroupingTargetContainer(WizardController, SelectedAssay.Assay, target);
                        if (SelectedAssay.Targets.Contains(target))
                        {
                            container.IsChecked = true;
                        }
                        this._AvailableAssayGroupingTargetContainers
                            .Add(container);
                    }

                    // Must follow the loop, because ManageEnablingOfTargetsOnContextMenuOpening
                    // reads the cached field directly.
                    ManageEnablingOfTargetsOnContextMenuOpening();
                }
                return this._AvailableAssayGroupingTargetContainers;
            }
        }

        #endregion

        #region Overridden Properties

        /// <summary>
        /// Hands the assay containers to the base class as the page's containers.
        /// </summary>
        protected override IEnumerable<ContainerBase> Containers
        {
            get
            {
                return AssayContainers;
            }
        }

        #endregion

        #region Private Methods

        private void RegisterPropertyChanged()
        {
            foreach (var target in targetContainers)
            {
                // register for INotifyPropertyChanged events
                target.PropertyChanged += new PropertyChangedEventHandler(TargetSelectionChanged);
            }
        }

        private void DeRegisterPropertyChanged()
        {
            if (targetContainers == null)
            {
                return;
            }

            foreach (var target in targetContainers)
            {
                // deregister from INotifyPropertyChanged events
                target.PropertyChanged -= new PropertyChangedEventHandler(TargetSelectionChanged);
            }
        }

        /// <summary>
        /// Null entries in the experiment's target list are skipped, and every container starts
        /// enabled; assigning the new collection raises AvailableTargetsContainer.
        /// </summary>
        private void FillAvailableTargets()
        {
            var targetList = WizardController.Experiment.Targets;
            targetContainers = new ObservableCollection<SelectableTargetContainer>();

            foreach (Target target in targetList)
            {
                if (target != null)
                {
                    SelectableTarget t = new SelectableTarget(target);

                    targetContainers.Add(new SelectableTargetContainer { UseableTarget = t, IsEnabled = true });
                }
            }

            AvailableTargetsContainer = targetContainers;
        }

        /// <summary>
        /// Clearing _isDirty makes the page report valid after the reload, until the next
        /// activation sets it again.
        /// </summary>
        private void OnSelectedTemplateChanged(EmptyEventArgument obj)
        {
            _isDirty = false;
            IsPageValid = true;
            LoadExistingAssayContainers();
        }

        /// <summary>
        /// Rebuilds the list from the controller's current settings, updating each container's
        /// validation before it is added.
        /// </summary>
        private void LoadExistingAssayContainers()
        {
            AssayContainers.Clear();
            foreach (Assay assay in WizardController.GetTargetDetectionSettings().Assays)
            {
                var assayContainer = new AssayContainer(WizardController, assay);
                assayContainer.UpdateValidation();
                AssayContainers.Add(assayContainer);
            }

            ReevaluateIsPageValid();
        }

        /// <summary>
        /// Handles a batch of changes; entries with a null Entity are skipped entirely, and
        /// validity is re-evaluated after each remaining one.
        /// </summary>
        private void OnAssayDataChanged(WizardAnalysisDataChangedEventArgs args)
        {
            foreach (var change in args.DataChangedObjects)
            {
                if (change.Entity != null)
                {
                    if (change.Entity is Assay)
                    {
                        Assay assay = change.Entity as Assay;

                        switch (change.Operation)
                        {
                            case DataChangedOperation.Deleted:
                                // When no container matches, FirstOrDefault yields null,
                                // Contains(null) is false, and the delete is ignored.
                                AssayContainer assayContainer = this.AssayContainers.FirstOrDefault(t => t.Assay.Equals(assay));
                                if (AssayContainers.Contains(assayContainer))
                                {
                                    this.AssayContainers.Remove(assayContainer);
                                    UpdateProperties(change);
                                }
                                break;
                            case DataChangedOperation.Added:
                                this.AssayContainers.Add(new AssayContainer(this.WizardController, assay));
                                break;
                            case DataChangedOperation.Updated:
                                UpdateProperties(change);
                                break;
                        }
                    }

                    if (change.Entity is Target)
                    {
                        Target target = change.Entity as Target;
                        // Holds the name PropertyHelper derives from Assay.IsValid, so containers
                        // re-query their validity.
                        List<string> list = new List<string>() { PropertyHelper.GetPropertyName<Assay>(p => p.IsValid()) };
                        switch (change.Operation)
                        {
                            // An updated target only affects assays that contain it.
                            case DataChangedOperation.Updated:
                                foreach (var assayContainer in AssayContainers)
                                {
                                    if (assayContainer.Targets.Contains(target))
                                    {
                                        assayContainer.RaisePropertyChanged(list);
                                    }
                                }
                                break;

                            // A deleted target may have belonged to any assay, so every container
                            // is notified.
                            case DataChangedOperation.Deleted:
                                    foreach (var assayContainer in AssayContainers)
                                    {
                                        assayContainer.RaisePropertyChanged(list);
                                    }
                                break;
                        }
                    }

                    ReevaluateIsPageValid();
                }
            }
        }

        /// <summary>
        /// A change whose sole parameter is the assay Name notifies every container, not just the
        /// renamed one; any other change notifies only containers holding that exact Assay
        /// instance.
        /// </summary>
        private void UpdateProperties(ChangedObject obj)
        {
            if (obj.Parameters.Count == 1 && PropertyHelper.GetPropertyName<Assay>(p=>p.Name) == obj.Parameters[0])
            {
                foreach (var container in AssayContainers)
                {
                    container.RaisePropertyChanged(obj.Parameters);
                }
                return;
            }

            foreach (var container in AssayContainers.Where(c => c.Assay == obj.Entity))
            {
                container.RaisePropertyChanged(obj.Parameters);
            }

            // When an assay's targets changed, grouping targets are grouped by AcquisitionPointId.
            // In each group the first checked target stays as it is, and the rest are disabled if
            // one is checked and enabled if none is. Example: A and B share id 3 and A is checked,
            // so B is disabled; unchecking A enables both.
            if (obj.Parameters.Contains(PropertyHelper.GetPropertyName<Assay>(p => p.Targets)) == true)
            {
                // Reading the property may build the cache here; with no selected assay it yields
                // an empty list and nothing changes.
                var group = from targetContainer in AvailableAssayGroupingTargetContainers group targetContainer by targetContainer.Target.AcquisitionPointId;

                foreach (var t in group)
                {
                    var selectedTarget = t.FirstOrDefault(x => x.IsChecked);
                    var isEnabled = selectedTarget == null;

                    foreach (var target in t)
                        if (target != selectedTarget)
                            target.IsEnabled = isEnabled;
                }
            }
        }

       /// <summary>
       /// For each target already in the selected assay, disables every other grouping target on
       /// the same acquisition point; it only disables and never re-enables. It needs SelectedAssay
       /// and the cache to be set, which holds because the property getter is its only caller.
       /// </summary>
       private void ManageEnablingOfTargetsOnContextMenuOpening()
        {
            var assayTargets = SelectedAssay.Targets;
            foreach (var target in assayTargets)
            {
                foreach (var targetContainer in _AvailableAssayGroupingTargetContainers)
                {
                    if(target != targetContainer.Target && target.AcquisitionPointId == targetContainer.Target.AcquisitionPointId)
                    {
                        targetContainer.IsEnabled = false;
                    }
                }
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Uses the same resource label the constructor assigns to DisplayName.
        /// </summary>
        public override string StepLabel
        {
            get { return Resources.Labels.Wizard_AssayGrouping_Step_Name_lbl; }
        }

        /// <summary>
        /// This page can't be opened by jumping straight to it.
        /// </summary>
        public override bool CanNavigateDirectlyToPage
        {
            get { return false; }
        }

        /// <summary>
        /// Base evaluation runs first, then navigation state, then page validity.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            OnNavigationRelatedStateChanged();
            ReevaluateIsPageValid();
        }

        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Before OnPrepare AssayContainers is null, so AssaysAvailable is untouched and the
        /// containers count as valid. All returns true on an empty list, so zero assays fail only
        /// through AssaysAvailable. Example: dirty with no assays is invalid; not dirty is always
        /// valid.
        /// </summary>
        private void ReevaluateIsPageValid()
        {
            bool isContainerValid = true;
            if (AssayContainers != null)
            {
                AssaysAvailable = AssayContainers.Any();
                isContainerValid = AssayContainers.All(container => container.Assay.IsValid());
            }

            if (_isDirty == true && (!_isSelectedAssayAvailable || !isContainerValid))
            {
                IsPageValid = false;
            }
            else
            {
                IsPageValid = true;
            }
            AddAssayCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Each unselected available target is enabled only when no selected target shares its
        /// AcquisitionPointId; selected ones keep their state.
        /// </summary>
        private void TargetSelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var availableTargetContainer in availableTargetsContainer)
            {
                if(availableTargetContainer.IsSelected == false)
                    availableTargetContainer.IsEnabled = !availableTargetsContainer.Any(c=>c.IsSelected == true && c.UseableTarget.Target.AcquisitionPointId == availableTargetContainer.UseableTarget.Target.AcquisitionPointId);
            }

            // Only a SelectedTarget change can alter validity, so other property changes skip the
            // re-check.
            if(e.PropertyName.Equals("SelectedTarget"))
                ReevaluateIsPageValid();
        }
        #endregion

        #region Commands

        public RalsatraCommand AddAssayCommand { get; private set; }

        public RalsatraCommand RemoveAssayCommand { get; private set; }

        public RalsatraParameterCommand<AssayContainer> ChangeSelectedAssayContainerCommand { get; private set; }

        /// <summary>
        /// All three commands are bound to this view model.
        /// </summary>
        private void CreateLocalCommands()
        {
            AddAssayCommand = new RalsatraCommand(this, OnAddAssayCommand);
            RemoveAssayCommand = new RalsatraCommand(this, OnRemoveAssayCommand);
            ChangeSelectedAssayContainerCommand = new RalsatraParameterCommand<AssayContainer>(this, OnChangeSelectedAssayContainerCommand);
        }

        private void OnAddAssayCommand(EmptyCommandArgument empty)
        {
            WizardController.AddAssay();
        }

        private void OnRemoveAssayCommand(EmptyCommandArgument empty)
        {
            // Delegates removal of the selected assay's Assay; the list itself shrinks when the
            // resulting Deleted change reaches OnAssayDataChanged.
            WizardController.RemoveAssay(SelectedAssay.Assay);
        }

        private void OnChangeSelectedAssayContainerCommand(AssayContainer assayContainer)
        {
            // Goes through the SelectedAssay setter so the cached grouping list is invalidated.
            SelectedAssay = assayContainer;
        }
        #endregion
    }
}
