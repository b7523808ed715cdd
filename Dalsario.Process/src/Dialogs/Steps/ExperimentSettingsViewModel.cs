using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.Process.Resources;
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.Infrastructure;
using Dalsario.ObjectModel.Enums;
using static Dalsario.Process.Resources.Messages;
using System.Collections.Specialized;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Kits;

namespace Dalsario.Process.Dialogs.Steps
{
    using System.Globalization;

    /// <summary>
    /// ViewModel for general Experiment settings.
    /// </summary>
    public class ExperimentSettingsViewModel : WizardPageViewModelBase, IExperimentSettingsViewModel
    {
        private IRalsatraKitSelectionListViewModel _qiagenkitselectionlist;

        private bool _isEditable;

        private IExperimentAuditTrailService _auditTrailService;

        private int _numberOfSubSteps;

        private IExperimentController _experimentController;

        /// <summary>
        /// Useless Event Aggregator, kept in to avoid breaking changed interface
        /// </summary>
        private IEventAggregator _eventAggregator;

        private RalsatraParameterCommand<IFixedPageViewModel> _moveToSubStepCommand;

        private ObservableCollection<IFixedPageViewModel> _subStepViewModels;

        private RalsatraCommand _openNewRalsatraKitDialogCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentSettingsViewModel" /> class.
        /// </summary>
        /// <param name="container">The instance of a unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="experimentController">The experiment.</param>
        public ExperimentSettingsViewModel(IUnityContainer container, IEventAggregator eventAggregator, IExperimentController experimentController)
            : base(container)
        {
            EventAggregator = eventAggregator;
            ExperimentController = experimentController;

            CreateLocalCommands();
            // Starts editable, before any status is known; this changes only when the experiment
            // raises an ExperimentStatus change.
            _isEditable = true;

            DisplayName = Labels.StepMarker_ExperimentSettings;

            // The subscription is never removed in OnRelease, so the experiment keeps a reference
            // to this view model.
            ExperimentController.Experiment.PropertyChanged += OnExperimentChanged;
            _auditTrailService = ExperimentController.ExperimentAuditTrailService;
        }

        #region PresentationLayerServiceBase implementation

        /// <summary>
        /// Prepares this instance.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The kit list is resolved here rather than in the constructor, so IsEditable,
            // OnActivate, OnDeactivate and OnRelease all depend on OnPrepare having run first.
            _qiagenkitselectionlist = Container.Resolve<IRalsatraKitSelectionListViewModel>();
            _qiagenkitselectionlist.IsLotNumberEditable = true;
            _qiagenkitselectionlist.IsKitExpireDateEditable = true;
            // The list is given the experiment's own kit collection, so adding or removing in the
            // list changes the experiment directly.
            _qiagenkitselectionlist.SelectedRalsatraKits = ExperimentController.Experiment.Kits;
            // Copies the current edit state, which may already have been changed by a status
            // change before prepare.
            _qiagenkitselectionlist.IsEditable = _isEditable;

            if (_qiagenkitselectionlist.CanPrepare)
            {
                _qiagenkitselectionlist.Prepare(ScopedRegionManager);
            }

            // Hooked after Prepare so that kits already in the collection are not reported as
            // added; those are hooked one by one just below instead.
            _qiagenkitselectionlist.SelectedRalsatraKits.CollectionChanged += SelectedRalsatraKits_CollectionChanged;

            foreach (RalsatraKitLot kit in _qiagenkitselectionlist.SelectedRalsatraKits)
            {
                kit.PropertyChanged += Kit_PropertyChanged;
            }
        }

        /// <summary>
        /// Activates this instance.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            // All sub views & models are activated
            _qiagenkitselectionlist.Activate();

            this.ReevaluateCommandsCanExecute();

            // Validation runs on every activation so the page validity reflects changes made while
            // another wizard page was shown.
            Validate();
        }

        /// <summary>
        /// Deactivates this instance.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Deactivates in the reverse order of activation: the child list first, then the base.
            _qiagenkitselectionlist.Deactivate();

            base.OnDeactivate();
        }

        /// <summary>
        /// Releases this instance.
        /// </summary>
        protected override void OnRelease()
        {
            // Mirrors OnPrepare; detaching here keeps the experiment's kit collection and its kits
            // from holding this page alive after release.
            _qiagenkitselectionlist.SelectedRalsatraKits.CollectionChanged -= SelectedRalsatraKits_CollectionChanged;

            foreach (RalsatraKitLot kit in _qiagenkitselectionlist.SelectedRalsatraKits)
            {
                kit.PropertyChanged -= Kit_PropertyChanged;
            }

            // The list is released only after the handlers are removed, while its collection is
            // still reachable.
            _qiagenkitselectionlist.Release();
            base.OnRelease();
        }
        #endregion

        /// <summary>
        /// Gets or sets if the user can edit the page.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return _isEditable;
            }
            private set
            {
                if (value != _isEditable)
                {
                    _isEditable = value;

                    // Mirrors the flag into the kit list once OnPrepare has created it; before that,
                    // OnPrepare copies the current flag itself.
                    if (_qiagenkitselectionlist != null)
                    {
                        _qiagenkitselectionlist.IsEditable = value;
                    }

                    OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary> 
        /// Gets the ralsatra kits selection list view model. 
        /// </summary> 
        public IRalsatraKitSelectionListViewModel RalsatraKitSelectionListViewModel
        {
            get { return _qiagenkitselectionlist; }
        }

        /// <summary>
        /// Gets or sets the experiment controller.
        /// </summary>
        /// <value>The experiment controller.</value>
        /// <remarks>The experiment controller is the root data model.</remarks>
        public IExperimentController ExperimentController
        {
            get { return _experimentController; }
            set { _experimentController = value; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: see JIRA task DALSARIO-2956.")]
        private IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
            set { _eventAggregator = value; }
        }

        /// <summary>
        /// Gets or sets the experiment operator.
        /// </summary>
        /// <value>The experiment operator.</value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Experiment), "ExperimentOperator")]
        public string ExperimentOperator
        {
            get { return _experimentController.Experiment.ExperimentOperator; }

            set
            {
                // Equal values are ignored, so re-setting the same operator neither revalidates
                // nor writes an audit entry.
                if (_experimentController.Experiment.ExperimentOperator != value)
                {
                    _experimentController.Experiment.ExperimentOperator = value;
                    OnPropertyChanged("ExperimentOperator");

                    // Validation runs before the audit entry is written, so the page state is
                    // updated even if logging fails.
                    UpdatePageValidationState();

                    // The message holds the new value read back through the getter after it has
                    // been stored on the experiment.
                    var auditTrailMessage = new RalsatraMessage(MessageKeys.Experiment_OperatorChanged, ExperimentOperator);
                    _experimentController.ExperimentAuditTrailService.LogMessage(auditTrailMessage, MessageType.Information, "Experiment settings");
                }
            }
        }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>The comment.</value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Experiment), "Comment")]
        public string Comment
        {
            get
            {
                return _experimentController.Experiment.Comment;
            }
            set
            {
                // Same rule as the operator: only real changes are validated and audited.
                if (_experimentController.Experiment.Comment != value)
                {
                    _experimentController.Experiment.Comment = value;
                    OnPropertyChanged("Comment");

                    UpdatePageValidationState();

                    _experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_CommentChanged, Comment), MessageType.Information, "Experiment settings");
                }
            }
        }

        /// <summary>
        /// Gets the Creation Date of the experiment.
        /// </summary>
        public string CreationDate
        {
            // The invariant culture keeps the date text independent of the user's regional
            // settings.
            get { return _experimentController.Experiment.ExperimentCreationDate.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Gets the template name.
        /// </summary>
        public string TemplateName
        {
            get
            {
                var templateFilename = _experimentController.Experiment.TemplateFileName;
                // Keeps only the part after the last backslash, e.g. "C:\\tpl\\run.qrt" gives
                // "run.qrt"; with no backslash, LastIndexOf returns -1 and the whole name is kept.
                return templateFilename.Substring(templateFilename.LastIndexOf('\\') + 1);
            }
        }

        /// <summary>
        /// Gets the Filename of the generated assay Setup or worklist
        /// </summary>
        public string AssaySetupOrWorklist
        {
            get { return _experimentController.Experiment.AssaySetupFileOrWorklist; }
        }

        /// <summary>
        /// Kit handlers are attached only to the lots present at prepare time or added later
        /// through the collection, so every kit in the list raises this handler exactly once per
        /// property change until it is removed or the page is released.
        /// </summary>
        private void Kit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The same sender is cast twice because the kit name comes from the RalsatraKit view of
            // the object and the lot number, expiry date and id from the RalsatraKitLot view; both
            // casts must succeed for the audit messages below to be built.
            var kit = sender as RalsatraKit;
            var kitlot = sender as RalsatraKitLot;

            // Only lot number and expiry date changes are written to the audit trail; any other
            // property change still falls through to validation.
            if (e.PropertyName.Equals("LotNumber"))
            {
                _experimentController.ExperimentAuditTrailService.LogMessage(
                    new RalsatraMessage(MessageKeys.Experiment_RalsatraKit_LotNumberChanged, kit.KitName, kitlot.LotNumber),
                    MessageType.Information, "Protocol settings experiment" + kitlot.KitID);
            }
            else if (e.PropertyName.Equals("ExpiryDate"))
            {
                _experimentController.ExperimentAuditTrailService.LogMessage(
                    new RalsatraMessage(MessageKeys.Experiment_RalsatraKit_ExpiryDateChanged, kit.KitName, kitlot.ExpiryDate),
                    MessageType.Information, "Protocol settings experiment" + kitlot.KitID);
            }

            // Runs after every kit property change, logged or not, so the page validity follows
            // edits to lot numbers and expiry dates.
            Validate();
        }

        /// <summary>
        /// Only Add and Remove are handled; Reset, Replace and Move attach or detach no kit
        /// handlers and write no audit entry, but still revalidate.
        /// </summary>
        private void SelectedRalsatraKits_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // New lots get the property handler here so that later edits to them are audited like
            // those of the kits present at prepare time.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object kitLot in e.NewItems)
                {
                    (kitLot as RalsatraKitLot).PropertyChanged += Kit_PropertyChanged;

                    _experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_KitAdded, (kitLot as RalsatraKit).KitName),
                        MessageType.Information);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removed lots are unhooked so that a kit no longer in the experiment stops
                // writing audit entries and no longer holds a reference back to this page.
                foreach (object kitLot in e.OldItems)
                {
                    (kitLot as RalsatraKitLot).PropertyChanged -= Kit_PropertyChanged;

                    _experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_KitRemoved, (kitLot as RalsatraKit).KitName),
                        MessageType.Information);
                }
            }

            Validate();
        }

        /// <summary>
        /// Performs extended or complex validation on the view model. 
        /// </summary>
        /// <remarks>
        /// This method is called when the <see cref="ViewModelBase.Validate" /> method is invoked.
        /// By default it does nothing.  Add any specific validation behavior here by overriding this method in 
        /// a subclass or calling the <see cref="ViewModelBase.Invalidate" /> method from another method
        /// in the subclass.</remarks>
        /// <param name="results">The results.</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            var kitValidation = (_qiagenkitselectionlist as ViewModelBase).Validate();

            // A null result from the kit list counts as valid and so does not block the page;
            // otherwise both the kit list and this page's own results must be valid.
            if (kitValidation == null || (kitValidation.IsValid && results.IsValid))
            {
                IsPageValid = true;
                return;
            }

            IsPageValid = false;
        }

        /// <summary>
        /// Called when experiment changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        public void OnExperimentChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Editing follows the experiment status: only Planned allows changes, and any other
            // status locks the page and the kit list.
            if (eventArgs.PropertyName == "ExperimentStatus")
            {
                var setEditable = _experimentController.Experiment.ExperimentStatus == ExperimentStatus.Created;
                if (setEditable != _isEditable)
                {
                    IsEditable = setEditable;
                }
            }
            else if (eventArgs.PropertyName == "Comment")
            {
                OnPropertyChanged("Comment");
                UpdatePageValidationState();
            }
        }

        private void UpdatePageValidationState()
        {
            ValidationResults validation = Validate();
            // The page counts as valid only when validation returns no results at all.
            IsPageValid = (validation.Count == 0);
        }

        /// <summary>
        /// An implementation of this method may contain specific logic to determines whether the view model should perform validation checks.
        /// </summary>
        /// <returns>Returns a value indicating whether this instance can perform validation</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        private bool OnOpenNewRalsatraKitDialogCommandCanExecute(EmptyCommandArgument arg)
        {
            return true;
        }

        /// <summary>
        /// Executes the OpenNewRalsatraKitDialogCommand.
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void OnOpenNewRalsatraKitDialogCommandCommandExecute(EmptyCommandArgument arg)
        {
            // The dialog is disposed whether or not the user confirms it.
            using (var addKitLotDialog = Container.Resolve<IAddRalsatraKitViewModel>())
            {
                if (addKitLotDialog.ShowDialog() == System.Windows.MessageBoxResult.OK)
                {
                    // Each confirmed lot is added one at a time, so every add raises its own
                    // CollectionChanged event and gets its own audit entry and handler.
                    foreach (RalsatraKitLot ralsatraKitLot in addKitLotDialog.SelectedRalsatraKits)
                    {
                        _qiagenkitselectionlist.SelectedRalsatraKits.Add(ralsatraKitLot);
                    }
                }
            }
        }

        private void CreateLocalCommands()
        {
            OpenNewRalsatraKitDialogCommand = new RalsatraCommand(this, OnOpenNewRalsatraKitDialogCommandCommandExecute, OnOpenNewRalsatraKitDialogCommandCanExecute);
        }

        #region IStepViewModel implementation

        /// <summary>
        /// Gets the number of sub steps that are shown in the overall wizard.
        /// Meaning the amount of steps the user has to do on this sub view
        /// </summary>
        public int NumberOfSubSteps
        {
            get { return _numberOfSubSteps; }
        }

        /// <summary>
        /// Defines a command that allows to set a sub step view model in an instance of a bigger/comprehensive wizard step view model that contains several sub pages.
        /// </summary>
        /// The view model of the sub step to which navigation should be performed.
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public RalsatraParameterCommand<IFixedPageViewModel> MoveToSubStepCommand
        {
            get
            {
                return _moveToSubStepCommand;
            }
            private set
            {
                _moveToSubStepCommand = value;
            }
        }

        /// <summary>
        /// Defines a value indicating whether the wizard navigation controls allow navigation directly to the page associated with this view. Direct navigation allows the user to click on a navigation map that is part of a wizard step view.
        /// </summary>
        public override bool CanNavigateDirectlyToPage
        {
            get { return true; }
        }

        /// <summary>
        /// Defines the step names that are shown next the step marker in the right side of the wizard.
        /// </summary>
        public override string StepLabel
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// Defines a value indicating whether this step view has a navigation map that has subsequent steps and can be collapsed to preserve screen estate.
        /// </summary>
        public bool HasMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defines the list of view models belonging to the represented sub step.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public ObservableCollection<IFixedPageViewModel> SubStepViewModels
        {
            get
            {
                return _subStepViewModels;
            }
            private set
            {
                _subStepViewModels = value;
            }
        }
        #endregion IStepViewModel implementation

        /// <summary>Defines the command that opens the dialog for adding kits.</summary>
        public RalsatraCommand OpenNewRalsatraKitDialogCommand
        {
            get
            {
                return _openNewRalsatraKitDialogCommand;
            }
            private set
            {
                _openNewRalsatraKitDialogCommand = value;
            }
        }
    }
}
