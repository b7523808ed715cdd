/*
 * Presents one step of a cycling run phase for editing. It exposes the step's temperature,
 * duration and acquisitions, and lets the user add or remove neighbouring steps and set touchdown
 * and long-range adjustments. Step insertion and removal are not done here; they are published as
 * StepCollectionChangedEvent requests. Touchdown and long-range values are edited through dialogs
 * resolved from the Unity container, and each confirmed change is written to the experiment audit
 * trail. Validation is rebuilt from scratch by UpdateValidationErrors whenever the step, its
 * adjustments or the parent phase's CyclesCount changes. OnActivate and OnDeactivate must be
 * paired, because they subscribe to and unsubscribe from the parent phase.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using static Dalsario.Controls.Resources.Messages;
using Dalsario.ObjectModel.Enums;
using MessageKeys = Dalsario.Controls.Resources.Errors.MessageKeys;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The complexity is needed by the class.")]
    [HasSelfValidation]
    public class CycleStepViewModel : TemperatureStepViewModelBase, ICycleStepViewModel
    {
        #region members
        #region private field

        /// <summary>
        /// The step being edited; most properties read it and fall back to null or false when it is
        /// unset.
        /// </summary>
        private CycleStep _cycleStep;
        private bool _isRemoveEnabled;

        /// <summary>
        /// Command fields are filled once by CreateLocalCommands in the constructor and only
        /// exposed through private-set properties.
        /// </summary>
        private ICommand _addStepToTheLeftCommand;
        private ICommand _addStepToTheRightCommand;
        private ICommand _removeStepCommand;
        private ICommand _toggleTouchdownCommand;
        private ICommand _editTouchdownCommand;
        private ICommand _toggleLongRangeCommand;
        private ICommand _editLongRangeCommand;
        
        /// <summary>
        /// Gives access to the experiment audit trail, where confirmed touchdown and long-range
        /// edits are logged.
        /// </summary>
        private readonly IExperimentController _experimentController;
        #endregion
        #region public field

        public CycleStepViewModel(IUnityContainer container, Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator, IExperimentController experimentController, ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator, wizardController)
        {
            _experimentController = experimentController;

            // Commands are built here so they already exist when the view first binds to them.
            CreateLocalCommands();
        }
        #endregion
        #endregion

        #region properties

        #region protected properties

        protected override void OnActivate()
        {
            base.OnActivate();

            // Assumes the parent run phase is a Cycling; any other phase type makes the cast yield
            // null, and the subscription then throws.
            var cyclingPhase = ParentPhase.RunPhase as Cycling;
            // Keeps validation in step with the phase's cycle count; see OnParentPhaseChanged.
            cyclingPhase.PropertyChanged += OnParentPhaseChanged;
        }

        protected override void OnDeactivate()
        {
            var cyclingPhase = ParentPhase.RunPhase as Cycling;
            // Removes the handler added in OnActivate, so a deactivated step no longer revalidates
            // on phase changes.
            cyclingPhase.PropertyChanged -= OnParentPhaseChanged;

            base.OnDeactivate();
        }

        #endregion

        public bool IsRemoveEnabled
        {
            get
            {
                return _isRemoveEnabled;
            }
            set
            {
                if (_isRemoveEnabled != value)
                {
                    _isRemoveEnabled = value;
                    OnPropertyChanged("IsRemoveEnabled");
                }
            }
        }

        public CycleStep CycleStep
        {
            get
            {
                return _cycleStep;
            }

            set
            {
                // The old step's collection is unhooked before the swap and the new one hooked
                // after, so HasAcquisitions only follows the step currently shown.
                if (_cycleStep != value)
                {
                    if(_cycleStep != null && _cycleStep.Acquisitions != null)
                    {
                        _cycleStep.Acquisitions.CollectionChanged -= AcquisitionCollectionChanged;
                    }

                    _cycleStep = value;
                    // Touchdown and long-range checks read the new step, so validation is rebuilt
                    // before listeners are notified.
                    UpdateValidationErrors();

                    OnPropertyChanged("CycleStep");

                    if(_cycleStep != null && _cycleStep.Acquisitions != null)
                    {
                        _cycleStep.Acquisitions.CollectionChanged += AcquisitionCollectionChanged;
                    }
                }
            }
        }

        #region ICycleStepViewModel Members

        [PropertyValidator(PropertyValidatorType.Inherited, typeof(CycleStep), "Temperature")]
        public override double? TargetTemperature
        {
            get
            {
                // Reads and writes go straight through to the step; with no step the value is null
                // and the setter does nothing.
                return _cycleStep == null ? (double?)null : _cycleStep.Temperature;
            }
            set
            {
                if (_cycleStep != null && (_cycleStep.Temperature != value || _cycleStep.Temperature != value))
                {
                    _cycleStep.Temperature = value;
                    UpdateValidationErrors();
                    OnPropertyChanged("TargetTemperature");
                }
            }
        }

        public override bool HasAcquisitions
        {
            get
            {
                // With no step this returns false rather than touching Acquisitions.
                return _cycleStep != null && _cycleStep.Acquisitions.Count > 0;
            }
        }

        public override ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                // With no step a new empty collection is returned on every call, so items added to
                // it are not kept anywhere.
                return _cycleStep == null ? new ObservableCollection<Acquisition>() : _cycleStep.Acquisitions;
            }
        }

        public override bool AreAcquisitionsEnabled
        {
            get
            {
                // Acquisitions can always be edited on a cycle step, unlike on steps where the
                // base class may disable them.
                return true; //GenericCycle Steps always have acquisitions
            }
        }

        public override bool IsDurationReadOnly
        {
            get
            {
                return false;
            }
        }

        [PropertyValidator(PropertyValidatorType.Inherited, typeof(CycleStep), "Duration")]
        public override int? Duration
        {
            get
            {
                return _cycleStep == null ? (int?)null : _cycleStep.Duration;
            }

            set
            {
                if (_cycleStep != null && (_cycleStep.Duration != value || _cycleStep.Duration != value))
                {
                    _cycleStep.Duration = value;
                    UpdateValidationErrors();
                    OnPropertyChanged("Duration");
                }
            }
        }

        public override bool HasContextMenu
        {
            get
            {
                // The menu appears only when both sections are editable; each setter below raises
                // HasContextMenu so bindings re-read it.
                return IsRunPhaseSectionEditable && IsAcquisitionSectionEditable;
            }
        }

        public override bool IsRunPhaseSectionEditable
        {
            get
            {
                return base.IsRunPhaseSectionEditable;
            }
            set
            {
                base.IsRunPhaseSectionEditable = value;
                OnPropertyChanged("HasContextMenu");
            }
        }

        public override bool IsAcquisitionSectionEditable
        {
            get
            {
                return base.IsAcquisitionSectionEditable;
            }
            set
            {
                base.IsAcquisitionSectionEditable = value;
                OnPropertyChanged("HasContextMenu");
            }
        }

        public override bool TouchdownActive
        {
            get
            {
                // Touchdown counts as active once it applies to at least one cycle; a
                // TouchdownCycleAmount of 0 means it is off.
                return CycleStep != null
                       && CycleStep.TouchdownCycleAmount > 0;
                        
            }
        }

        public override bool TouchdownSelected
        {
            get
            {
                // The sign of the stored delta records the direction: negative is touchdown
                // (selected), positive is touch-up. EditTouchdown writes it that way.
                return CycleStep != null
                       && CycleStep.TouchdownTemperatureDelta < 0;
            }
        }

        public override bool LongRangeActive
        {
            get
            {
                // Long range is active when LongRangeCycleAmount is above 0; ToggleLongRange turns
                // it off by writing 0.
                return CycleStep != null
                       && CycleStep.LongRangeCycleAmount > 0;

            }
        }

        public override bool LongRangeSelected
        {
            get
            {
                // A positive delta means the hold time is extended (selected); a negative one
                // means it is shortened.
                return CycleStep != null && CycleStep.LongRangeDurationDelta > 0;
            }
        }
        #endregion

        private void AcquisitionCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs eventArgs)
        {
            // Only the count-based flag is raised; the collection itself notifies its own item
            // changes.
            OnPropertyChanged("HasAcquisitions");
        }

        public void OnParentPhaseChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Only CyclesCount triggers revalidation; all other phase property changes are
            // ignored.
            if (eventArgs.PropertyName == "CyclesCount")
            {
                UpdateValidationErrors();
            }
        }

        #endregion //properties

        #region methods

        #region private methods 

        private void AddStepToTheLeft(EmptyCommandArgument instance)
        {
            // The three publish calls differ only in which flag is set: left, right or remove, in
            // that order. The step itself is passed as the reference point.
            EventAggregator.GetEvent<StepCollectionChangedEvent>().Publish(new StepCollectionChangedEventArguments(this, true, false, false, ParentPhase));
        }

        private void AddStepToTheRight(EmptyCommandArgument instance)
        {
            EventAggregator.GetEvent<StepCollectionChangedEvent>().Publish(new StepCollectionChangedEventArguments(this, false, true, false, ParentPhase));
        }

        private void RemoveStep(EmptyCommandArgument instance)
        {
            EventAggregator.GetEvent<StepCollectionChangedEvent>().Publish(new StepCollectionChangedEventArguments(this, false, false, true, ParentPhase));
        }

        private void ToggleTouchdown(EmptyCommandArgument param)
        {
            // When active, the toggle clears both cycle amount and delta, so TouchdownActive and
            // TouchdownSelected both become false. When inactive, it opens the edit dialog instead
            // of choosing defaults.
            if (TouchdownActive)
            {
                CycleStep.TouchdownCycleAmount = 0;
                CycleStep.TouchdownTemperatureDelta = 0;

                UpdateValidationErrors();
                OnPropertyChanged("TouchdownActive");
            }
            else
            {
                EditTouchdown(param);
            }
        }

        private void EditTouchdown(EmptyCommandArgument param)
        {
            var viewModel = Container.Resolve<ITouchdownViewModel>();
            // The dialog is read-only when the run phase section cannot be edited. Cancel or a
            // read-only view leaves the step unchanged.
            viewModel.IsEditable = IsRunPhaseSectionEditable;
            
            if (viewModel.ShowDialog(this) == System.Windows.MessageBoxResult.OK)
            {
                CycleStep.TouchdownCycleAmount = viewModel.TouchdownCycleAmount;
                if (viewModel.TouchdownSelected)
                {
                    // The dialog always reports a positive magnitude, and the sign is applied
                    // here. For example, a dialog delta of 2 with touchdown selected is stored as
                    // -2, so TouchdownSelected becomes true. The audit message logs the unsigned
                    // dialog value.
                    CycleStep.TouchdownTemperatureDelta = -viewModel.TouchdownTemperatureDelta;
                    _experimentController.ExperimentAuditTrailService.LogMessage(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseTouchdownAdded, viewModel.TouchdownCycleAmount, viewModel.TouchdownTemperatureDelta, viewModel.EndHoldTemperature), MessageType.Information, CycleStep.Name);
                }
                else
                {
                    CycleStep.TouchdownTemperatureDelta = viewModel.TouchdownTemperatureDelta;
                    _experimentController.ExperimentAuditTrailService.LogMessage(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseTouchupAdded, viewModel.TouchdownCycleAmount, viewModel.TouchdownTemperatureDelta, viewModel.EndHoldTemperature), MessageType.Information, CycleStep.Name);
                }
                UpdateValidationErrors();
                OnPropertyChanged("RunPhaseTouchdownAddedAuditTrailMessage");
            }
            // Raised whether the dialog was confirmed or cancelled, so the toggle's bound state is
            // re-read in both cases.
            OnPropertyChanged("TouchdownActive");
        }

        private void ToggleLongRange(EmptyCommandArgument param)
        {
            if (LongRangeActive)
            {
                // Clearing both fields leaves LongRangeActive and LongRangeSelected false and
                // removes any long-range validation error on the next UpdateValidationErrors.
                CycleStep.LongRangeCycleAmount = 0;
                CycleStep.LongRangeDurationDelta = 0;

                UpdateValidationErrors();
                OnPropertyChanged("LongRangeActive");
            }
            else
            {
                EditLongRange(param);
            }
        }

        private void EditLongRange(EmptyCommandArgument param)
        {
            var viewModel = Container.Resolve<ILongRangeViewModel>();
            viewModel.IsEditable = IsRunPhaseSectionEditable;

            if (viewModel.ShowDialog(this) == System.Windows.MessageBoxResult.OK)
            {
                // A null amount becomes 0, which leaves long range inactive.
                CycleStep.LongRangeCycleAmount = viewModel.LongRangeCycleAmount.GetValueOrDefault(); //OnOk only enabled when values are valid. For safety Getvalueordefault.
                if (viewModel.LongRangeSelected)
                {
                    // Extended hold time is stored as a positive delta.
                    CycleStep.LongRangeDurationDelta = viewModel.LongRangeDurationDelta.GetValueOrDefault(); //OnOk only enabled when values are valid. For safety Getvalueordefault.
                    _experimentController.ExperimentAuditTrailService.LogMessage(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded, viewModel.LongRangeCycleAmount, viewModel.LongRangeDurationDelta, viewModel.EndHoldTime), MessageType.Information, CycleStep.Name);
                }
                else
                {
                    // Shortened hold time is stored as a negative delta. For example, a dialog
                    // value of 5 is stored as -5, so LongRangeSelected reads false.
                    CycleStep.LongRangeDurationDelta = -viewModel.LongRangeDurationDelta.GetValueOrDefault();
                    _experimentController.ExperimentAuditTrailService.LogMessage(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseShortenHoldTimeAdded, viewModel.LongRangeCycleAmount, viewModel.LongRangeDurationDelta, viewModel.EndHoldTime), MessageType.Information, CycleStep.Name);
                }
                UpdateValidationErrors();

                OnPropertyChanged("LongrangeAddedAuditTrailMessage");
            }
            // Raised even when the dialog is cancelled, so the toggle's bound state is re-read.
            OnPropertyChanged("LongRangeActive");
        }
        #endregion

        #region methods

        protected override bool IsValidationActive()
        {
            return true;
        }

        protected override void UpdateValidationErrors()
        {
            // A new result set is built on every call, so errors from earlier checks do not carry
            // over once their cause is fixed.
            var validationResult = new ValidationResults();

            ValidateTouchdown(validationResult);
            ValidateLongRange(validationResult);

            // The combined touchdown and long-range results replace any external results for this
            // view model. HasValidationErrors reflects only these two checks, set before the base
            // class runs its own update.
            SetExternalValidationResult(this, validationResult);

            HasValidationErrors = validationResult.Count > 0;

            base.UpdateValidationErrors();
        }

        protected void ValidateTouchdown(ValidationResults validationResults)
        {
            // The warning flag is reset first, so it stays false whenever the checks below are
            // skipped or touchdown is inactive.
            TemperatureOutsideRecommendedByTouchdown = false;
            if (ParentPhase == null || ParentPhase.RunPhase == null)
            {
                return;
            }
            var cycling = ParentPhase.RunPhase as Cycling;
            if (cycling != null && TouchdownActive)
            {
                var constantsService = Container.Resolve<IConstantsService>();
                double touchdownEndTemperature = CycleStep.TouchdownEndTemperature;
                // Outside the allowed range is an error. Inside the allowed range but outside the
                // recommended range only sets the warning flag. A temperature exactly at an
                // allowed bound counts as allowed.
                bool isOutsideAllowedValues = (touchdownEndTemperature < constantsService.MinAllowedTemperature || touchdownEndTemperature > constantsService.MaxAllowedTemperature);
                TemperatureOutsideRecommendedByTouchdown = (touchdownEndTemperature >= constantsService.MinAllowedTemperature && touchdownEndTemperature < constantsService.MinRecommendedTemperature) ||
                                (touchdownEndTemperature > constantsService.MaxRecommendedTemperature && touchdownEndTemperature <= constantsService.MaxAllowedTemperature);
                // Only one touchdown error is reported: a cycle amount above the phase's
                // RepetitionCount wins over a bad end temperature. For example, 45 touchdown
                // cycles in a 40-repetition phase yield Touchdown_CycleAmountInvalid, even if the
                // end temperature is also out of range.
                if (CycleStep.TouchdownCycleAmount > cycling.RepetitionCount)
                {
                    validationResults.AddResult(new ValidationResult(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(MessageKeys.Touchdown_CycleAmountInvalid),
                        this, "TouchdownActive", null, null));
                }
                else if (isOutsideAllowedValues)
                {
                    validationResults.AddResult(new ValidationResult(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(MessageKeys.Touchdown_TemperatureDeltaInvalid),
                        this, "TouchdownActive", null, null));
                }
            }
        }

        protected void ValidateLongRange(ValidationResults validationResults)
        {
            if (ParentPhase == null || ParentPhase.RunPhase == null)
            {
                return;
            }

            var cycling = ParentPhase.RunPhase as Cycling;
            if (cycling != null && LongRangeActive)
            {
                // End duration after all long-range adjustments; it is only checked when the cycle
                // amount itself is valid.
                var cycleTime = CycleStep.LongRangeEndDuration;
                
                // For example, RepetitionCount 30 and LongRangeCycleAmount 35 give a
                // Longrange_CycleAmountInvalid message carrying 30. That message is attached to
                // both LongRangeActive and TemperatureActive.
                if (CycleStep.LongRangeCycleAmount > cycling.RepetitionCount)
                {
                    var message =
                        new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(MessageKeys.Longrange_CycleAmountInvalid,
                                                                                          cycling.RepetitionCount);
                    AddValidationResult(validationResults, message, "LongRangeActive");
                    AddValidationResult(validationResults, message, "TemperatureActive");
                }
                else if (cycleTime <= 0)
                {
                    var message =
                        new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(MessageKeys.Longrange_EndHoldTimeInvalid,
                                                                                          0);
                    AddValidationResult(validationResults, message, "LongRangeActive");
                    AddValidationResult(validationResults, message, "TemperatureActive");
                }
            }
        }

        private void CreateLocalCommands()
        {
            // Each command wraps one private handler.
            AddStepToTheLeftCommand = new RalsatraCommand(this, AddStepToTheLeft);
            AddStepToTheRightCommand = new RalsatraCommand(this, AddStepToTheRight);
            RemoveStepCommand = new RalsatraCommand(this, RemoveStep);
            ToggleTouchdownCommand = new RalsatraCommand(this, ToggleTouchdown);
            EditTouchdownCommand = new RalsatraCommand(this, EditTouchdown);
            ToggleLongRangeCommand = new RalsatraCommand(this, ToggleLongRange);
            EditLongRangeCommand = new RalsatraCommand(this, EditLongRange);
        }

        public ICommand AddStepToTheLeftCommand
        {
            get { return _addStepToTheLeftCommand; }
            private set { _addStepToTheLeftCommand = value; }
        }

        public ICommand AddStepToTheRightCommand
        {
            get { return _addStepToTheRightCommand; }
            private set { _addStepToTheRightCommand = value; }
        }

        public ICommand RemoveStepCommand
        {
            get { return _removeStepCommand; }
            private set { _removeStepCommand = value; }
        }

        public ICommand ToggleTouchdownCommand
        {
            get { return _toggleTouchdownCommand; }
            private set { _toggleTouchdownCommand = value; }
        }

        public ICommand EditTouchdownCommand
        {
            get { return _editTouchdownCommand; }
            private set { _editTouchdownCommand = value; }
        }

        public ICommand ToggleLongRangeCommand
        {
            get { return _toggleLongRangeCommand; }
            private set { _toggleLongRangeCommand = value; }
        }

        public ICommand EditLongRangeCommand
        {
            get { return _editLongRangeCommand; }
            private set { _editLongRangeCommand = value; }
        }
        #endregion
        #endregion
    }
}
