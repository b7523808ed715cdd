/*
 * Drives the wizard page where an experiment's run profile is edited. On first preparation it
 * creates five child view models from the container, and it passes prepare, activate, deactivate
 * and release on to them. IsPageValid combines the children's HasValidationErrors with a
 * gain-settings check over all acquisitions. PropertyChanged and CollectionChanged handlers on run
 * phases, cycle steps and acquisitions write audit trail entries, keep acquisitions ordered, and
 * refresh acquisition names and bird view points. Event aggregator subscriptions, made while the
 * page is active, track the selected phase and step; these choose the acquisitions shown in the
 * grid and the table header text. OnPrepare must run before activation or release, because those
 * use the children it creates.
 */
namespace Dalsario.Process.Dialogs.Steps
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Input;
    using Infrastructure.Events.ExperimentHandling;
    using Infrastructure.Events.Process;
    using Infrastructure.Interfaces;
    using Infrastructure.Interfaces.RunProfile;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;
    using ObjectModel.Cycler;
    using ObjectModel.Enums;
    using ObjectModel.Experiment;
    using ObjectModel.Experiment.Run;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Controls.RunPhaseControl;
    using Dalsario.Controls.RunPhaseControl.Phases;
    using Dalsario.Process.Dialogs.RunPhaseControl;
    using Dalsario.Process.Resources;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    using MessageKeys = Dalsario.Process.Resources.Messages.MessageKeys;

    /// <summary>
    /// Children are created in OnPrepare, not in the constructor. The lifecycle overrides need them
    /// to exist, and so do the members that forward to them: SelectedRunPhase, IsAcquisitionActive
    /// and the ActiveStep setter when the step changes.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: see JIRA task DALSARIO-2961.")]
    public class RunProfileViewModel : WizardPageViewModelBase, IRunProfileViewModel
    {
        /// <summary>
        /// Holds the experiment whose run profile is edited. It also supplies the audit trail
        /// service used for every logged change, and it is handed by name to the children resolved
        /// in OnPrepare.
        /// </summary>
        private readonly IExperimentController experimentController;
        /// <summary>
        /// Carries the six subscriptions made in OnActivate. It is also used to publish
        /// CustomChannelsChangedEvent after channel edits and after an acquisition's name changes.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Places an acquisition at its position within a collection. Every add, channel move,
        /// channel update and Channel change on an acquisition goes through it.
        /// </summary>
        private readonly IAcquisitionsOrderingService acquisitionsOrderingService;
        /// <summary>
        /// Backing field of SelectedRunPhase, set from PhaseSelectionChangedEvent and mirrored into
        /// the bird view and the acquisitions grid.
        /// </summary>
        private IRunPhase selectedRunPhase;
        /// <summary>
        /// Starts true in the constructor and is recomputed from the experiment status.
        /// </summary>
        private bool isEditable;
        /// <summary>
        /// The temperature step whose acquisitions the grid shows. It is null when no step is
        /// selected; then Acquisitions is null and AddAcquisition does nothing.
        /// </summary>
        private ITemperatureStepViewModel activeStep;
        /// <summary>
        /// Header text of the acquisitions table, rebuilt by UpdateAcquisitionsTableName.
        /// </summary>
        private string acquisitionsTableNameWithPhaseAndStep;
        private int numberOfSubSteps;
        private IAcquisitionsDataGridViewModel acquisitionsDataGridViewModel;
        private IBasicProfileSettingsViewModel basicProfileSettingsViewModel;
        private IRunPhasesEditorViewModel runPhasesEditorViewModel;
        private IRunPhaseToolBoxViewModel runPhaseToolBoxViewModel;
        private IBirdViewViewModel birdViewViewModel;
        private ObservableCollection<IFixedPageViewModel> subStepViewModels;
        private ICommand addAcquisitionCommand;
        private ICommand editChannelsCommand;
        private RalsatraParameterCommand<IFixedPageViewModel> moveToSubStepCommand;

        /// <summary>
        /// The page starts valid and editable. It listens to the experiment's PropertyChanged so
        /// that status changes can switch editability. The table header starts as the bare label,
        /// because GenerateAcquisitionsTableName drops the suffix when the phase header is empty.
        /// </summary>
        public RunProfileViewModel(IUnityContainer container, IEventAggregator eventAggregator, IExperimentController experimentController, IAcquisitionsOrderingService acquisitionsOrderingService)
            : base(container)
        {
            // This is only a starting value; the first real evaluation happens in OnPrepare once
            // the children exist.
            IsPageValid = true;
            this.eventAggregator = eventAggregator;
            this.experimentController = experimentController;
            this.acquisitionsOrderingService = acquisitionsOrderingService;

            this.CreateLocalCommands();
            this.DisplayName = Labels.StepMarker_RunProfile;

            this.isEditable = true;
            // activeStep is still null here, so the setter sees no change and never touches
            // AcquisitionsDataGridViewModel, which does not exist yet.
            this.ActiveStep = null;
            // Of this event, only ExperimentStatus changes are acted on; see OnExperimentChanged.
            experimentController.Experiment.PropertyChanged += this.OnExperimentChanged;
            this.AcquisitionsTableNameWithPhaseAndStep = GenerateAcquisitionsTableName(string.Empty, 0);
        }

        /// <summary>
        /// Children are created only on the first call, with a null RunPhaseEditorViewModel as the
        /// marker. Later calls reuse the existing children and subscriptions. Each child that
        /// reports CanPrepare is then prepared with the page's scoped region manager, and
        /// editability and validity are recomputed.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            if (this.RunPhaseEditorViewModel == null)
            {
                // The ParameterOverrides entry fills the constructor parameter named
                // experimentController with this page's controller. That way the settings, editor
                // and grid children all work on the same experiment.
                this.BasicProfileSettingsViewModel = this.Container.Resolve<IBasicProfileSettingsViewModel>(
                    new ParameterOverrides { { "experimentController", this.experimentController } });
                // OnValidatedPropertyChanged stays attached from here until OnRelease.
                // HasValidationErrors changes therefore update the page even while it is not
                // active.
                this.BasicProfileSettingsViewModel.PropertyChanged += this.OnValidatedPropertyChanged;

                this.RunPhaseEditorViewModel = this.Container.Resolve<IRunPhasesEditorViewModel>(
                        new ParameterOverrides { { "experimentController", this.experimentController } });
                this.RunPhaseEditorViewModel.PropertyChanged += this.OnValidatedPropertyChanged;
                // The editor works directly on the experiment's RunPhases collection. UpdatePhases
                // then builds the editor's phases from it.
                this.RunPhaseEditorViewModel.ObjectModelRunPhases = this.experimentController.Experiment.RunProfile.RunPhases;
                this.RunPhaseEditorViewModel.UpdatePhases();

                // Hooked only after ObjectModelRunPhases is assigned, so the handler sits on the
                // collection the editor actually uses. It logs added and removed phases and keeps
                // the per-phase handlers in step with the collection.
                this.RunPhaseEditorViewModel.ObjectModelRunPhases.CollectionChanged += this.RunPhases_CollectionChanged;
                // Attaches RunPhase_PropertyChanged to every phase and cycle step present now.
                // Phases added later are covered by RunPhases_CollectionChanged.
                this.SubscribeForRunPhasePropertyChanges();

                // The tool box is resolved without overrides and gets no PropertyChanged handler,
                // so it never feeds page validity.
                this.RunPhaseToolBoxViewModel = this.Container.Resolve<IRunPhaseToolBoxViewModel>();

                this.BirdViewViewModel = this.Container.Resolve<IBirdViewViewModel>();
                this.BirdViewViewModel.IsTimeEstimationVisible = true;
                // The bird view and the grid each get a read-only wrapper over the same RunPhases
                // collection. They see additions and removals without copying, but a new wrapper
                // is needed if the collection instance is replaced, as UpdateAfterImport does.
                this.BirdViewViewModel.RunPhases = new ReadOnlyObservableCollection<IRunPhase>(
                    this.experimentController.Experiment.RunProfile.RunPhases);
                // Builds the bird view points once up front. Later phase, step and acquisition
                // changes call this again.
                this.BirdViewViewModel.UpdateBirdViewPointArrays();

                this.AcquisitionsDataGridViewModel = this.Container.Resolve<IAcquisitionsDataGridViewModel>(
                    new ParameterOverrides { { "experimentController", this.experimentController } });
                this.AcquisitionsDataGridViewModel.PropertyChanged += this.OnValidatedPropertyChanged;
                this.AcquisitionsDataGridViewModel.RunPhases = new ReadOnlyObservableCollection<IRunPhase>(
                    this.experimentController.Experiment.RunProfile.RunPhases);

                // Editability is set only now. The IsEditable setter pushes the value into the
                // editor, settings and tool box only once the tool box exists.
                this.UpdateProfileEditableState();
                this.UpdatePageValidationState();
            }

            if (this.AcquisitionsDataGridViewModel.CanPrepare)
            {
                this.AcquisitionsDataGridViewModel.Prepare(this.ScopedRegionManager);
            }

            if (this.BasicProfileSettingsViewModel.CanPrepare)
            {
                this.BasicProfileSettingsViewModel.Prepare(this.ScopedRegionManager);
            }

            if (this.RunPhaseEditorViewModel.CanPrepare)
            {
                this.RunPhaseEditorViewModel.Prepare(this.ScopedRegionManager);
            }

            if (this.RunPhaseToolBoxViewModel.CanPrepare)
            {
                this.RunPhaseToolBoxViewModel.Prepare(this.ScopedRegionManager);
            }

            if (this.BirdViewViewModel.CanPrepare)
            {
                this.BirdViewViewModel.Prepare(this.ScopedRegionManager);
            }

            // Repeated outside the creation block, so that a later preparation with existing
            // children also refreshes editability and validity.
            this.UpdateProfileEditableState();
            this.UpdatePageValidationState();
        }

        /// <summary>
        /// Subscribes to six aggregator events and to three children's PropertyChanged for as long
        /// as the page is active. It activates each child that allows it, then refreshes
        /// editability, validity and the tool box's flag for whether any phases exist. OnDeactivate
        /// removes exactly these subscriptions, so the two methods must be changed together.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // Method-group handlers are used so that the Unsubscribe calls in OnDeactivate can
            // match them again.
            this.eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Subscribe(this.OnPhaseSelectionChanged);
            this.eventAggregator.GetEvent<ImportPropertyToExperimentSuccessfulEvent>().Subscribe(this.UpdateAfterImport);
            this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Subscribe(this.OnStepSelectionChanged);
            // ThreadOption.UIThread makes the aggregator deliver this event on the UI thread,
            // where the handler reorders acquisition collections that the view displays.
            this.eventAggregator.GetEvent<AcquisitionsAddedEvent>().Subscribe(this.OnAcquisitionsAdded, ThreadOption.UIThread);
            this.eventAggregator.GetEvent<RunPhaseRenamedEvent>().Subscribe(this.OnRunPhaseRenamed);
            this.eventAggregator.GetEvent<StepCollectionChangedEvent>().Subscribe(this.OnStepCollectionChanged);

            if (this.AcquisitionsDataGridViewModel.CanActivate)
            {
                this.AcquisitionsDataGridViewModel.Activate();
            }

            if (this.BasicProfileSettingsViewModel.CanActivate)
            {
                this.BasicProfileSettingsViewModel.Activate();
            }

            if (this.RunPhaseEditorViewModel.CanActivate)
            {
                this.RunPhaseEditorViewModel.Activate();
            }

            if (this.RunPhaseToolBoxViewModel.CanActivate)
            {
                this.RunPhaseToolBoxViewModel.Activate();
            }

            if (this.BirdViewViewModel.CanActivate)
            {
                this.BirdViewViewModel.Activate();
            }

            // These three handlers recompute page validity on HasValidationErrors, as
            // OnValidatedPropertyChanged from OnPrepare also does. Unlike that handler, these are
            // removed in OnDeactivate.
            this.BasicProfileSettingsViewModel.PropertyChanged += this.BasicProfileSettingsViewModelPropertyChanged;
            this.AcquisitionsDataGridViewModel.PropertyChanged += this.AcquisitionsDataGridViewModelPropertyChanged;
            this.RunPhaseEditorViewModel.PropertyChanged += this.RunPhaseEditorViewModelPropertyChanged;

            this.UpdateProfileEditableState();
            this.UpdatePageValidationState();
            // For example, an empty profile gives false. RunPhases_CollectionChanged and
            // UpdateAfterImport keep the flag current afterwards.
            this.RunPhaseToolBoxViewModel.AreAnyRunPhasesDefined = this.RunPhases.Count > 0;
        }

        /// <summary>
        /// Mirrors OnActivate. It unsubscribes the same six events with the same handlers,
        /// deactivates all five children and detaches the three activation-time handlers. The base
        /// call comes last.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Unsubscribe(this.OnPhaseSelectionChanged);
            this.eventAggregator.GetEvent<ImportPropertyToExperimentSuccessfulEvent>().Unsubscribe(this.UpdateAfterImport);
            this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Unsubscribe(this.OnStepSelectionChanged);
            this.eventAggregator.GetEvent<AcquisitionsAddedEvent>().Unsubscribe(this.OnAcquisitionsAdded);
            this.eventAggregator.GetEvent<RunPhaseRenamedEvent>().Unsubscribe(this.OnRunPhaseRenamed);
            this.eventAggregator.GetEvent<StepCollectionChangedEvent>().Unsubscribe(this.OnStepCollectionChanged);

            // Deactivate is called on every child without the CanActivate checks used in
            // OnActivate.
            this.BasicProfileSettingsViewModel.Deactivate();
            this.RunPhaseEditorViewModel.Deactivate();
            this.RunPhaseToolBoxViewModel.Deactivate();
            this.AcquisitionsDataGridViewModel.Deactivate();
            this.BirdViewViewModel.Deactivate();

            this.BasicProfileSettingsViewModel.PropertyChanged -= this.BasicProfileSettingsViewModelPropertyChanged;
            this.AcquisitionsDataGridViewModel.PropertyChanged -= this.AcquisitionsDataGridViewModelPropertyChanged;
            this.RunPhaseEditorViewModel.PropertyChanged -= this.RunPhaseEditorViewModelPropertyChanged;

            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // Detaches from the collection the editor holds now; after an import, that is the
            // collection assigned in UpdateAfterImport.
            this.RunPhaseEditorViewModel.ObjectModelRunPhases.CollectionChanged -= this.RunPhases_CollectionChanged;
            // Phases removed earlier were already detached by RunPhases_CollectionChanged; this
            // covers the phases still present.
            this.UnsubscribeForRunPhasePropertyChanges();

            this.BasicProfileSettingsViewModel.PropertyChanged -= this.OnValidatedPropertyChanged;
            this.BasicProfileSettingsViewModel.Release();

            this.RunPhaseEditorViewModel.PropertyChanged -= this.OnValidatedPropertyChanged;
            this.RunPhaseEditorViewModel.Release();

            // The tool box and bird view only need Release, because OnPrepare attached no
            // PropertyChanged handler to them.
            this.RunPhaseToolBoxViewModel.Release();

            this.AcquisitionsDataGridViewModel.PropertyChanged -= this.OnValidatedPropertyChanged;
            this.AcquisitionsDataGridViewModel.Release();

            this.BirdViewViewModel.Release();

            base.OnRelease();
        }

        /// <summary>
        /// Gets a value indicating whether direct navigation is possible for this step.
        /// </summary>
        /// <returns>Indicates whether direct navigation is possible to this step</returns>
        public override bool CanNavigateDirectlyToPage
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the display name for the step for use when displaying steps in navigation lists.
        /// </summary>
        /// <returns>Display name of the step.</returns>
        public override string StepLabel
        {
            get { return this.DisplayName; }
        }

        /// <summary>
        /// Gets the run phases of the experiment's run profile.
        /// </summary>
        public ObservableCollection<IRunPhase> RunPhases
        {
            get
            {
                // Read from the experiment on each access, so it reflects whatever collection the
                // run profile holds now, including after an import.
                return this.experimentController.Experiment.RunProfile.RunPhases;
            }
        }

        /// <summary>
        /// When the step changes, the setter pushes the step and its acquisitions (or null) into
        /// the grid. It raises ActiveStep, Acquisitions and AreAcquisitionsEnabled, since the
        /// latter two derive from it. Assigning the same step again does nothing.
        /// </summary>
        public ITemperatureStepViewModel ActiveStep
        {
            get
            {
                return this.activeStep;
            }

            private set
            {
                if (this.activeStep != value)
                {
                    this.activeStep = value;
                    // The grid receives the step itself and, below, that step's acquisition
                    // collection, or null when the selection is cleared.
                    this.AcquisitionsDataGridViewModel.ActiveStep = value;

                    if (this.activeStep != null)
                    {
                        this.AcquisitionsDataGridViewModel.Acquisitions = this.activeStep.Acquisitions;
                    }
                    else
                    {
                        this.AcquisitionsDataGridViewModel.Acquisitions = null;
                    }

                    this.OnPropertyChanged("ActiveStep");
                    this.OnPropertyChanged("Acquisitions");
                    this.OnPropertyChanged("AreAcquisitionsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether RunPhases Collection is Empty
        /// </summary>
        public bool IsObjectModelRunPhasesEmpty
        {
            get
            {
                return this.RunPhases.Count == 0;
            }
        }

        /// <summary>
        /// Gets the Object Model Acquisitons of the currently selected Step; Null if no Step currently selected
        /// </summary>
        public ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                // A null result here is what makes AddAcquisition stop early when no step is
                // selected.
                if (this.ActiveStep == null)
                {
                    return null;
                }
  
                return this.ActiveStep.Acquisitions;    
            }
        }

        /// <summary>
        /// Validation stays on for this page in every state.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether attached controls are in Editable Mode
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }

            private set
            {
                // Editability is pushed to the editor, settings and tool box children once they
                // exist, and the acquisitions state is re-raised because it depends on it.
                if (this.RunPhaseToolBoxViewModel != null)
                {
                    this.RunPhaseEditorViewModel.IsEditable = value;
                    this.BasicProfileSettingsViewModel.IsEditable = value;
                    this.RunPhaseToolBoxViewModel.IsEditable = value;
                }

                // The children are updated before this change check, so even a repeated value
                // reaches them. Only a real change raises IsEditable and AreAcquisitionsEnabled.
                if (value != this.isEditable)
                {
                    this.isEditable = value;

                    this.OnPropertyChanged("IsEditable");
                    this.OnPropertyChanged("AreAcquisitionsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets the view model of the acquisitions data grid.
        /// </summary>
        public IAcquisitionsDataGridViewModel AcquisitionsDataGridViewModel { get; set; }

        /// <summary>
        /// Gets or sets the view model of the basic profile settings.
        /// </summary>
        public IBasicProfileSettingsViewModel BasicProfileSettingsViewModel { get; set; }

        /// <summary>
        /// Gets the view model of the run phase editor.
        /// </summary>
        public IRunPhasesEditorViewModel RunPhaseEditorViewModel { get; private set; }

        /// <summary>
        /// Gets the run phase tool box view model.
        /// </summary>
        public IRunPhaseToolBoxViewModel RunPhaseToolBoxViewModel { get; private set; }

        /// <summary>
        /// Gets the view model of the bird view.
        /// </summary>
        public IBirdViewViewModel BirdViewViewModel { get; private set; }

        /// <summary>
        /// The text is either the label alone or the label followed by the selected phase and cycle
        /// step number. A notification is raised only when the text actually changes.
        /// </summary>
        public string AcquisitionsTableNameWithPhaseAndStep
        {
            get
            {
                return this.acquisitionsTableNameWithPhaseAndStep;
            }

            set
            {
                if (this.acquisitionsTableNameWithPhaseAndStep != value)
                {
                    this.acquisitionsTableNameWithPhaseAndStep = value;
                    this.OnPropertyChanged("AcquisitionsTableNameWithPhaseAndStep");
                }
            }
        }

        /// <summary>
        /// Set by OnPhaseSelectionChanged. A new value is pushed into the bird view and the grid
        /// before notifying, so both children must exist when it changes.
        /// </summary>
        public IRunPhase SelectedRunPhase
        {
            get
            {
                return this.selectedRunPhase;
            }

            set
            {
                if (this.selectedRunPhase != value)
                {
                    this.selectedRunPhase = value;
                    this.BirdViewViewModel.SelectedRunPhase = value;
                    this.AcquisitionsDataGridViewModel.SelectedRunPhase = value;
                    this.OnPropertyChanged("SelectedRunPhase");
                }
            }
        }

        /// <summary>
        /// Computed on every read and, as a side effect, written into the grid's
        /// IsAcquisitionActive. It is true only when editing is allowed, a step is selected, that
        /// step is neither a PreMeltViewModel nor a HoldViewModel, and the selected phase is a Melt
        /// or Cycling. For example, a cycle step with a Cycling phase selected gives true; the same
        /// step with a Hold selected gives false.
        /// </summary>
        public bool IsAcquisitionActive
        {
            get
            {
                // When the profile is read-only, the grid is told false without looking at the
                // selection.
                if (!this.IsEditable)
                {
                    this.AcquisitionsDataGridViewModel.IsAcquisitionActive = false;
                    return false;
                }

                // The conditions are checked left to right, so a null ActiveStep short-circuits
                // before the type tests.
                bool isAcquisitionActive = this.ActiveStep != null
                                           && !(this.ActiveStep is PreMeltViewModel)
                                           && !(this.ActiveStep is HoldViewModel)
                                           && (this.SelectedRunPhase is Melt || this.SelectedRunPhase is Cycling);
              
                this.AcquisitionsDataGridViewModel.IsAcquisitionActive = isAcquisitionActive;

                return isAcquisitionActive;
            }
        }

        public bool HasMenu
        {
            get
            {
                return false;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: see JIRA task DALSARIO-2956.")]
        public ObservableCollection<IFixedPageViewModel> SubStepViewModels
        {
            get
            {
                return this.subStepViewModels;
            }

            private set
            {
                this.subStepViewModels = value;
            }
        }

        public int NumberOfSubSteps
        {
            get
            {
                return this.numberOfSubSteps;
            }
        }

        /// <summary>
        /// This handler and the two below it are identical: only a HasValidationErrors change leads
        /// to a recomputation of page validity.
        /// </summary>
        private void BasicProfileSettingsViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HasValidationErrors"))
            {
                this.UpdatePageValidationState();
            }
        }

        private void AcquisitionsDataGridViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HasValidationErrors"))
            {
                this.UpdatePageValidationState();
            }
        }

        private void RunPhaseEditorViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HasValidationErrors"))
            {
                this.UpdatePageValidationState();
            }
        }

        /// <summary>
        /// The phase header text feeds the table name, so a rename rebuilds it.
        /// </summary>
        private void OnRunPhaseRenamed(EmptyEventArgument args)
        {
            this.UpdateAcquisitionsTableName();
        }

        /// <summary>
        /// Builds the header from the label, optionally followed by ": " and the phase header. When
        /// a phase header is given and the step number is above zero, ", ", the step label, ", "
        /// and the number follow. For example, header "A" with step 2 gives label + ": A, " + step
        /// label + ", 2". An empty header gives the label alone, whatever the number.
        /// </summary>
        private static string GenerateAcquisitionsTableName(string selectedRunPhaseHeader, int selectedCyclingStepNumber)
        {
            return Labels.RunProfileView_AcquisitionsTable_Header_lbl
                   + (selectedRunPhaseHeader.Length > 0 ? ": " + selectedRunPhaseHeader
                                                              + (selectedCyclingStepNumber > 0 ? ", " + Labels.RunProfileView_AcquisitionsTable_Step_lbl + ", " + selectedCyclingStepNumber : string.Empty) : string.Empty);
        }

        /// <summary>
        /// Derives the phase header and step number from SelectedRunPhase and ActiveStep. A melt
        /// contributes its header, with no step number, only when the active step belongs to it. A
        /// cycling phase contributes its header and the one-based position of the active step among
        /// its cycle steps. Any other case leaves the header empty, so only the label remains.
        /// </summary>
        private void UpdateAcquisitionsTableName()
        {
            string selectedRunPhaseHeader = string.Empty;
            int selectedCyclingStepNumber = 0;

            if (this.SelectedRunPhase is Melt)
            {
                var melt = this.SelectedRunPhase as Melt;
                if (this.ActiveStep != null && this.ActiveStep.ParentPhase.RunPhase.Equals(melt))
                {
                    selectedRunPhaseHeader = this.ActiveStep.ParentPhase.HeaderText;
                    selectedCyclingStepNumber = 0;
                }
            }
            else if (this.SelectedRunPhase is Cycling)
            {
                var cycling = this.SelectedRunPhase as Cycling;
                // The scan goes in order and stops at the first cycle step that matches the active
                // step. For the second step the index is 1, so the number 2 is shown.
                for (var index = 0; index < cycling.CycleSteps.Count(); index++)
                {
                    CycleStep cycleStep = cycling.CycleSteps[index];
                    // When the active step is not an ICycleStepViewModel, nothing can match and
                    // the header stays empty.
                    var cycleStepViewModel = this.ActiveStep as ICycleStepViewModel;
                    if (cycleStepViewModel != null && cycleStepViewModel.CycleStep.Equals(cycleStep))
                    {
                        selectedRunPhaseHeader = cycleStepViewModel.ParentPhase.HeaderText;
                        selectedCyclingStepNumber = index + 1;
                        break;
                    }
                }
            }

            this.AcquisitionsTableNameWithPhaseAndStep = GenerateAcquisitionsTableName(selectedRunPhaseHeader, selectedCyclingStepNumber);
        }

        private void OnStepCollectionChanged(StepCollectionChangedEventArguments args)
        {
            // Adding or removing steps changes the temperature curve, so the bird view points are
            // recomputed.
            this.BirdViewViewModel.UpdateBirdViewPointArrays();
        }

        /// <summary>
        /// Attaches RunPhase_PropertyChanged to each phase of the editor's collection and to each
        /// cycle step of its cycling phases. Removing before adding means a repeated call, as
        /// UpdateAfterImport makes, does not stack further subscriptions from this method.
        /// </summary>
        private void SubscribeForRunPhasePropertyChanges()
        {
            var runPhases = this.RunPhaseEditorViewModel.ObjectModelRunPhases;
            // Each phase is cast to ObjectModelBase to reach its PropertyChanged event.
            foreach (var runPhase in runPhases.Select(item => item as ObjectModelBase))
            {
                runPhase.PropertyChanged -= this.RunPhase_PropertyChanged;
                runPhase.PropertyChanged += this.RunPhase_PropertyChanged;

                var cycling = runPhase as Cycling;
                if (cycling != null)
                {
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        cycleStep.PropertyChanged -= this.RunPhase_PropertyChanged;
                        cycleStep.PropertyChanged += this.RunPhase_PropertyChanged;
                    }
                }
            }
        }
        
        /// <summary>
        /// Reverses the subscription pass over the same phases and cycle steps. It is used on
        /// release and before an import swaps the collection.
        /// </summary>
        private void UnsubscribeForRunPhasePropertyChanges()
        {
            var runPhases = this.RunPhaseEditorViewModel.ObjectModelRunPhases;
            foreach (var runPhase in runPhases.Select(item => item as ObjectModelBase))
            {
                runPhase.PropertyChanged -= this.RunPhase_PropertyChanged;

                var cycling = runPhase as Cycling;
                if (cycling != null)
                {
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        cycleStep.PropertyChanged -= this.RunPhase_PropertyChanged;
                    }
                }
            }
        }
        
        /// <summary>
        /// Event handler for ImportSuccessfull. Updates the RunPhase Collection in EditorViewModel
        /// to the lastest value
        /// </summary>
        /// <param name="args">The event argument.</param>
        public void UpdateAfterImport(ImportPropertyToExperimentArguments args)
        {
            // Handlers come off the old collection and its phases before the editor is pointed at
            // the run profile's current collection, so objects no longer shown stop producing
            // audit entries. The new collection is then hooked and the editor rebuilds its phases.
            // The bird view and grid get fresh read-only wrappers, because the ones made in
            // OnPrepare wrap the collection they were built on.
            this.RunPhaseEditorViewModel.ClearRunPhases();
            this.UnsubscribeForRunPhasePropertyChanges();
            this.RunPhaseEditorViewModel.ObjectModelRunPhases.CollectionChanged -= this.RunPhases_CollectionChanged;

            this.RunPhaseEditorViewModel.ObjectModelRunPhases = this.experimentController.Experiment.RunProfile.RunPhases;
            this.RunPhaseEditorViewModel.ObjectModelRunPhases.CollectionChanged += this.RunPhases_CollectionChanged;

            this.SubscribeForRunPhasePropertyChanges();

            this.RunPhaseEditorViewModel.UpdatePhases();
            // Subscribing again after UpdatePhases covers the phases as they stand after the
            // rebuild. The remove-then-add pattern keeps this second call from doubling the
            // handlers attached by the first.
            this.SubscribeForRunPhasePropertyChanges();
            this.BirdViewViewModel.RunPhases = new ReadOnlyObservableCollection<IRunPhase>(
                this.experimentController.Experiment.RunProfile.RunPhases);
            this.AcquisitionsDataGridViewModel.RunPhases = new ReadOnlyObservableCollection<IRunPhase>(
                this.experimentController.Experiment.RunProfile.RunPhases);
            this.BirdViewViewModel.UpdateBirdViewPointArrays();
            this.OnPropertyChanged("RunPhases");
            // For example, an import that brings no phases sets this to false.
            this.RunPhaseToolBoxViewModel.AreAnyRunPhasesDefined = this.RunPhases.Count > 0;
        }

        private void OnPhaseSelectionChanged(PhaseSelectionChangedEventArguments args)
        {
            // Only an actual change of phase moves the selection, redraws the bird view and
            // rebuilds the table header; repeated events for the same phase are ignored.
            if (this.SelectedRunPhase != args.RunPhase)
            {
                this.SelectedRunPhase = args.RunPhase;
                this.BirdViewViewModel.UpdateBirdViewPointArrays();
                this.UpdateAcquisitionsTableName();
            }
        }

        /// <summary>
        /// Moves the step and acquisition subscriptions from the previous active step to the new
        /// one. A null argument clears the selection, and an argument whose Step is null also
        /// leaves ActiveStep null.
        /// </summary>
        private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
        {
            // Unsubscribe from old step (ViewModel) and acquisition (Object Model)
            if (this.ActiveStep != null)
            {
                this.ActiveStep.PropertyChanged -= this.OnStepPropertyChanged;
                if (this.ActiveStep.Acquisitions != null)
                {
                    foreach (var acq in this.ActiveStep.Acquisitions)
                    {
                        acq.PropertyChanged -= this.OnAcquisitionChanged;
                    }

                    this.ActiveStep.Acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                }
            }

            if (args == null)
            {
                this.ActiveStep = null;
            }
            else
            {
                // Subscribe to new step (ViewModel) and acquisition (Object Model)
                this.ActiveStep = args.Step;
                if (this.ActiveStep != null)
                {
                    this.ActiveStep.PropertyChanged += this.OnStepPropertyChanged;
                    if (this.ActiveStep.Acquisitions != null)
                    {
                        foreach (var acq in this.ActiveStep.Acquisitions)
                        {
                            // Removing first avoids a second subscription when IsAcquisitionValid
                            // or an earlier selection already attached one.
                            acq.PropertyChanged -= this.OnAcquisitionChanged;
                            acq.PropertyChanged += this.OnAcquisitionChanged;
                        }

                        // Lets the handlers follow acquisitions that are added to or removed from
                        // this step later.
                        this.ActiveStep.Acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                    }
                }
            }

            // Raised here as well as in the setter, so listeners hear it even when the same step
            // is selected again.
            this.OnPropertyChanged("ActiveStep");
            this.UpdateAcquisitionsTableName();
        }

        private void OnStepPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The step's AreAcquisitionsEnabled change is re-raised under the same name on the
            // page.
            if (e.PropertyName == "AreAcquisitionsEnabled")
            {
                this.OnPropertyChanged("AreAcquisitionsEnabled");
            }
        }

        /// <summary>
        /// Keeps OnAcquisitionChanged attached to the acquisitions of the active step's collection:
        /// new items are hooked and removed ones unhooked. Other actions, such as Reset or Replace,
        /// change no subscriptions.
        /// </summary>
        private void Acquisitions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            switch (eventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var acq in eventArgs.NewItems.Cast<object>().Select(item => item as Acquisition))
                    {
                        acq.PropertyChanged -= this.OnAcquisitionChanged;
                        // The remove-then-add pair keeps a re-added item from getting the handler
                        // twice.
                        acq.PropertyChanged += this.OnAcquisitionChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in eventArgs.OldItems)
                    {
                        var acq = item as Acquisition;
                        if (acq != null)
                        {
                            acq.PropertyChanged -= this.OnAcquisitionChanged;
                        }
                    }

                    break;
            }

            // Runs for every action type, so acquisition names and bird view points follow any
            // change to the step's acquisitions.
            this.RunPhaseEditorViewModel.UpdateAcquisitionNames();
            this.BirdViewViewModel.UpdateBirdViewPointArrays();
        }

        /// <summary>
        /// Event handler for RunPhase Collection Changed. Adds/Removes event handlers on the run phases
        /// </summary>
        /// <param name="sender">
        ///     The object that raised the event.
        /// </param>
        ///  <param name="eventArgs">
        ///     The notify collection changed arguments.
        ///  </param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: DALSARIO-2961")]
        private void RunPhases_CollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // On additions, RunPhase_PropertyChanged is hooked to each new hold, each cycling
            // phase with its cycle steps, and each melt, and one audit entry names the kind of
            // phase. A melt's entry depends on its MeltType; a value outside the four listed cases
            // is hooked but not logged.
            if (eventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newRunPhase in eventArgs.NewItems)
                {
                    var hold = newRunPhase as Hold;
                    if (hold != null)
                    {
                        hold.PropertyChanged += this.RunPhase_PropertyChanged;
                        this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HoldAdded), MessageType.Information);
                    }

                    var cycling = newRunPhase as Cycling;
                    if (cycling != null)
                    {
                        cycling.PropertyChanged += this.RunPhase_PropertyChanged;
                        this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_CyclingAdded), MessageType.Information);
                        foreach (var cycleStep in cycling.CycleSteps)
                        {
                            cycleStep.PropertyChanged += this.RunPhase_PropertyChanged;
                        }
                    }

                    var melt = newRunPhase as Melt;
                    if (melt != null)
                    {
                        switch (melt.MeltType)
                        {
                            case MeltType.Melt:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_MeltAdded), MessageType.Information);
                                break;
                            case MeltType.Hybrid:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HybridAdded), MessageType.Information);
                                break;
                            case MeltType.HRMHybrid:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HRMHybridAdded), MessageType.Information);
                                break;
                            case MeltType.HRM:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HRMAdded), MessageType.Information);
                                break;
                        }

                        melt.PropertyChanged += this.RunPhase_PropertyChanged;
                    }
                }
            }
            else if (eventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                // On removals, the handler comes off each removed phase through its
                // PropertyChangedBase type and off a removed cycling phase's cycle steps, and the
                // removal is logged by kind. Other collection actions skip both branches but still
                // reach the refresh below.
                foreach (var removedRunPhase in eventArgs.OldItems)
                {
                    var removedObjectModel = removedRunPhase as PropertyChangedBase;
                    if (removedObjectModel != null)
                    {
                        removedObjectModel.PropertyChanged -= this.RunPhase_PropertyChanged;
                    }

                    var hold = removedRunPhase as Hold;
                    if (hold != null)
                    {
                        this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HoldRemoved), MessageType.Information);
                    }

                    var cycling = removedRunPhase as Cycling;
                    if (cycling != null)
                    {
                        foreach (var cycleStep in cycling.CycleSteps)
                        {
                            cycleStep.PropertyChanged -= this.RunPhase_PropertyChanged;
                        }

                        this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_CyclingRemoved), MessageType.Information);
                    }

                    var melt = removedRunPhase as Melt;
                    if (melt != null)
                    {
                        switch (melt.MeltType)
                        {
                            case MeltType.Melt:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_MeltRemoved), MessageType.Information);
                                break;
                            case MeltType.Hybrid:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_Hybridremoved), MessageType.Information);
                                break;
                            case MeltType.HRMHybrid:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HRMHybridremoved), MessageType.Information);
                                break;
                            case MeltType.HRM:
                                this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_HRMremoved), MessageType.Information);
                                break;
                        }
                    }
                }
            }

            // After any change, validity, acquisition names, bird view points and the tool box
            // flag are refreshed. For example, removing the last phase turns
            // AreAnyRunPhasesDefined false.
            this.UpdatePageValidationState();
            this.RunPhaseEditorViewModel.UpdateAcquisitionNames();
            this.BirdViewViewModel.UpdateBirdViewPointArrays();
            this.RunPhaseToolBoxViewModel.AreAnyRunPhasesDefined = this.RunPhases.Count > 0;

            this.OnPropertyChanged("RunPhases");
        }

        /// <summary>
        /// Only some properties are logged: StartTemperature, EndTemperature and TemperatureDelta
        /// on a melt, RepetitionCount on a cycling phase, and Temperature on a cycle step or hold.
        /// Each entry carries the object's name and new value, and uses that name as the extra log
        /// argument.
        /// </summary>
        private void RunPhase_PropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            var melt = sender as Melt;
            var cycleStep = sender as CycleStep;
            var cycling = sender as Cycling;
            var hold = sender as Hold;

            // The type tests run in this order, so only the first matching branch logs.
            if (melt != null)
            {
                if (eventArgs.PropertyName.Equals("StartTemperature"))
                {
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_MeltStartTemperatureChanged, melt.PhaseName, melt.StartTemperature), 
                        MessageType.Information, 
                        melt.PhaseName);
                }
                else if (eventArgs.PropertyName.Equals("EndTemperature"))
                {
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_MeltEndTemperatureChanged, melt.PhaseName, melt.EndTemperature), 
                        MessageType.Information, 
                        melt.PhaseName);
                }
                else if (eventArgs.PropertyName.Equals("TemperatureDelta"))
                {
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_MeltTemperatureDeltaChanged, melt.PhaseName, melt.TemperatureDelta), 
                        MessageType.Information, 
                        melt.PhaseName);
                }
            }
            else if (cycling != null)
            {
                if (eventArgs.PropertyName.Equals("RepetitionCount"))
                {
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_NumberOfCyclesForCyclingChanged, cycling.PhaseName, cycling.RepetitionCount), 
                        MessageType.Information, 
                        cycling.PhaseName);
                }
            }
            else if (cycleStep != null)
            {
                if (eventArgs.PropertyName.Equals("Temperature"))
                {
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_Cycling_CycleStepTemperatureChanged, cycleStep.Name, cycleStep.Temperature), 
                        MessageType.Information, 
                        cycleStep.Name);
                }
            }
            else if (hold != null)
            {
                if (eventArgs.PropertyName.Equals("Temperature"))
                {
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                        new RalsatraMessage(MessageKeys.Experiment_HoldTemperatureChanged, hold.PhaseName, hold.Temperature), 
                        MessageType.Information, 
                        hold.PhaseName);
                }
            }

            // Runs for every notification, logged or not, so the curve and page validity follow
            // any phase or cycle step change.
            this.BirdViewViewModel.UpdateBirdViewPointArrays();
            this.UpdatePageValidationState();
        }

        /// <summary>
        /// Each new acquisition is placed into the active step's collection through the ordering
        /// service, one at a time in the given order. Names are then refreshed once.
        /// </summary>
        private void AddNewAcquisitions(IEnumerable<Acquisition> newAcquisitions)
        {
            foreach (var newAcq in newAcquisitions)
            {
                this.acquisitionsOrderingService.CorrectAcquisitionOrder(this.Acquisitions, newAcq);
            }

            this.RunPhaseEditorViewModel.UpdateAcquisitionNames();
        }

        public void OnAcquisitionsAdded(AcquisitionsAddedEventArguments eventArgs)
        {
            // Reached through AcquisitionsAddedEvent, which is delivered on the UI thread.
            this.AddNewAcquisitions(eventArgs.NewAcquisitions);
        }

        /// <summary>
        /// Adds new acqusitions
        /// </summary>
        /// <param name="args">Carries command parameter</param>
        private void AddAcquisition(EmptyCommandArgument args)
        {
            // Without an active step there is no collection to add to, so the dialog is not shown.
            if (this.Acquisitions == null)
            {
                return;
            }

            var vm = this.Container.Resolve<IAcquisitionsViewModel>();
            vm.AcquisitionEditDialogHeaderText = Labels.RunProfileViewModel_Acquisitions_Header_lbl;

            // For a melt phase, the dialog is given that melt's existing acquisitions and true;
            // for any other phase, null and false.
            var currentMeltPhaseSelected = this.SelectedRunPhase as Melt;
            var currentResult = currentMeltPhaseSelected != null 
                                    ? vm.ShowDialog(this.SelectedRunPhase, currentMeltPhaseSelected.Acquisitions, true) 
                                    : vm.ShowDialog(this.SelectedRunPhase, null, false);

            // Any result other than OK leaves the step unchanged.
            if (currentResult == System.Windows.MessageBoxResult.OK)
            {
                this.AddNewAcquisitions(vm.NewAcquisitions);
            }
        }
        
        /// <summary>
        /// Writes the message to the user audit trail under the current session's user name. The
        /// name is empty when there is no session controller, session or user. It is used alongside
        /// the experiment audit trail for custom channel additions and removals.
        /// </summary>
        private void LogAuditTrailMessage(RalsatraMessage message)
        {
            var sessionController = this.Container.Resolve<ISessionController>();
            string userName = string.Empty;
            if (sessionController != null && sessionController.CurrentSession != null && sessionController.CurrentSession.CurrentUser != null)
            {
                userName = sessionController.CurrentSession.CurrentUser.UserName;
            }

            var auditTrailLogger = this.Container.Resolve<Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging.IAuditTrailLogger>();
            auditTrailLogger.LogUserChanges(userName, message);
        }

        /// <summary>
        /// Edits channels
        /// </summary>
        /// <param name="args">Carries command parameter</param>
        private void EditChannels(EmptyCommandArgument args)
        {
            // The dialog is read-only when the profile is not editable. On OK, added custom
            // channels are logged, and removed custom channels first lose their acquisitions and
            // are then logged. Removed experiment channels only lose their acquisitions, moved
            // experiment channels rebind theirs, and updated custom channels copy their details
            // into acquisitions. Removals run before moves and updates, so those passes no longer
            // see acquisitions of removed channels.
            var vm = this.Container.Resolve<IEditChannelsViewModel>();
            if (vm.ShowDialog(this.IsEditable) == System.Windows.MessageBoxResult.OK)
            {
                foreach (CustomChannel customChannel in vm.AddedCustomChannels)
                {
                    var auditTrailMsg = new RalsatraMessage(MessageKeys.Experiment_CustomChannelAdded, customChannel.Name, customChannel.EmitterId, customChannel.DetectorId);
                    this.experimentController.ExperimentAuditTrailService.LogMessage(auditTrailMsg, MessageType.Information);
                    this.LogAuditTrailMessage(auditTrailMsg);
                }

                foreach (CustomChannel customChannel in vm.RemovedCustomChannels)
                {
                    this.RemoveAcquisitionsWithRemovedChannels(customChannel);

                    var auditTrailMsg = new RalsatraMessage(MessageKeys.Experiment_CustomChannelRemoved, customChannel.Name, customChannel.EmitterId, customChannel.DetectorId);
                    this.experimentController.ExperimentAuditTrailService.LogMessage(auditTrailMsg, MessageType.Information);
                    this.LogAuditTrailMessage(auditTrailMsg);
                }

                foreach (Channel channel in vm.RemovedExperimentChannels)
                {
                    this.RemoveAcquisitionsWithRemovedChannels(channel);
                }

                foreach (Channel channel in vm.MovedExperimentChannels)
                {
                    this.UpdatesAcquisitionsWithMovedExperimentChannels(channel);
                }

                foreach (int id in vm.IdsOfCustomChannelsToUpdate)
                {
                    this.UpdateAcquisitionsWithUpdatedChannels(id);
                }

                // Subscribers are told once per OK, after all edits are applied. Names are
                // refreshed only if the editor exists.
                this.eventAggregator.GetEvent<CustomChannelsChangedEvent>().Publish(EmptyEventArgument.Empty);
                if (this.RunPhaseEditorViewModel != null)
                {
                    this.RunPhaseEditorViewModel.UpdateAcquisitionNames();
                }
            }
        }

        /// <summary>
        /// Walks every cycle step and melt of the profile. Each acquisition that uses the moved
        /// channel is rebound to the custom channel with the same Id, if there is one, and then
        /// reordered within the collection it belongs to. The list is cleared per collection, so
        /// each reorder touches only that collection's acquisitions.
        /// </summary>
        private void UpdatesAcquisitionsWithMovedExperimentChannels(Channel movedChannel)
        {
            var acqsToReOrder = new ObservableCollection<Acquisition>();
            foreach (var runPhase in this.RunPhases)
            {
                var cycling = runPhase as Cycling;
                if (cycling != null)
                {
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        acqsToReOrder.Clear();
                        // ToList takes a snapshot, so the loop works on a fixed list.
                        foreach (var acquisition in cycleStep.Acquisitions.ToList())
                        {
                            if (acquisition.Channel.Equals(movedChannel))
                            {
                                // The custom channels are fetched again for every matching
                                // acquisition.
                                var customChannels = this.Container.Resolve<IChannelController>().GetCustomChannels();
                                var correspondingChannel = customChannels.FirstOrDefault(item => item.Id == movedChannel.Id);
                                if (correspondingChannel != null)
                                {
                                    // resubscribe to change event so the acquisition will be reordered if necessary
                                    acquisition.PropertyChanged -= this.OnAcquisitionChanged;
                                    // With the handler detached, OnAcquisitionChanged does not
                                    // reorder against the active step's collection, which need not
                                    // own this acquisition. Reordering happens at the end of the
                                    // pass instead.
                                    acquisition.Channel = correspondingChannel;
                                    acquisition.PropertyChanged += this.OnAcquisitionChanged;

                                    acqsToReOrder.Add(acquisition);
                                }
                            }
                        }

                        this.ReOrderAcquisitions(acqsToReOrder, cycleStep.Acquisitions);
                    }
                }

                var melt = runPhase as Melt;
                if (melt != null)
                {
                    acqsToReOrder.Clear();
                    foreach (var acquisition in melt.Acquisitions.ToList())
                    {
                        if (acquisition.Channel.Equals(movedChannel))
                        {
                            var customChannels = this.Container.Resolve<IChannelController>().GetCustomChannels();
                            var correspondingChannel = customChannels.FirstOrDefault(item => item.Id == movedChannel.Id);
                            if (correspondingChannel != null)
                            {
                                // Melt acquisitions get the new channel with the handler detached
                                // meanwhile, as for cycle steps.
                                acquisition.PropertyChanged -= this.OnAcquisitionChanged;
                                acquisition.Channel = correspondingChannel;
                                acquisition.PropertyChanged += this.OnAcquisitionChanged;
                                acqsToReOrder.Add(acquisition);
                            }
                        }
                    }

                    this.ReOrderAcquisitions(acqsToReOrder, melt.Acquisitions);
                }
            }
        }

        /// <summary>
        /// For the custom channel with the given Id, copies name, dyes, color, emitter id, detector
        /// id and default gain into the Channel object each matching acquisition already holds,
        /// instead of replacing that object. The changed acquisitions are then reordered within
        /// their own step or melt. If no custom channel has that Id, nothing changes.
        /// </summary>
        private void UpdateAcquisitionsWithUpdatedChannels(int id)
        {
            var channelController = this.Container.Resolve<IChannelController>();
            // Custom channels are read once for the whole pass.
            var customChannels = channelController.GetCustomChannels();

            var acqsToReOrder = new ObservableCollection<Acquisition>();

            foreach (var runPhase in this.RunPhases)
            {
                var cycling = runPhase as Cycling;
                if (cycling != null)
                {
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        acqsToReOrder.Clear();
                        // Enumerates the live collection; this works because reordering waits
                        // until the loop ends.
                        foreach (var acquisition in cycleStep.Acquisitions)
                        {
                            var currrentId = acquisition.Channel.Id;
                            if (currrentId.Equals(id))
                            {
                                var correspondingChannel = customChannels.FirstOrDefault(item => item.Id.Equals(id));

                                if (correspondingChannel != null)
                                {
                                    acquisition.Channel.Name = correspondingChannel.Name;
                                    acquisition.Channel.Dyes = correspondingChannel.Dyes;
                                    acquisition.Channel.Color = correspondingChannel.Color;
                                    acquisition.Channel.EmitterId = correspondingChannel.EmitterId;
                                    acquisition.Channel.DetectorId = correspondingChannel.DetectorId;
                                    acquisition.Channel.DefaultGain = correspondingChannel.DefaultGain;

                                    acqsToReOrder.Add(acquisition);
                                }
                            }
                        }

                        this.ReOrderAcquisitions(acqsToReOrder, cycleStep.Acquisitions);
                    }
                }

                var melt = runPhase as Melt;
                if (melt != null)
                {
                    acqsToReOrder.Clear();
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        if (acquisition.Channel.Id.Equals(id))
                        {
                            var correspondingChannel = customChannels.FirstOrDefault(item => item.Id.Equals(id));
                            if (correspondingChannel != null)
                            {
                                acquisition.Channel.Name = correspondingChannel.Name;
                                acquisition.Channel.Dyes = correspondingChannel.Dyes;
                                acquisition.Channel.Color = correspondingChannel.Color;
                                acquisition.Channel.EmitterId = correspondingChannel.EmitterId;
                                acquisition.Channel.DetectorId = correspondingChannel.DetectorId;
                                acquisition.Channel.DefaultGain = correspondingChannel.DefaultGain;

                                acqsToReOrder.Add(acquisition);
                            }
                        }
                    }

                    this.ReOrderAcquisitions(acqsToReOrder, melt.Acquisitions);
                }
            }
        }

        /// <summary>
        /// Applies the ordering service to each listed acquisition in turn within the given
        /// collection; an empty list does nothing.
        /// </summary>
        private void ReOrderAcquisitions(ObservableCollection<Acquisition> acquisitionsToReOrder, ObservableCollection<Acquisition> acquisitions)
        {
            foreach (var acqToReOrder in acquisitionsToReOrder)
            {
                this.acquisitionsOrderingService.CorrectAcquisitionOrder(acquisitions, acqToReOrder);
            }
        }

        /// <summary>
        /// Removes the acquisitions whose channel equals the removed one from every cycle step and
        /// melt of the profile. Removal from the active step's collection raises
        /// Acquisitions_CollectionChanged, which detaches OnAcquisitionChanged and refreshes names.
        /// </summary>
        private void RemoveAcquisitionsWithRemovedChannels(Channel removedChannel)
        {
            foreach (var runPhase in this.RunPhases)
            {
                var cycling = runPhase as Cycling;
                if (cycling != null)
                {
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        // Iterating a ToList snapshot is what allows Remove on the underlying
                        // collection inside the loop. Removing from an ObservableCollection while
                        // enumerating that collection itself throws.
                        foreach (var acquisition in cycleStep.Acquisitions.ToList())
                        {
                            if (acquisition.Channel.Equals(removedChannel))
                            {
                                cycleStep.Acquisitions.Remove(acquisition);
                            }
                        }
                    }
                }

                var melt = runPhase as Melt;
                if (melt != null)
                {
                    foreach (var acquisition in melt.Acquisitions.ToList())
                    {
                        if (acquisition.Channel.Equals(removedChannel))
                        {
                            melt.Acquisitions.Remove(acquisition);
                        }
                    }
                }
            }
        }

        public void OnExperimentChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Only a status change can switch the page between editable and read-only.
            if (eventArgs.PropertyName == "ExperimentStatus")
            {
                this.UpdateProfileEditableState();
            }
        }

        private void UpdateProfileEditableState()
        {
            // Editable exactly when the status is Created; any other status makes the page
            // read-only.
            this.IsEditable = this.experimentController.Experiment.ExperimentStatus 
                              == ExperimentStatus.Created;
        }

        /// <summary>
        /// Attached to the active step's acquisitions, and through IsAcquisitionValid to those of
        /// all melts and cycle steps. A Channel change reorders the acquisition within the active
        /// step's collection, refreshes names, and logs when the name differs before and after. Any
        /// property change recomputes validity.
        /// </summary>
        public void OnAcquisitionChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName == "Channel")
            {
                var acq = sender as Acquisition;
                // The name is read before and after the reorder and name refresh, and only a
                // difference is logged.
                var oldAcquisitionName = GetAcquisitionNameOrDefault(acq);

                this.acquisitionsOrderingService.CorrectAcquisitionOrder(this.Acquisitions, acq);
                this.RunPhaseEditorViewModel.UpdateAcquisitionNames();

                var newAcquisitionName = GetAcquisitionNameOrDefault(acq);
                this.LogAcquisitionChannelChangedIfNeeded(oldAcquisitionName, newAcquisitionName);
            }

            this.UpdatePageValidationState();
        }

        /// <summary>
        /// A sender that is not an Acquisition yields an empty string, so both names are empty and
        /// nothing is logged.
        /// </summary>
        private static string GetAcquisitionNameOrDefault(Acquisition acquisition)
        {
            return acquisition != null ? acquisition.Name : string.Empty;
        }

        /// <summary>
        /// Logs the old and new name to the experiment audit trail and tells subscribers that
        /// channels changed. Equal names, including two empty ones, do nothing.
        /// </summary>
        private void LogAcquisitionChannelChangedIfNeeded(string oldAcquisitionName, string newAcquisitionName)
        {
            if (oldAcquisitionName != newAcquisitionName)
            {
                var auditTrailMsg = new RalsatraMessage(MessageKeys.Experiment_AcquisitionChannelChanged, oldAcquisitionName, newAcquisitionName);
                this.experimentController.ExperimentAuditTrailService.LogMessage(auditTrailMsg, MessageType.Information);
                this.eventAggregator.GetEvent<CustomChannelsChangedEvent>().Publish(EmptyEventArgument.Empty);
            }
        }

        /// <summary>
        /// Page validity is the negation of an OR over three children's HasValidationErrors and the
        /// gain-settings check. Children that are still null count as error-free. For example,
        /// error-free settings together with a grid that has errors make the page invalid.
        /// </summary>
        private void UpdatePageValidationState()
        {
            bool hasValidationErrors = false;
            if (this.BasicProfileSettingsViewModel != null)
            {
                hasValidationErrors |= this.BasicProfileSettingsViewModel.HasValidationErrors;
            }

            if (this.AcquisitionsDataGridViewModel != null)
            {
                hasValidationErrors |= this.AcquisitionsDataGridViewModel.HasValidationErrors;
            }

            if (this.RunPhaseEditorViewModel != null)
            {
                hasValidationErrors |= this.RunPhaseEditorViewModel.HasValidationErrors;
            }

            // The gain check runs even when a child already reported errors, so each acquisition's
            // validation marker stays current.
            hasValidationErrors |= !this.IsAcquisitionValid();

            this.IsPageValid = !hasValidationErrors;
        }

        /// <summary>
        /// Checks the gain settings of every acquisition in every cycling phase and melt. This
        /// page's external result on each acquisition is cleared first and, when validation returns
        /// any result, replaced by one entry. The method returns false if any acquisition failed,
        /// without exiting early. With three acquisitions and one failing, the result is false and
        /// only that one carries the entry.
        /// </summary>
        private bool IsAcquisitionValid()
        {
            bool isValid = true;
            foreach (var runPhase in this.experimentController.Experiment.RunProfile.RunPhases)
            {
                var cycling = runPhase as Cycling;
                if (cycling != null)
                {
                    // unsubscribe while changing properties so that there are no cyclic events
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        foreach (Acquisition acquisition in cycleStep.Acquisitions)
                        {
                            acquisition.PropertyChanged -= this.OnAcquisitionChanged;
                        }
                    }

                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        foreach (Acquisition acquisition in cycleStep.Acquisitions)
                        {
                            // clear external validation for excitation, so we don't get multiple/stale validation errors
                            acquisition.SetExternalValidationResult(this, null);

                            // A null or empty result counts as valid for this acquisition.
                            ValidationResults gainSettingsValidationResults = acquisition.GainSettings.Validate();

                            if (gainSettingsValidationResults != null && gainSettingsValidationResults.Count > 0)
                            {
                                var message = MessageKeys.RunProfileViewModel_ClickAutoGain;
                                // The single entry uses key Excitation and tag FillColor, with no
                                // target and no validator.
                                var validationResult = new ValidationResult(new RalsatraMessage(message), null, "Excitation", "FillColor", null);
                                var acqValidationResults = new ValidationResults();
                                acqValidationResults.AddResult(validationResult);
                                acquisition.SetExternalValidationResult(this, acqValidationResults);
                                isValid = false;
                            }
                        }
                    }

                    // subscribe again to check for acquisition renameing
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        foreach (Acquisition acquisition in cycleStep.Acquisitions)
                        {
                            // Reattaching every acquisition here means validation also hooks
                            // acquisitions outside the active step, once each.
                            acquisition.PropertyChanged -= this.OnAcquisitionChanged;
                            acquisition.PropertyChanged += this.OnAcquisitionChanged;
                        }
                    }
                }

                var melt = runPhase as Melt;
                if (melt != null)
                {
                    // unsubscribe while changing properties so that there are no cyclic events
                    foreach (var acq in melt.Acquisitions)
                    {
                        acq.PropertyChanged -= this.OnAcquisitionChanged;
                    }

                    foreach (var acq in melt.Acquisitions)
                    {
                        // Melt acquisitions go through the same clear, validate and mark sequence
                        // as cycle step acquisitions.
                        acq.SetExternalValidationResult(this, null);

                        ValidationResults gainSettingsValidationResults = acq.GainSettings.Validate();

                        if (gainSettingsValidationResults != null && gainSettingsValidationResults.Count > 0)
                        {
                            var message = MessageKeys.RunProfileViewModel_ClickAutoGain;
                            var validationResult = new ValidationResult(new RalsatraMessage(message), null, "Excitation", "FillColor", null);
                            var acqValidationResults = new ValidationResults();
                            acqValidationResults.AddResult(validationResult);
                            acq.SetExternalValidationResult(this, acqValidationResults);
                            isValid = false;
                        }
                    }

                    foreach (var acq in melt.Acquisitions)
                    {
                        acq.PropertyChanged -= this.OnAcquisitionChanged;
                        // As for cycle steps, each melt acquisition ends with OnAcquisitionChanged
                        // attached.
                        acq.PropertyChanged += this.OnAcquisitionChanged;
                    }
                }
            }

            return isValid;
        }

        private void OnValidatedPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Attached in OnPrepare and removed in OnRelease, so this works whether or not the
            // page is active.
            if (eventArgs.PropertyName == "HasValidationErrors")
            {
                this.UpdatePageValidationState();
            }
        }

        public ICommand AddAcquisitionCommand
        {
            get
            {
                return this.addAcquisitionCommand;
            }

            private set
            {
                this.addAcquisitionCommand = value;
            }
        }

        public ICommand EditChannelsCommand
        {
            get
            {
                return this.editChannelsCommand;
            }

            private set
            {
                this.editChannelsCommand = value;
            }
        }

        private void CreateLocalCommands()
        {
            // Called from the constructor, so both commands exist before the page is prepared.
            // Each one wraps a private handler, with this page passed as the first argument.
            this.AddAcquisitionCommand = new RalsatraCommand(this, this.AddAcquisition);
            this.EditChannelsCommand = new RalsatraCommand(this, this.EditChannels);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public RalsatraParameterCommand<Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard.IFixedPageViewModel> MoveToSubStepCommand
        {
            get
            {
                return this.moveToSubStepCommand;
            }

            private set
            {
                this.moveToSubStepCommand = value;
            }
        }
    }
}
