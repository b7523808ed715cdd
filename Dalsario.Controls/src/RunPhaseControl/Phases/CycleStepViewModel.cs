#region Using Directives

using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using static Dalsario.Controls.Resources.Errors;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;

#endregion

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    ///   The viewmodel for a cycle.
    /// </summary>
    [HasSelfValidation]
    public class CycleStepViewModel : TemperatureStepViewModelBase, ICycleStepViewModel
    {
        #region Fields

        /// <summary>
        /// Null until a step is assigned. Every getter then falls back to a neutral value and every
        /// setter does nothing.
        /// </summary>
        private CycleStep cycleStep;
        private bool isRemoveEnabled;
        private readonly IExperimentController experimentController;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="CycleStepViewModel" /> class.
        /// </summary>
        /// <param name="container">
        ///   The Unity container given as parameter.
        /// </param>
        /// <param name="eventAggregator">
        ///   The event aggregator given as parameter.
        /// </param>
        /// <param name="experimentController">
        ///   The experiment controller used to trigger logging
        /// </param>
        public CycleStepViewModel(IUnityContainer container, IEventAggregator eventAggregator, IExperimentController experimentController)
            : base(container, eventAggregator)
        {
            // Only the audit trail is used from this controller, to log touchdown and hold-time
            // changes confirmed in the dialogs.
            this.experimentController = experimentController;
            // The command properties are filled here, so they exist before any view binds to them.
            this.CreateLocalCommands();
        }

        #endregion

        /// <summary>
        /// Subscribes to the parent cycling phase so a change to its repetition count triggers
        /// revalidation. OnDeactivate removes the same handler, so activation and deactivation must
        /// stay paired.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            Cycling cycling = ParentPhase.RunPhase as Cycling;
            cycling.PropertyChanged += this.OnParentPhaseChanged;
        }

        /// <summary>
        /// Unsubscribes before the base deactivation, mirroring the order in OnActivate.
        /// </summary>
        protected override void OnDeactivate()
        {
            Cycling cycling = ParentPhase.RunPhase as Cycling;
            cycling.PropertyChanged -= this.OnParentPhaseChanged;
            base.OnDeactivate();
        }

        #region Properties

        /// <summary>
        ///   Specifies whether the Remove command is enabled.
        /// </summary>
        public bool IsRemoveEnabled
        {
            get
            {
                return this.isRemoveEnabled;
            }

            set
            {
                if (this.isRemoveEnabled != value)
                {
                    this.isRemoveEnabled = value;
                    this.OnPropertyChanged("IsRemoveEnabled");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the cycle step that this object is based on.
        /// </summary>
        public CycleStep CycleStep
        {
            get
            {
                return this.cycleStep;
            }

            // Ignores reassigning the same step, so the collection handler is never attached twice
            // to one step.
            set
            {
                if (this.cycleStep != value)
                {
                    // Detaches from the old step's acquisitions before the field is replaced. Once
                    // the field changes, the old collection can no longer be reached to remove the
                    // handler.
                    if (this.cycleStep != null && this.cycleStep.Acquisitions != null)
                    {
                        this.cycleStep.Acquisitions.CollectionChanged -= this.AcquisitionCollectionChanged;
                    }

                    this.cycleStep = value;

                    // Revalidates against the new step before listeners are told about it, so they
                    // read errors that already fit the new step.
                    this.UpdateValidationErrors();

                    this.OnPropertyChanged("CycleStep");

                    // The new step's acquisitions are observed only after the swap, so
                    // HasAcquisitions tracks the current collection.
                    if (this.cycleStep != null && this.cycleStep.Acquisitions != null)
                    {
                        this.cycleStep.Acquisitions.CollectionChanged += this.AcquisitionCollectionChanged;
                    }
                }
            }
        }

        /// <summary>
        ///   Gets or sets the target temperature of the temperature step.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof (CycleStep), "Temperature")]
        public override double? TargetTemperature
        {
            get
            {
                // Reads as null when no step is assigned. The setter then discards the value
                // instead of storing it.
                return this.cycleStep != null ? this.cycleStep.Temperature : null;
            }

            set
            {
                // Writes and notifications happen only on a real change. This avoids revalidation
                // loops when a binding writes back the same value.
                if (this.cycleStep != null && this.cycleStep.Temperature != value)
                {
                    this.cycleStep.Temperature = value;

                    this.UpdateValidationErrors();

                    this.OnPropertyChanged("TargetTemperature");
                }
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this temperature step has any acquisitions.
        /// </summary>
        public override bool HasAcquisitions
        {
            get
            {
                return this.cycleStep != null && this.cycleStep.Acquisitions.Count > 0;
            }
        }

        /// <summary>
        ///   Gets the list of acquisitions when the temperature step is in a cycle mode.
        /// </summary>
        public override ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                // Without a step, each read returns a new empty collection. Anything added to it
                // is not kept.
                return this.cycleStep != null ? this.cycleStep.Acquisitions : new ObservableCollection<Acquisition>();
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the temperature step acquisition is enabled
        /// </summary>
        public override bool AreAcquisitionsEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the duration of the temperature step is read-only.
        /// </summary>
        public override bool IsDurationReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        ///   Gets or sets the duration of the temperature step.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof (CycleStep), "Duration")]
        public override int? Duration
        {
            get
            {
                return this.cycleStep != null ? this.cycleStep.Duration : default(int?);
            }

            set
            {
                if (this.cycleStep != null && this.cycleStep.Duration != value)
                {
                    this.cycleStep.Duration = value;

                    this.UpdateValidationErrors();

                    this.OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the control has a context menu.
        /// </summary>
        public override bool HasContextMenu
        {
            get
            {
                // Derived from IsEditable. The IsEditable setter raises the change notification
                // for this property.
                return this.IsEditable;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the ViewModel should be editable.
        /// </summary>
        public override bool IsEditable
        {
            get
            {
                return base.IsEditable;
            }

            set
            {
                base.IsEditable = value;
                this.OnPropertyChanged("HasContextMenu");
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this step has a touchdown active.
        /// </summary>
        public override bool TouchdownActive
        {
            get
            {
                // Touchdown counts as active only when its cycle amount is positive. The delta
                // alone does not decide it.
                return this.cycleStep != null && this.cycleStep.TouchdownCycleAmount > 0;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the touchdown of this step is a decrease of the temperature.
        /// </summary>
        public override bool TouchdownSelected
        {
            get
            {
                // A negative delta means a temperature decrease. Zero or positive reads as not
                // selected.
                return this.cycleStep != null && this.cycleStep.TouchdownTemperatureDelta < 0;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this step has for each n cycles a long range active.
        /// </summary>
        public override bool LongRangeActive
        {
            get
            {
                return this.cycleStep != null && this.cycleStep.LongRangeCycleAmount > 0;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the long range for this step is set to be longer.
        /// </summary>
        public override bool LongRangeSelected
        {
            get
            {
                // A positive delta means a longer hold time. Zero or negative reads as not
                // selected.
                return this.cycleStep != null && this.cycleStep.LongRangeDurationDelta > 0;
            }
        }

        #endregion

        /// <summary>
        ///   Called when the cycle acquisitions have changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The arguments.</param>
        private void AcquisitionCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            this.OnPropertyChanged("HasAcquisitions");
        }

        public void OnParentPhaseChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // The cycle-amount checks compare against RepetitionCount, so only a change to that
            // property needs revalidation.
            if (eventArgs.PropertyName == "RepetitionCount")
            {
                this.UpdateValidationErrors();
            }
        }

        /// <summary>
        ///   Handles the Execute method from the AddStepToTheLeftCommand.
        /// </summary>
        /// <param name="instance">Empty command argument.</param>
        private void AddStepToTheLeft(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument instance)
        {
            // The three flags mean add left, add right and remove. Exactly one is set for each
            // command.
            this.EventAggregator.GetEvent<StepCollectionChangedEvent>().Publish(new StepCollectionChangedEventArguments(this, true, false, false, this.ParentPhase));
        }


        /// <summary>
        ///   Handles the Execute method from the AddStepToTheRightCommand.
        /// </summary>
        /// <param name="instance">Empty command argument.</param>
        private void AddStepToTheRight(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument instance)
        {
            this.EventAggregator.GetEvent<StepCollectionChangedEvent>().Publish(new StepCollectionChangedEventArguments(this, false, true, false, this.ParentPhase));
        }


        /// <summary>
        ///   Handles the Execute method from the RemoveStepCommand.
        /// </summary>
        /// <param name="instance">Empty command argument.</param>
        private void RemoveStep(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument instance)
        {
            this.EventAggregator.GetEvent<StepCollectionChangedEvent>().Publish(new StepCollectionChangedEventArguments(this, false, false, true, this.ParentPhase));
        }

        /// <summary>
        ///   Handles the command to toggle the touchdown.
        /// </summary>
        /// <param name="param">the empty commandargument.</param>
        private void ToggleTouchdown(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument param)
        {
            // Turning touchdown off clears both the amount and the delta, so TouchdownActive and
            // TouchdownSelected both read false afterwards. Turning it on opens the edit dialog
            // instead.
            if (this.TouchdownActive)
            {
                this.cycleStep.TouchdownCycleAmount = 0;
                this.cycleStep.TouchdownTemperatureDelta = 0;

                this.UpdateValidationErrors();

                this.OnPropertyChanged("TouchdownActive");
            }
            else
            {
                this.EditTouchdown(param);
            }
        }

        /// <summary>
        ///   Invokes the editing dialog of the touchdown.
        /// </summary>
        /// <param name="param">the empty commandargument.</param>
        private void EditTouchdown(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument param)
        {
            // A new dialog is resolved for every edit. It gets this step's IsEditable so that it
            // opens read-only when the step cannot be edited.
            ITouchdownViewModel dialog = this.Container.Resolve<ITouchdownViewModel>();
            dialog.IsEditable = this.IsEditable;

            // On cancel the step is left unchanged and nothing is logged.
            if (dialog.ShowDialog(this) == MessageBoxResult.OK)
            {
                this.cycleStep.TouchdownCycleAmount = dialog.TouchdownCycleAmount;

                if (dialog.TouchdownSelected)
                {
                    // The dialog gives the change as a magnitude, and the sign is stored on the
                    // step. For example, a selected decrease of 0.5 is stored as -0.5, while an
                    // increase of 0.5 is stored as 0.5.
                    this.cycleStep.TouchdownTemperatureDelta = -dialog.TouchdownTemperatureDelta;
                    this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseTouchdownAdded, dialog.TouchdownCycleAmount, dialog.TouchdownTemperatureDelta, dialog.EndHoldTemperature), MessageType.Information, this.cycleStep.Name);
                }
                else
                {
                    this.cycleStep.TouchdownTemperatureDelta = dialog.TouchdownTemperatureDelta;
                    this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseTouchupAdded, dialog.TouchdownCycleAmount, dialog.TouchdownTemperatureDelta, dialog.EndHoldTemperature), MessageType.Information, this.cycleStep.Name);
                }

                this.UpdateValidationErrors();

                this.OnPropertyChanged("HasTouchdown");
            }

            // Raised on OK and on cancel alike, so a toggle control that flipped on click returns
            // to the step's real state.
            this.OnPropertyChanged("TouchdownActive");
        }

        /// <summary>
        ///   Handles the command to toggle the longrange.
        /// </summary>
        /// <param name="param">the empty commandargument.</param>
        private void ToggleLongRange(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument param)
        {
            // Clearing both values makes LongRangeActive and LongRangeSelected read false.
            if (this.LongRangeActive)
            {
                this.cycleStep.LongRangeCycleAmount = 0;
                this.cycleStep.LongRangeDurationDelta = 0;

                this.UpdateValidationErrors();

                this.OnPropertyChanged("LongRangeActive");
            }
            else
            {
                this.EditLongRange(param);
            }
        }

        /// <summary>
        ///   Invokes the editing dialog of the longrange.
        /// </summary>
        /// <param name="param">the empty commandargument.</param>
        private void EditLongRange(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument param)
        {
            ILongRangeViewModel dialog = this.Container.Resolve<ILongRangeViewModel>();
            dialog.IsEditable = this.IsEditable;

            if (dialog.ShowDialog(this) == MessageBoxResult.OK)
            {
                // Empty dialog values become 0. An amount of 0 leaves long range inactive.
                this.cycleStep.LongRangeCycleAmount = dialog.LongRangeCycleAmount.GetValueOrDefault();

                if (dialog.LongRangeSelected)
                {
                    // Extending stores a positive delta. Shortening by 5 stores -5.
                    this.cycleStep.LongRangeDurationDelta = dialog.LongRangeDurationDelta.GetValueOrDefault();
                    this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded, dialog.LongRangeCycleAmount, dialog.LongRangeDurationDelta, dialog.EndHoldTime), MessageType.Information, this.cycleStep.Name);
                }
                else
                {
                    this.cycleStep.LongRangeDurationDelta = -dialog.LongRangeDurationDelta.GetValueOrDefault();
                    this.experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(Dalsario.Controls.Resources.Messages.MessageKeys.Experiment_RunProfile_RunPhaseShortenHoldTimeAdded, dialog.LongRangeCycleAmount, dialog.LongRangeDurationDelta, dialog.EndHoldTime), MessageType.Information, this.cycleStep.Name);
                }

                this.UpdateValidationErrors();

                // The long-range values are reported as a Duration change.
                this.OnPropertyChanged("Duration");
            }

            this.OnPropertyChanged("LongRangeActive");
        }

        /// <summary>
        ///   Checks if the validation connected to the step is active.
        /// </summary>
        /// <returns>returns true if the validation should be active.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        ///   Updates the validation errors of this view model for the given object.
        /// </summary>
        protected override void UpdateValidationErrors()
        {
            // Results start empty on every call, so errors that no longer apply are dropped.
            ValidationResults results = new ValidationResults();
            this.ValidateTouchdown(results);
            this.ValidateLongRange(results);
            // The external results are set and HasValidationErrors is decided before the base
            // update runs, so the base sees the current outcome.
            this.SetExternalValidationResult(this, results);
            this.HasValidationErrors = results.Count > 0;
            base.UpdateValidationErrors();
        }

        /// <summary>
        ///   Calculates the touchdown values of the step.
        /// </summary>
        /// <param name="validationResults">the validation container.</param>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter", Justification = "AB: local constant name.")]
        protected void ValidateTouchdown(ValidationResults validationResults)
        {
            // The flag is reset first, so it cannot stay true from an earlier pass when validation
            // returns early or touchdown is off.
            this.TemperatureOutsideRecommendedByTouchdown = false;

            if (this.ParentPhase == null || this.ParentPhase.RunPhase == null)
            {
                return;
            }

            Cycling cycling = this.ParentPhase.RunPhase as Cycling;
            if (cycling != null && this.TouchdownActive)
            {
                double touchdownTemperature = this.cycleStep.TouchdownEndTemperature;
                // The allowed range is a hard limit and produces an error. The recommended range
                // only raises the warning flag below.
                bool outsideAllowedRange = (touchdownTemperature < ConstantValues.MinAllowedTemperature || touchdownTemperature > ConstantValues.MaxAllowedTemperature);

                // The warning covers only the bands that lie inside the allowed limits but outside
                // the recommended ones. A value beyond the allowed limits gets the error and not
                // this flag.
                this.TemperatureOutsideRecommendedByTouchdown = (touchdownTemperature >= ConstantValues.MinAllowedTemperature && touchdownTemperature < ConstantValues.MinRecommendedTemperature)
                                                                || (touchdownTemperature > ConstantValues.MaxRecommendedTemperature && touchdownTemperature <= ConstantValues.MaxAllowedTemperature);

                // More touchdown cycles than repetitions is reported on its own. For example, 10
                // touchdown cycles with 8 repetitions give only this error, and the end
                // temperature check is skipped.
                if (this.cycleStep.TouchdownCycleAmount > cycling.RepetitionCount)
                {
                    validationResults.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Touchdown_CycleAmountInvalid), this, "TouchdownActive", null, null));
                    return;
                }

                if (outsideAllowedRange)
                {
                    validationResults.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Touchdown_TemperatureDeltaInvalid), this, "TouchdownActive", null, null));
                }
            }
        }


        /// <summary>
        ///   Calculates the validation checks for the longrange.
        /// </summary>
        /// <param name="validationResults">the validation container.</param>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter", Justification = "AB: local constants start with lower case.")]
        protected void ValidateLongRange(ValidationResults validationResults)
        {
            if (this.ParentPhase == null || this.ParentPhase.RunPhase == null)
            {
                return;
            }

            Cycling cycling = this.ParentPhase.RunPhase as Cycling;
            if (cycling != null && this.LongRangeActive)
            {
                // Read before the cycle-amount check, but only used once that check passes.
                int longrangeDuration = this.cycleStep.LongRangeEndDuration;

                // Reports only this error and returns, so the end hold time check is skipped.
                if (this.cycleStep.LongRangeCycleAmount > cycling.RepetitionCount)
                {
                    // The repetition count is passed as the message argument, so the text can show
                    // the limit.
                    RalsatraMessage message = new RalsatraMessage(MessageKeys.Longrange_CycleAmountInvalid, cycling.RepetitionCount);
                    // The same message is attached to both long-range properties, so each bound
                    // control shows the error.
                    this.AddValidationResult(validationResults, message, "LongRangeActive");
                    this.AddValidationResult(validationResults, message, "LongRangeSelected");
                    return;
                }

                // The hold time at the end of the long range must stay above zero. For example, a
                // duration of 10 shortened until it reaches 0 fails here.
                if (longrangeDuration <= 0)
                {
                    // 0 is passed as the limit shown in the message.
                    RalsatraMessage message = new RalsatraMessage(MessageKeys.Longrange_EndHoldTimeInvalid, 0);
                    this.AddValidationResult(validationResults, message, "LongRangeActive");
                    this.AddValidationResult(validationResults, message, "LongRangeSelected");
                }
            }
        }

        #region Command

        /// <summary>
        ///   Creates the local commands of this step.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.AddStepToTheLeftCommand = new RalsatraCommand(this, this.AddStepToTheLeft);
            this.AddStepToTheRightCommand = new RalsatraCommand(this, this.AddStepToTheRight);
            this.RemoveStepCommand = new RalsatraCommand(this, this.RemoveStep);
            this.ToggleTouchdownCommand = new RalsatraCommand(this, this.ToggleTouchdown);
            this.EditTouchdownCommand = new RalsatraCommand(this, this.EditTouchdown);
            this.ToggleLongRangeCommand = new RalsatraCommand(this, this.ToggleLongRange);
            this.EditLongRangeCommand = new RalsatraCommand(this, this.EditLongRange);
        }

        /// <summary>
        ///   Caches the value for the AddStepToTheLeftCommand.
        /// </summary>
        public ICommand AddStepToTheLeftCommand { get; private set; }

        /// <summary>
        ///   Caches the value for the AddStepToTheRightCommand.
        /// </summary>
        public ICommand AddStepToTheRightCommand { get; private set; }

        /// <summary>
        ///   Caches the value for the RemoveStepCommand.
        /// </summary>
        public ICommand RemoveStepCommand { get; private set; }

        /// <summary>
        ///   Caches the value for the ToggleTouchdownCommand.
        /// </summary>
        public ICommand ToggleTouchdownCommand { get; private set; }

        /// <summary>
        ///   Caches the value for the EditTouchdownCommand.
        /// </summary>
        public ICommand EditTouchdownCommand { get; private set; }

        /// <summary>
        ///   Caches the value for the ToggleLongRangeCommand.
        /// </summary>
        public ICommand ToggleLongRangeCommand { get; private set; }

        /// <summary>
        ///   Caches the value for the EditLongRangeCommand.
        /// </summary>
        public ICommand EditLongRangeCommand { get; private set; }

        #endregion
    }
}
