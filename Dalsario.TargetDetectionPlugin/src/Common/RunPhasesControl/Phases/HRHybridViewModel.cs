using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

using OM = Dalsario.ObjectModel;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

using static Dalsario.Controls.Resources.Errors;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    /// ViewModel for high resolution hybrid ramp
    /// </summary>
    [HasSelfValidation]
    public class HRHybridViewModel : RampViewModelBase, IHRHybridViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HRHybridViewModel"/> class.
        /// </summary>
        /// <param name="container">Reference to unity container.</param>
        /// <param name="eventAggregator">Reference to event aggregator contained in unity container.</param>
        /// <param name="wizardController">Reference to target detection wizard controller.</param>
        public HRHybridViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator, wizardController)
        {
            CreateLocalCommands();
            DisplayName = Dalsario.TargetDetectionPlugin.Resources.Labels.DisplayName_HRHybridViewModel;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Indicates whether validation is active (depending on value of ValidationDisabler service)
        /// </summary>
        /// <returns><c>true</c> if validation is active, <c>false</c> otherwise.</returns>
        protected override bool IsValidationActive()
        {
            //Set active all the time
            return true;
        }

        /// <summary>
        /// validates the start and end temperatures
        /// </summary>
        /// <param name="validationResults">The validation results</param>
        [SelfValidation]
        public override void ValidateStartEndTemperatures(ValidationResults validationResults)
        {
            // The check runs only while validation is active; this class always returns true, so
            // the flag is always set.
            if (IsValidationActive())
            {
                if (ObjModelMelt != null)
                {
                    ValidationResult validationResult;
                    // A hybrid ramp must go downward: an end temperature at or above the start, or
                    // a missing end, fails. Start 95 and end 60 passes; start 60 and end 95 fails.
                    // If only the start is null, the lifted comparison is false and the ramp
                    // passes.
                    if (ObjModelMelt.StartTemperature <= ObjModelMelt.EndTemperature || !ObjModelMelt.EndTemperature.HasValue)
                    {
                        // The error is keyed to TargetTemperature so it appears on the
                        // end-temperature editor.
                        validationResult = new ValidationResult(
                            new RalsatraMessage(MessageKeys.RunPhaseControl_RampInvalid), null, "TargetTemperature", null, null);

                        validationResults.AddResult(validationResult);

                        HasStartEndRangeValidationErrors = true;
                    }
                    else
                    {
                        HasStartEndRangeValidationErrors = false;
                    }
                }
                else
                {
                    // With no melt attached, any earlier range error is cleared.
                    HasStartEndRangeValidationErrors = false;
                }
            }
        }
        #endregion

        #region External Commands

        private void CreateLocalCommands()
        {
        }

        #endregion External Commands

    }
}
