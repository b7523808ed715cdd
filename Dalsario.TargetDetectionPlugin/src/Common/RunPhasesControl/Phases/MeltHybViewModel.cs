namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    #region NamespaceDeclarationsNew


    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;


    #endregion

    /// <summary>
    /// Provides the view model for the hybrid pe-melt phase.
    /// </summary>
    [HasSelfValidation]
    public class MeltHybViewModel : ViewModelBase, IMeltHybViewModel
    {
        #region Felder

        private IEventAggregator eventAggregator;

        /// <summary>
        /// Pre-melt temperature step
        /// </summary>
        private ITemperatureStepViewModel preMeltViewModel;

        /// <summary>
        /// Ramp of the pre-melt phase.
        /// </summary>
        private IRampViewModel rampViewModel;

        /// <summary>
        /// Determines whether the ViewModel has validation errors.
        /// </summary>
        private bool hasValidationErrors;

        /// <summary>
        /// Determines whether the run phase may be edited.
        /// </summary>
        private bool isRunPhaseSectionEditable;

        /// <summary>
        /// The acquisition section editable
        /// </summary>
        private bool isAcquisitionSectionEditable;

        private bool isEditable;
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Initializes a new instance of the <see cref="MeltHybViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public MeltHybViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = ScreenNames.MeltHyb;
            this.eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Dispatches the activation.
        /// </summary>
        /// <remarks>
        /// - Activates the child ViewModels.
        /// </remarks>
        protected override void OnActivate()
        {
            // Subscribed on every activation and removed in OnDeactivate, so activation and
            // deactivation must stay paired or the handler would run more than once per selection.
            base.OnActivate();

            // Handle StepSelectionChangedEvent
            this.eventAggregator
                .GetEvent<StepSelectionChangedEvent>()
                .Subscribe(OnStepSelectionChanged);

            // Both child view models are dereferenced without a null check, so PreMeltViewModel
            // and RampViewModel must be set before the phase is activated, deactivated or
            // released.
            if (preMeltViewModel.CanActivate)
            {
                preMeltViewModel.Activate();
            }

            if (rampViewModel.CanActivate)
            {
                rampViewModel.Activate();
            }
        }

        /// <summary>
        /// Dispatches the deactivation.
        /// </summary>
        /// <remarks>
        /// - Deactives the child ViewModels.
        /// </remarks>
        protected override void OnDeactivate()
        {
            // Unsubscribing first stops selection events from reaching children that are being
            // deactivated.
            this.eventAggregator
                .GetEvent<StepSelectionChangedEvent>()
                .Unsubscribe(OnStepSelectionChanged);

            preMeltViewModel.Deactivate();
            rampViewModel.Deactivate();
            base.OnDeactivate();
        }

        /// <summary>
        /// Performs this action when the view model is released.
        /// </summary>
        protected override void OnRelease()
        {
            if (preMeltViewModel.CanRelease)
            {
                preMeltViewModel.Release();
            }

            if (rampViewModel.CanRelease)
            {
                rampViewModel.Release();
            }

            base.OnRelease();
        }

        #endregion

        #region öffentliche Eigenschaften

        /// <summary>
        /// Gets or sets the view of the pre-melt temperature step.
        /// </summary>
        public IView PreMeltView
        {
            get
            {
                if (preMeltViewModel == null)
                {
                    return null;
                }

                return this.preMeltViewModel.View;
            }

            set
            {
                // Unlike the getter, the setter has no null check and needs the pre-melt view
                // model to exist.
                if (this.preMeltViewModel.View != value)
                {
                    this.preMeltViewModel.View = value;
                    OnPropertyChanged("PreMeltView");
                }
            }
        }

        /// <summary>
        /// Gets or sets the view of the ramp.
        /// </summary>
        public IView RampView
        {
            get
            {
                if (rampViewModel == null)
                {
                    return null;
                }

                return this.rampViewModel.View;
            }

            set
            {
                // Needs the ramp view model to exist; only the getter tolerates null.
                if (this.rampViewModel.View != value)
                {
                    this.rampViewModel.View = value;
                    OnPropertyChanged("RampView");
                }
            }
        }

        /// <summary>
        /// Gets or sets the pre-melt temperature step.
        /// </summary>
        public ITemperatureStepViewModel PreMeltViewModel
        {
            get
            {
                return preMeltViewModel;
            }

            set
            {
                if (this.preMeltViewModel != value)
                {
                    this.preMeltViewModel = value;
                    // The ramp takes its start from the pre-melt step, so a new pre-melt step must
                    // be handed on as the ramp's predecessor whenever both exist.
                    if (rampViewModel != null)
                    {
                        rampViewModel.Predecessor = this.preMeltViewModel;
                    }

                    OnPropertyChanged("PreMeltViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ramp of the pre-melt phase.
        /// </summary>
        public IRampViewModel RampViewModel
        {
            get
            {
                return rampViewModel;
            }

            set
            {
                if (this.rampViewModel != value)
                {
                    // Unsubscribe event of old viewModel before assigning new one.
                    if (rampViewModel != null)
                    {
                        // Detaching the handler from the old ramp stops a replaced ramp from still
                        // driving this phase's validation state.
                        rampViewModel.PropertyChanged -= RampViewModelPropertyChanged;
                    }

                    this.rampViewModel = value;
                    if (rampViewModel != null)
                    {
                        // Same predecessor link as in the PreMeltViewModel setter, so the two can
                        // be assigned in either order.
                        rampViewModel.Predecessor = this.preMeltViewModel;

                        // Subscribe validation service to react on update of validation errors of sub view model
                        rampViewModel.PropertyChanged += RampViewModelPropertyChanged;
                        // Re-validates at once so HasValidationErrors matches the new ramp without
                        // waiting for its next change.
                        UpdateValidationErrors();
                    }

                    OnPropertyChanged("RampViewModel");
                }
            }
        }

        //SMRTL-12917
        public bool IsEditable
        {
            get
            {
                return isEditable;
            }

            set
            {
                // Raises no change notification; callers that change it must raise IsEditable
                // themselves, as the IsRunPhaseSectionEditable setter does.
                isEditable = value;
            }
        }

        public bool HasRepetitions
        {
            get
            {
                // This phase never repeats, so the count is fixed at zero and any assigned value
                // is dropped.
                return false;
            }
        }

        public int? RepetitionCount
        {
            get
            {
                return 0;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this run phase can be edited.
        /// </summary>
        public bool IsRunPhaseSectionEditable
        {
            get
            {
                return isRunPhaseSectionEditable;
            }

            set
            {

                if (isRunPhaseSectionEditable != value)
                {
                    isRunPhaseSectionEditable = value;

                    // SMRTL-12917
                    IsEditable = IsRunPhaseSectionEditable;
                    // Editability is pushed down to both child steps, which must therefore exist
                    // before this is set.
                    this.preMeltViewModel.IsRunPhaseSectionEditable = this.isRunPhaseSectionEditable;
                    this.rampViewModel.IsRunPhaseSectionEditable = this.isRunPhaseSectionEditable;
                    OnPropertyChanged("IsRunPhaseSectionEditable");
                    OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the acquis section of the phase is editable.
        /// </summary>
        public bool IsAcquisitionSectionEditable
        {
            get
            {
                return isAcquisitionSectionEditable;
            }

            set
            {
                if (isAcquisitionSectionEditable != value)
                {
                    this.isAcquisitionSectionEditable = value;
                    // Same propagation as the run-phase section; both children must be set.
                    this.preMeltViewModel.IsAcquisitionSectionEditable = this.isAcquisitionSectionEditable;
                    this.rampViewModel.IsAcquisitionSectionEditable = this.isAcquisitionSectionEditable;
                    OnPropertyChanged("IsAcquisitionSectionEditable");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has validation errors.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has validation errors; otherwise, <c>false</c>.
        /// </value>
        public bool HasValidationErrors
        {
            get { return hasValidationErrors; }

            private set
            {
                if (hasValidationErrors != value)
                {
                    hasValidationErrors = value;
                    OnPropertyChanged("HasValidationErrors");
                }
            }
        }
        #endregion

        #region Ereignisbehandlungsroutinen

        /// <summary>
        /// Called when a new step selection has been made.
        /// </summary>
        /// <param name="args">The event arguments holding the selected step.</param>
        private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
        {
            var hasBeenUnselectedAlready = false;
            var hasBeenSelectedAlready = false;

            // A step that was selected is always cleared, even if it is the newly chosen one, so
            // clicking the selected step again deselects it.
            if (preMeltViewModel.IsStepSelected)
            {
                preMeltViewModel.IsStepSelected = false;
                hasBeenUnselectedAlready = true;
            }
            else if (args.Step == preMeltViewModel)
            {
                preMeltViewModel.IsStepSelected = true;
                hasBeenSelectedAlready = true;
            }

            // Checked separately from the pre-melt step because at most one of the two can be
            // selected, but either may be the target.
            if (rampViewModel.IsStepSelected)
            {
                rampViewModel.IsStepSelected = false;
                hasBeenUnselectedAlready = true;
            }
            else if (args.Step == rampViewModel)
            {
                rampViewModel.IsStepSelected = true;
                hasBeenSelectedAlready = true;
            }

            // Publish a PhaseSelectionChangedEvents with the
            // phase that has been selected if no phase or no step of this phase
            // has been selected (before).
            // No item of this phase/step was selected before.
            if (!hasBeenUnselectedAlready)
            {
                // The phase-selected event is published only when this phase had nothing selected
                // before and one of its steps is now selected; moving within the phase or
                // selecting a step elsewhere publishes nothing.
                if (hasBeenSelectedAlready)
                {
                    // The run phase is reached through the pre-melt step's parent even when the
                    // ramp was the step clicked, so that parent must be set.
                    this.eventAggregator
                        .GetEvent<PhaseSelectionChangedEvent>()
                        .Publish(new PhaseSelectionChangedEventArguments(preMeltViewModel.ParentPhase.RunPhase));
                }
            }
        }

        /// <summary>
        /// Performs the validation of this ViewModel which includes
        /// the validation of the included ViewModels (if they are of a specific type).
        /// </summary>
        private void RampViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to the ramp's error state trigger re-validation; the pre-melt step is
            // validated only when this runs or when the ramp is replaced.
            if (e.PropertyName.Equals("HasValidationErrors"))
            {
                UpdateValidationErrors();
            }
        }
        #endregion

        #region Validierung

        protected override bool IsValidationActive()
        {
            return true;
        }

        protected void UpdateValidationErrors()
        {
            ValidationResults validationResults = this.Validate();
            // A null result counts as no errors.
            HasValidationErrors = validationResults != null && validationResults.Count > 0;
        }

        /// <summary>
        /// Validates the included child ViewModels.
        /// </summary>
        /// <param name="validationResults">Collection of validation results.</param>
        [SelfValidation]
        public void ValidateChildViewModels(ValidationResults validationResults)
        {
            // Children that do not derive from ValidationBase are skipped silently and add no
            // results.
            var ramp = rampViewModel as ValidationBase;
            if (ramp != null)
                validationResults.AddAllResults(ramp.Validate());

            var preMelt = preMeltViewModel as ValidationBase;
            if (preMelt != null)
                validationResults.AddAllResults(preMelt.Validate());
        }

        #endregion

        #region Befehle

        /// <summary>
        /// Initialisiert alle Befehle
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        #endregion
    }
}
