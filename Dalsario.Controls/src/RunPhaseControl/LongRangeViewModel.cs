/*
 * View model for a modal dialog that edits a cycling step's long-range settings: a cycle count, a
 * duration change per cycle, and a flag that says whether that change increases or decreases the
 * duration. ShowDialog must be called first, because it stores the cycle step that StartHoldTime,
 * EndHoldTime and the validators read. It then seeds the three editable properties, either from
 * the step or from defaults, and shows the dialog. Each setter raises notifications for itself and
 * for the derived EndHoldTime. An OK close is allowed only once self-validation of the count and
 * the end hold time passes.
 */
using System;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation.Integration;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Controls.RunPhaseControl.Phases;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Infrastructure.Resources;
using System.Globalization;
using Dalsario.Controls.Resources;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Controls.RunPhaseControl
{
    /// <summary>
    /// HasSelfValidation makes the Enterprise Library validation block also run the SelfValidation
    /// methods below whenever this object is validated.
    /// </summary>
    [HasSelfValidation]
    public class LongRangeViewModel : ModalDialogViewModelBase, ILongRangeViewModel
    {
        #region Fields
        /// <summary>
        /// Set only by ShowDialog and dereferenced without a null check, so reading the hold times
        /// or validating before ShowDialog fails.
        /// </summary>
        private ICycleStepViewModel cyclingStep;
        private bool isEditable = true;
        /// <summary>
        /// Nullable so that an empty input can be held; EndHoldTime and the validators treat null
        /// as zero.
        /// </summary>
        private int? longRangeCycleAmount;
        private double? longRangeDurationDelta;
        /// <summary>
        /// True means the duration grows by the delta each cycle and false means it shrinks.
        /// ShowDialog stores a negative step delta as its magnitude with this flag set to false.
        /// </summary>
        private bool longRangeSelected;
        #endregion Fields

        #region Ctors
        public LongRangeViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            this.DisplayName = "LongRangeViewModel";
            this.isEditable = true;
        }
        #endregion Ctors

        #region Properties & Indexer

        public NumberStyles LRDurationNumberStyle
        {
            get
            {
                // Permits surrounding whitespace, a leading or trailing sign and a decimal point,
                // but no thousands separator or exponent.
                return NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint;
            }
        }

        public NumberStyles LRNumberStyle
        {
            get
            {
                // None accepts digits only, with no sign, whitespace or decimal point.
                return NumberStyles.None;
            }
        }

        [PropertyValidator(PropertyValidatorType.Inherited, typeof(CycleStep), @"LongRangeDurationDelta")]
        public double? LongRangeDurationDelta
        {
            get
            {
                return this.longRangeDurationDelta;
            }
            set
            {
                // Compares before assigning so that unchanged values raise no notifications;
                // EndHoldTime is notified as well because it is computed from this value.
                if (this.longRangeDurationDelta != value)
                {
                    this.longRangeDurationDelta = value;
                    this.OnPropertyChanged("LongRangeDurationDelta");
                    this.OnPropertyChanged("EndHoldTime");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        public int? LongRangeCycleAmount
        {
            get
            {
                return this.longRangeCycleAmount;
            }
            set
            {
                if (this.longRangeCycleAmount != value)
                {
                    this.longRangeCycleAmount = value;
                    this.OnPropertyChanged("LongRangeCycleAmount");
                    this.OnPropertyChanged("EndHoldTime");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        public bool LongRangeSelected
        {
            get
            {
                return this.longRangeSelected;
            }
            set
            {
                if (this.longRangeSelected != value)
                {
                    this.longRangeSelected = value;
                    this.OnPropertyChanged("LongRangeSelected");
                    this.OnPropertyChanged("EndHoldTime");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        [PropertyValidator(PropertyValidatorType.Inherited, typeof(CycleStep), @"Duration")]
        public double StartHoldTime
        {
            get
            {
                // A step with no duration counts as zero.
                return this.cyclingStep.CycleStep.Duration ?? 0;
            }
        }

        public double EndHoldTime
        {
            get
            {
                // The delta is applied cycleAmount - 1 times, so the first cycle keeps the start
                // time. For example, start 30, delta 2 and count 5 give 30 + 2*4 = 38 when
                // LongRangeSelected is true, or 22 when it is false.
                double temp = this.LongRangeDurationDelta ?? 0;

                int cycleAmount = this.LongRangeCycleAmount ?? 0;
                // Keeps a count of zero or null at factor 0, so the end equals the start instead
                // of being offset by -1 deltas.
                if (cycleAmount > 0)
                {
                    cycleAmount -= 1;
                }

                temp = temp * cycleAmount;

                if (!this.LongRangeSelected)
                {
                    return this.StartHoldTime - temp;
                }
                else
                {
                    return this.StartHoldTime + temp;
                }
            }
        }

        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }
            set
            {
                if (value != this.isEditable)
                {
                    this.isEditable = value;
                    this.OnPropertyChanged("IsEditable");
                }
            }
        }
        #endregion Properties & Indexer
        #region Methods

        public MessageBoxResult ShowDialog(ICycleStepViewModel cyclingStep)
        {
            this.cyclingStep = cyclingStep;
            // When the step's stored count is zero, defaults are computed instead of loaded.
            if (this.cyclingStep.CycleStep.LongRangeCycleAmount == 0)
            {
                Cycling pcr = this.cyclingStep.ParentPhase.RunPhase as Cycling;
                // The default count is capped at the phase's repetition count, with a null
                // repetition count read as 0.
                this.LongRangeCycleAmount = Math.Min(Dalsario.Controls.Resources.ConstantValues.DefaultLongRangeRepetitionCount, pcr.RepetitionCount ?? 0);
                // The default delta is capped so that count times delta does not exceed the step
                // duration. For example, duration 10 and count 5 give a cap of 2.
                this.LongRangeDurationDelta = Math.Min(Dalsario.Controls.Resources.ConstantValues.DefaultLongRangeDurationDelta, (this.cyclingStep.Duration ?? 0) / (this.LongRangeCycleAmount ?? 1));
                this.LongRangeSelected = true;
            }
            else
            {
                this.LongRangeCycleAmount = this.cyclingStep.CycleStep.LongRangeCycleAmount;

                // A null delta compares false here, so it takes the else branch and stays null
                // with LongRangeSelected true.
                if (this.cyclingStep.CycleStep.LongRangeDurationDelta < 0)
                {
                    this.LongRangeDurationDelta = -this.cyclingStep.CycleStep.LongRangeDurationDelta;
                    this.LongRangeSelected = false;
                }
                else
                {
                    this.LongRangeDurationDelta = this.cyclingStep.CycleStep.LongRangeDurationDelta;
                    this.LongRangeSelected = true;
                }
            }

            // The setters above have already raised their notifications before the dialog is
            // shown.
            return this.ShowModal();
        }

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Any result other than OK, such as Cancel, may close the dialog regardless of the
            // entered values.
            if (result != MessageBoxResult.OK)
            {
                return true;
            }

            var validationResults = this.Validate();
            return validationResults.IsValid;
        }

        protected override bool IsValidationActive()
        {
            return true;
        }

        [SelfValidation]
        public void ValidateLongRangeCycleAmount(ValidationResults validationResults)
        {
            Cycling pcr = this.cyclingStep.ParentPhase.RunPhase as Cycling;

            // Fails for null, zero or negative counts, and the message is formatted with the
            // minimum allowed count.
            if ((this.LongRangeCycleAmount ?? 0) < 1)
            {
                ValidationResult validationResult = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Longrange_CycleAmountInvalid, Dalsario.Infrastructure.Resources.ConstantValues.MinAllowedLongRangeCycleAmount), null, "LongRangeCycleAmount", null, null);
                validationResults.AddResult(validationResult);
            }

            // A lifted comparison, which is false when either side is null, so a missing count or
            // repetition count adds no error here.
            if (this.LongRangeCycleAmount > pcr.RepetitionCount)
            {
                ValidationResult validationResult = new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Longrange_CycleAmount_GreaterThanRepetitionCount), null, "LongRangeCycleAmount", null, null);
                validationResults.AddResult(validationResult);
            }
        }

        [SelfValidation]
        public void ValidateEndHoldTime(ValidationResults validationResults)
        {
            // For example, start 10, delta 3 and count 5 with a decreasing direction give 10 - 3*4
            // = -2, which adds this error.
            if (this.EndHoldTime < 1)
            {
                ValidationResult validationResult = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Longrange_EndHoldTimeInvalid, Dalsario.Infrastructure.Resources.ConstantValues.MinAllowedTime), null, "EndHoldTime", null, null);
                validationResults.AddResult(validationResult);
            }
        }
        #endregion Methods
    }
}
