/*
 * Edits the touchdown settings of one cycle step in a modal dialog. ShowDialog must run first: it
 * stores the step, fills the cycle amount, the temperature delta and the direction either from
 * defaults or from the step's stored signed delta, and then opens the dialog. Each setter raises
 * notifications for EndHoldTemperature and its recommendation flag, because both are computed from
 * the edited values. Validation combines attribute checks with two self-validation methods, and
 * the dialog can close with OK only when all of them pass.
 */
using System;
using System.ComponentModel;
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
using ViewResources = Dalsario.Controls.Resources;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl
{
    [HasSelfValidation]
    public class TouchdownViewModel : ModalDialogViewModelBase, ITouchdownViewModel
    {
        #region Fields

        /// <summary>
        /// Set only by ShowDialog; StartHoldTemperature, EndHoldTemperature and
        /// ValidateTouchdownCycleAmount read through it, so they depend on ShowDialog having been
        /// called.
        /// </summary>
        private ICycleStepViewModel _cyclingStep;
        /// <summary>
        /// Held as a positive magnitude; the direction of the temperature change is carried
        /// separately by _isTouchdownSelected.
        /// </summary>
        private double _touchdownTemperatureDelta;
        private int _touchdownCycleAmount;
        /// <summary>
        /// True means the temperature falls by the delta each cycle, and false means it rises;
        /// ShowDialog maps a negative stored delta to true.
        /// </summary>
        private bool _isTouchdownSelected;
        private bool _isEditable;
        #endregion

        #region Constructors

        public TouchdownViewModel(IUnityContainer container,
            IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher) : base(container, dispatcher, componentDispatcher)
        {
            CreateLocalCommands();
            DisplayName = "TouchDown";
            _isEditable = true;
        }

        #endregion

        #region ModalDialogViewModelBase, MitavikViewModelBase Overrides

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            base.Close();
        }

        /// <summary>
        /// Cancel or any other non-OK result may always close the dialog, but OK is allowed only
        /// while IsValid holds.
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return (result != MessageBoxResult.OK) || IsValid();
        }

        protected override bool IsValidationActive()
        {
            return true;
        }

        #endregion

        #region ITouchdownViewModel Properties

        /// <summary>
        /// Range 0.1 to 2.0 applies to the magnitude only; a decreasing touchdown is still entered
        /// as a positive number.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Range, 0.1, 2.0,
            MessageTemplateResourceName = "TouchDownViewModel_TemperatureDelta",
            MessageTemplateResourceType = typeof(ViewResources.Messages))]
        public double TouchdownTemperatureDelta
        {
            get { return _touchdownTemperatureDelta; }
            set
            {
                // Exact double comparison: notifications and command reevaluation happen only on a
                // real change.
                if (_touchdownTemperatureDelta != value)
                {
                    _touchdownTemperatureDelta = value;
                    OnPropertyChanged("TouchdownTemperatureDelta");
                    OnPropertyChanged("EndHoldTemperature");
                    OnPropertyChanged("EndHoldTemperatureOutsideRecommended");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Although named for the delta, this checks the resulting end temperature against the
        /// allowed limits and attaches the error to EndHoldTemperature. For example, a start of 60,
        /// a delta of 1 and 10 cycles with touchdown selected give an end of 51, which is compared
        /// with MinAllowedTemperature and MaxAllowedTemperature.
        /// </summary>
        [SelfValidation]
        public void ValidateTouchdownTemperatureDelta(ValidationResults validationResults)
        {
            var constantsService = Container.Resolve<IConstantsService>();

            if (EndHoldTemperature < constantsService.MinAllowedTemperature ||
                EndHoldTemperature > constantsService.MaxAllowedTemperature)
            {
                var validationResult = new ValidationResult(
                    new RalsatraMessage(ViewResources.Errors.MessageKeys.Touchdown_TemperatureDeltaInvalid),
                    null, "EndHoldTemperature", null, null);
                validationResults.AddResult(validationResult);
            }
        }

        [PropertyValidator(PropertyValidatorType.Greater, 0,
            MessageTemplateResourceName = "TouchDownViewModel_CycleAmount",
            MessageTemplateResourceType = typeof(ViewResources.Messages))]
        public int TouchdownCycleAmount
        {
            get { return _touchdownCycleAmount; }
            set
            {
                if (_touchdownCycleAmount != value)
                {
                    _touchdownCycleAmount = value;
                    OnPropertyChanged("TouchdownCycleAmount");
                    OnPropertyChanged("EndHoldTemperature");
                    OnPropertyChanged("EndHoldTemperatureOutsideRecommended");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Rejects more touchdown cycles than the parent Cycling phase repeats, for example 45
        /// against 40 repetitions. If RepetitionCount is null, the lifted comparison is false and
        /// no error is added.
        /// </summary>
        [SelfValidation]
        public void ValidateTouchdownCycleAmount(ValidationResults validationResults)
        {
            var cycling = _cyclingStep.ParentPhase.RunPhase as Cycling;

            if (TouchdownCycleAmount > cycling.RepetitionCount)
            {
                var validationResult = new ValidationResult(
                    new RalsatraMessage(ViewResources.Errors.MessageKeys.Touchdown_CycleAmountInvalid),
                    null, "TouchdownCycleAmount", null, null);
                validationResults.AddResult(validationResult);
            }
        }

        public bool TouchdownSelected
        {
            get { return _isTouchdownSelected; }
            set
            {
                if (_isTouchdownSelected != value)
                {
                    _isTouchdownSelected = value;
                    OnPropertyChanged("TouchdownSelected");
                    OnPropertyChanged("EndHoldTemperature");
                    OnPropertyChanged("EndHoldTemperatureOutsideRecommended");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Null is treated as 0 by EndHoldTemperature.
        /// </summary>
        public double? StartHoldTemperature
        {
            get { return _cyclingStep.CycleStep.Temperature; }
        }

        /// <summary>
        /// The delta is applied once per cycle after the first, hence amount minus 1. For example,
        /// a start of 65, a delta of 0.5 and 8 cycles give 65 - 3.5 = 61.5 when selected and 68.5
        /// when not. An amount of 1 leaves the end equal to the start.
        /// </summary>
        public double EndHoldTemperature
        {
            get
            {
                if (TouchdownSelected)
                    return (StartHoldTemperature ?? 0) - TouchdownTemperatureDelta * (TouchdownCycleAmount - 1);
                else
                    return (StartHoldTemperature ?? 0) + TouchdownTemperatureDelta * (TouchdownCycleAmount - 1);
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true only inside the allowed range but
        /// outside the recommended one. With limits of 40 to 99 allowed and 50 to 95 recommended,
        /// an end of 45 gives true, while 30 gives false because it is reported by
        /// ValidateTouchdownTemperatureDelta instead.
        /// </summary>
        public bool EndHoldTemperatureOutsideRecommended
        {
            get
            {
                var constantsService = Container.Resolve<IConstantsService>();

                return (EndHoldTemperature >= constantsService.MinAllowedTemperature) &&
                       (EndHoldTemperature < constantsService.MinRecommendedTemperature) ||
                       (EndHoldTemperature > constantsService.MaxRecommendedTemperature) &&
                       (EndHoldTemperature <= constantsService.MaxAllowedTemperature);
            }
        }

        /// <summary>
        /// Accepts a sign, surrounding whitespace and a decimal point, but no thousands separator
        /// or exponent.
        /// </summary>
        public NumberStyles TemperatureNumberStyle
        {
            get
            {
                return NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                       NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                       NumberStyles.AllowDecimalPoint;
            }
        }

        /// <summary>
        /// None allows digits only: no sign, whitespace or decimal point.
        /// </summary>
        public NumberStyles TDCycleNumberStyle
        {
            get { return NumberStyles.None; }
        }

        public bool IsEditable
        {
            get
            {
                return _isEditable;
            }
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

        #region ITouchdownViewModel Methods

        public MessageBoxResult ShowDialog(ICycleStepViewModel cyclingStep)
        {
            _cyclingStep = cyclingStep;

            // A stored amount of 0 means the step has no touchdown yet, so defaults are used.
            if (_cyclingStep.CycleStep.TouchdownCycleAmount == 0)
            {
                var cycling = _cyclingStep.ParentPhase.RunPhase as Cycling;
                var constantsService = Container.Resolve<ViewResources.IConstantsService>();

                // The default amount is capped by the cycling repetitions, and a null count
                // becomes 0. The amount is set before the delta because the delta's cap divides by
                // it. For example, a target of 72, a minimum allowed of 40 and 10 cycles cap the
                // default delta at 3.2. Defaults come from the Controls constants service, and the
                // minimum temperature comes from the RunProfile one.
                TouchdownCycleAmount = Math.Min(constantsService.DefaultTouchdownRepetitionCount, cycling.RepetitionCount.GetValueOrDefault());
                TouchdownTemperatureDelta = Math.Min(constantsService.DefaultTouchdownTemperatureDelta,
                                                     ((_cyclingStep.TargetTemperature ?? 0) - 
                                                        Container.Resolve<IConstantsService>().MinAllowedTemperature) / TouchdownCycleAmount);
                TouchdownSelected = true;
            }
            else
            {
                TouchdownCycleAmount = _cyclingStep.CycleStep.TouchdownCycleAmount;

                // The stored delta is signed: a negative value means a decreasing touchdown and is
                // turned positive for editing, while 0 or positive means increasing.
                if (_cyclingStep.CycleStep.TouchdownTemperatureDelta < 0)
                {
                    TouchdownTemperatureDelta = -_cyclingStep.CycleStep.TouchdownTemperatureDelta;
                    TouchdownSelected = true;
                }
                else
                {
                    TouchdownTemperatureDelta = _cyclingStep.CycleStep.TouchdownTemperatureDelta;
                    TouchdownSelected = false;
                }
            }

            // Returns the result of the modal dialog, such as OK or Cancel, to the caller.
            return ShowModal();
        }

        #endregion

        #region Local Commands, Event Handlers, and Methods

        private void CreateLocalCommands()
        {
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }

        #endregion
    }
}
