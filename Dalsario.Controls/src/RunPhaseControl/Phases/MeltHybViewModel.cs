namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using System.ComponentModel;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    /// <summary>
    /// The content of a melt-type phase (melt, HRM, hybrid, HR hybrid): its pre-melt step and its
    /// ramp. The phase never repeats.
    /// </summary>
    [HasSelfValidation]
    public class MeltHybViewModel : ViewModelBase, IMeltHybViewModel, IRepetitionPhaseViewModel
    {
        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// The pre-melt step.
        /// </summary>
        private ITemperatureStepViewModel preMeltViewModel;

        /// <summary>
        /// The ramp.
        /// </summary>
        private IRampViewModel rampViewModel;

        /// <summary>
        /// See <see cref="HasValidationErrors"/>.
        /// </summary>
        private bool hasValidationErrors;

        /// <summary>
        /// See <see cref="IsEditable"/>.
        /// </summary>
        private bool isEditable = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeltHybViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public MeltHybViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.DisplayName = Properties.Resources.MeltHybPhase;
            this.eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Gets or sets the view of the pre-melt step.
        /// </summary>
        public IView PreMeltView
        {
            get
            {
                return this.preMeltViewModel == null ? null : this.preMeltViewModel.View;
            }

            set
            {
                if (this.preMeltViewModel != null && this.preMeltViewModel.View != value)
                {
                    this.preMeltViewModel.View = value;
                    this.OnPropertyChanged("PreMeltView");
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
                return this.rampViewModel == null ? null : this.rampViewModel.View;
            }

            set
            {
                if (this.rampViewModel != null && this.rampViewModel.View != value)
                {
                    this.rampViewModel.View = value;
                    this.OnPropertyChanged("RampView");
                }
            }
        }

        /// <summary>
        /// Gets or sets the pre-melt step; it becomes the predecessor of the ramp.
        /// </summary>
        public ITemperatureStepViewModel PreMeltViewModel
        {
            get
            {
                return this.preMeltViewModel;
            }

            set
            {
                if (this.preMeltViewModel != value)
                {
                    this.preMeltViewModel = value;
                    if (this.rampViewModel != null)
                    {
                        this.rampViewModel.Predecessor = this.preMeltViewModel;
                    }

                    this.UpdateValidationErrors();
                    this.OnPropertyChanged("PreMeltViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ramp; the pre-melt step becomes its predecessor, and its validation state
        /// is followed.
        /// </summary>
        public IRampViewModel RampViewModel
        {
            get
            {
                return this.rampViewModel;
            }

            set
            {
                if (this.rampViewModel != value)
                {
                    if (this.rampViewModel != null)
                    {
                        this.rampViewModel.PropertyChanged -= this.OnChildPropertyChanged;
                    }

                    this.rampViewModel = value;
                    if (this.rampViewModel != null)
                    {
                        this.rampViewModel.Predecessor = this.preMeltViewModel;
                        this.rampViewModel.PropertyChanged += this.OnChildPropertyChanged;
                    }

                    this.UpdateValidationErrors();
                    this.OnPropertyChanged("RampViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the phase may be edited; both steps follow.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }

            set
            {
                if (this.isEditable != value)
                {
                    this.isEditable = value;
                    if (this.preMeltViewModel != null)
                    {
                        this.preMeltViewModel.IsRunPhaseSectionEditable = value;
                    }

                    if (this.rampViewModel != null)
                    {
                        this.rampViewModel.IsRunPhaseSectionEditable = value;
                    }

                    this.OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the phase repeats: never.
        /// </summary>
        public bool HasRepetitions
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the repetition count: always 0; a set value is dropped.
        /// </summary>
        public int? RepetitionCount
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Gets a value indicating whether one of the steps has validation errors.
        /// </summary>
        public bool HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }

            private set
            {
                if (this.hasValidationErrors != value)
                {
                    this.hasValidationErrors = value;
                    this.OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        /// <summary>
        /// Validates both steps.
        /// </summary>
        /// <param name="validationResults">The results to add to.</param>
        [SelfValidation]
        public void ValidateChildViewModels(ValidationResults validationResults)
        {
            var ramp = this.rampViewModel as ValidationBase;
            if (ramp != null)
            {
                validationResults.AddAllResults(ramp.Validate());
            }

            var preMelt = this.preMeltViewModel as ValidationBase;
            if (preMelt != null)
            {
                validationResults.AddAllResults(preMelt.Validate());
            }
        }

        /// <summary>
        /// Activates both steps and follows the step selection.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Subscribe(this.OnStepSelectionChanged);

            if (this.preMeltViewModel != null && this.preMeltViewModel.CanActivate)
            {
                this.preMeltViewModel.Activate();
            }

            if (this.rampViewModel != null && this.rampViewModel.CanActivate)
            {
                this.rampViewModel.Activate();
            }
        }

        /// <summary>
        /// Deactivates both steps.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Unsubscribe(this.OnStepSelectionChanged);

            if (this.preMeltViewModel != null && this.preMeltViewModel.CanDeactivate)
            {
                this.preMeltViewModel.Deactivate();
            }

            if (this.rampViewModel != null && this.rampViewModel.CanDeactivate)
            {
                this.rampViewModel.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        /// Releases both steps.
        /// </summary>
        protected override void OnRelease()
        {
            if (this.preMeltViewModel != null && this.preMeltViewModel.CanRelease)
            {
                this.preMeltViewModel.Release();
            }

            if (this.rampViewModel != null && this.rampViewModel.CanRelease)
            {
                this.rampViewModel.Release();
            }

            base.OnRelease();
        }

        /// <summary>
        /// Validation is always on.
        /// </summary>
        /// <returns>True.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Sets <see cref="HasValidationErrors"/> from a validation of both steps.
        /// </summary>
        protected void UpdateValidationErrors()
        {
            var validationResults = this.Validate();
            this.HasValidationErrors = validationResults != null && validationResults.Count > 0;
        }

        /// <summary>
        /// Marks the step that was selected and unmarks the other; when a step of this phase becomes
        /// selected while none was, the phase is published as selected.
        /// </summary>
        /// <param name="args">The selected step (null: none).</param>
        private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
        {
            var wasSelected = false;
            var isSelected = false;

            foreach (var step in new ITemperatureStepViewModel[] { this.preMeltViewModel, this.rampViewModel })
            {
                if (step == null)
                {
                    continue;
                }

                if (step.IsStepSelected)
                {
                    step.IsStepSelected = false;
                    wasSelected = true;
                }
                else if (args.Step == step)
                {
                    step.IsStepSelected = true;
                    isSelected = true;
                }
            }

            if (!wasSelected && isSelected && this.preMeltViewModel.ParentPhase != null)
            {
                this.eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(new PhaseSelectionChangedEventArguments(this.preMeltViewModel.ParentPhase.RunPhase));
            }
        }

        /// <summary>
        /// Follows the validation state of the ramp.
        /// </summary>
        /// <param name="sender">The ramp.</param>
        /// <param name="e">The changed property.</param>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HasValidationErrors")
            {
                this.UpdateValidationErrors();
            }
        }
    }
}
