/*
 * Lets the user edit a cycling step's long-range settings in a modal dialog: a per-cycle hold-time
 * delta, the number of cycles it spans, and whether hold time rises or falls. ShowDialog must be
 * called first, because it stores the step view model that StartHoldTime and the validators read,
 * seeds the three properties, and then opens the dialog. EndHoldTime is derived from the step's
 * duration and those properties, so each setter also raises its change notification. Closing with
 * OK works only when Validate reports no errors, and that includes the two self-validation checks
 * on cycle amount and end hold time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases;
using Dalsario.TargetDetectionPlugin.Resources;
using IConstantsService = Dalsario.TargetDetectionPlugin.Resources.IConstantsService;
using Labels = Dalsario.TargetDetectionPlugin.Resources.Labels;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl
{
    /// <summary>
    /// View model for Longrange
    /// </summary>
    [HasSelfValidation]
    public class LongRangeViewModel : ModalDialogViewModelBase, ILongRangeViewModel
    {
        /// <summary>
        /// cyclingStep view model instance
        /// </summary>
        private ICycleStepViewModel _cyclingStepViewModel;

        /// <summary>
        /// Constants service
        /// </summary>
        private IConstantsService _constants;
        /// <summary>
        /// Long range duration
        /// </summary>
        private double? _longRangeDurationDelta;
        /// <summary>
        /// Long range cycle amount
        /// </summary>
        private int? _longRangeCycleAmount;
        /// <summary>
        /// Long range selection
        /// </summary>
        private bool _longRangeSelected;
        /// <summary>
        /// Starts true in the constructor; the setter raises a change notification only when the
        /// value actually changes.
        /// </summary>
        private bool _isEditable;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="container">IoC container</param>
        /// <param name="dispatcher">Dispatcher service</param>
        /// <param name="componentDispatcher">Dispatcher</param>
        public LongRangeViewModel(IUnityContainer container, IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            DisplayName = Labels.DisplayName_LongRangeViewModel;
            // This is the plugin's constants service, used only for the minimums shown in
            // validation messages; ShowDialog resolves a different one for its defaults.
            _constants = Container.Resolve<IConstantsService>();
            _isEditable = true;
        }

        #region ModalDialogViewModelBase implementation

        /// <summary>
        /// OnCloseCommandExecute
        /// </summary>
        /// <param name="result">Message box result</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// OnCloseCommandCanExecute
        /// </summary>
        /// <param name="result">Message box result</param>
        /// <returns>Result of the evaluation.</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Any result other than OK closes without validating, so the user can always cancel
            // out of invalid input.
            if (result != MessageBoxResult.OK)
            {
                return true;
            }

            // OK can close the dialog only when validation passes.
            ValidationResults results = Validate();
            return results.IsValid;
        }

        #endregion

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Gets and sets the long range duration
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(CycleStep), "LongRangeDurationDelta")]
        public double? LongRangeDurationDelta
        {
            get { return _longRangeDurationDelta; }
            set
            {
                if (_longRangeDurationDelta != value)
                {
                    _longRangeDurationDelta = value;
                    OnPropertyChanged("LongRangeDurationDelta");
                    // EndHoldTime depends on this value, so the view must re-read it, and command
                    // availability is re-evaluated because validity may have changed.
                    OnPropertyChanged("EndHoldTime");
                    ReevaluateCommandsCanExecute();
                }
            }
        }
        /// <summary>
        /// Gets and sets the long range cycle amount
        /// </summary>
        public int? LongRangeCycleAmount
        {
            get { return _longRangeCycleAmount; }
            set
            {
                if (_longRangeCycleAmount != value)
                {
                    _longRangeCycleAmount = value;
                    OnPropertyChanged("LongRangeCycleAmount");
                    OnPropertyChanged("EndHoldTime");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets and sets the long range selection status
        /// </summary>
        public bool LongRangeSelected
        {
            get { return _longRangeSelected; }
            set
            {
                if (_longRangeSelected != value)
                {
                    _longRangeSelected = value;
                    OnPropertyChanged("LongRangeSelected");
                    OnPropertyChanged("EndHoldTime");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// For number styles
        /// </summary>
        public NumberStyles LRDurationNumberStyle
        {
            get
            {
                // The delta text may carry a sign, surrounding whitespace and a decimal point, but
                // no thousands separators or exponent.
                return NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                       NumberStyles.AllowLeadingSign |
                       NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint;
            }
        }

        /// <summary>
        /// For number styles
        /// </summary>
        public NumberStyles LRNumberStyle
        {
            // With None, the cycle amount text must be plain digits, with no sign, whitespace or
            // decimal point.
            get { return NumberStyles.None; }
        }

        /// <summary>
        /// Start hold time
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(CycleStep), "Duration")]
        public double StartHoldTime
        {
            // Reads the step stored by ShowDialog and treats a missing duration as 0.
            get { return _cyclingStepViewModel.CycleStep.Duration.GetValueOrDefault(); }
        }

        /// <summary>
        /// End hold time
        /// </summary>
        public double EndHoldTime
        {
            get
            {
                // The delta applies between cycles, so it is multiplied by the cycle count minus
                // one. For example, start 60, delta 0.5 and 10 cycles give 9 steps and a total of
                // 4.5, so the end is 64.5 when LongRangeSelected is true and 55.5 otherwise. Null
                // values count as 0, and a count of 0 stays 0, which leaves the end equal to the
                // start.
                double deltaTotal = LongRangeDurationDelta.GetValueOrDefault();
                int cycle = LongRangeCycleAmount.GetValueOrDefault();
                if (cycle > 0)
                {
                    cycle--;
                }

                deltaTotal *= cycle;
                if (LongRangeSelected == false)
                {
                    return StartHoldTime - deltaTotal;
                }

                return StartHoldTime + deltaTotal;
            }
        }

        /// <summary>
        /// Checks whether the modal dialog is editable or not for long range
        /// </summary>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (value != _isEditable)
                {
                    _isEditable = value;
                    OnPropertyChanged("IsEditable");
                }
            }
        }

        #endregion

        #region ValidatableViewModelBase overrides

        /// <summary>
        /// Decide if we should perform validation.
        /// </summary>
        /// <returns>Result of the evaluation.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        #endregion

        #region Self validation

        /// <summary>
        /// Validates the cycle amount
        /// </summary>
        /// <param name="validationResults">Validation results</param>
        [SelfValidation]
        public void ValidateLongRangeCycleAmount(ValidationResults validationResults)
        {
            // The parent phase's run phase, viewed as Cycling, supplies the repetition count that
            // serves as the upper bound below.
            var cycling = _cyclingStepViewModel.ParentPhase.RunPhase as Cycling;

            // A null amount counts as 0 and fails this check; the message shows the minimum taken
            // from the constants service.
            if (LongRangeCycleAmount.GetValueOrDefault() < 1)
            {
                var result = new ValidationResult(
                    StringFormatter.Format(
                        CultureInfo.CurrentUICulture,
                        Dalsario.Controls.Resources.Errors.Longrange_CycleAmountInvalid,
                        _constants.MinAllowedLongRangeCycleAmount),
                    null,
                    "LongRangeCycleAmount",
                    null,
                    null);

                validationResults.AddResult(result);
            }

            // This is a lifted nullable comparison, so if either side is null it is false and no
            // error is added.
            if (LongRangeCycleAmount > cycling.RepetitionCount)
            {
                var result = new ValidationResult(new RalsatraMessage(Dalsario.Controls.Resources.Errors.MessageKeys.
                                                      Longrange_CycleAmount_GreaterThanRepetitionCount),
                                                  null,
                                                  "LongRangeCycleAmount",
                                                  null,
                                                  null);

                validationResults.AddResult(result);
            }
        }

        /// <summary>
        /// Validates the duration field
        /// </summary>
        /// <param name="validationResults">Validation results</param>
        [SelfValidation]
        public void ValidateEndHoldTime(ValidationResults validationResults)
        {
            // Any end hold time below 1 is rejected. For example, start 10, delta 2 and 6 cycles
            // with LongRangeSelected false give 10 - 2*5 = 0, which fails.
            if (EndHoldTime < 1)
            {
                var result = new ValidationResult(
                        StringFormatter.Format(
                            CultureInfo.CurrentUICulture,
                            Dalsario.Controls.Resources.Errors.Longrange_EndHoldTimeInvalid,
                            _constants.MinAllowedTime),
                        null,
                        "EndHoldTime",
                        null,
                        null);

                validationResults.AddResult(result);
            }
        }

        #endregion


        /// <summary>
        /// Shows Modal dialog for Long range
        /// </summary>
        /// <param name="cyclingStep">cyclingStep view model instance</param>
        /// <returns>message box result</returns>
        public MessageBoxResult ShowDialog(ICycleStepViewModel cyclingStep)
        {
            // This must be stored before anything reads StartHoldTime or runs the validators,
            // because both go through it.
            _cyclingStepViewModel = cyclingStep;

            // A stored cycle amount of 0 takes the default path; any other value restores the
            // step's saved settings.
            if (_cyclingStepViewModel.CycleStep.LongRangeCycleAmount == 0)
            {
                // Get defaults
                var cycling = _cyclingStepViewModel.ParentPhase.RunPhase as Cycling;
                // The defaults come from the controls library's constants service, not the plugin
                // one held in _constants.
                var constants = Container.Resolve<Dalsario.Controls.Resources.IConstantsService>();

                // The default count is capped by the phase's repetition count, with null counted
                // as 0. For example, a default of 10 with 5 repetitions gives 5.
                LongRangeCycleAmount =
                    Math.Min(constants.DefaultLongRangeRepetitionCount,
                             cycling.RepetitionCount.GetValueOrDefault());

                // The default delta is capped at the step duration divided by the cycle amount.
                // For example, duration 30 over 5 cycles caps it at 6, so a default of 0.5 stays
                // 0.5. The division is floating point, so with a cycle amount of 0 and a nonzero
                // duration it yields infinity and the default wins.
                LongRangeDurationDelta =
                    Math.Min(constants.DefaultLongRangeDurationDelta,
                             (double)_cyclingStepViewModel.Duration.GetValueOrDefault() / LongRangeCycleAmount.GetValueOrDefault());

                // Freshly defaulted settings start in the increasing direction.
                LongRangeSelected = true;
            }
            else
            {
                LongRangeCycleAmount = _cyclingStepViewModel.CycleStep.LongRangeCycleAmount;

                // The step stores one signed delta; the dialog splits it into a positive magnitude
                // and the direction flag. A negative delta means decreasing, and zero is treated
                // as increasing.
                if (_cyclingStepViewModel.CycleStep.LongRangeDurationDelta < 0)
                {
                    LongRangeDurationDelta = -_cyclingStepViewModel.CycleStep.LongRangeDurationDelta;
                    LongRangeSelected = false;
                }
                else
                {
                    LongRangeDurationDelta = _cyclingStepViewModel.CycleStep.LongRangeDurationDelta;
                    LongRangeSelected = true;
                }
            }

            // Nothing here writes the edited values back to the step; after the dialog closes they
            // stay in this view model's properties, together with the returned result.
            return ShowModal();
        }

    }
}
