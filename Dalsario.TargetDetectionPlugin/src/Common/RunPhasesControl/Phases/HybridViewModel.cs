/*
 * Validates the temperature range of a hybrid melt ramp step when cross-step checking is on. The
 * step counts as valid only when both start and end temperatures are set and the start lies above
 * the end. The melt model, the enable switch and the range error flag all come from
 * RampViewModelBase. This class adds only the descending-range rule, which it reports as a
 * ramp-invalid message through Enterprise Library self-validation.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    #region NamespaceDeclarationsNew


    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Internationalization;

    using static Dalsario.Controls.Resources.Errors;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;


    #endregion

    /// <summary>
    /// Provides the view model for the hybrid pe-melt phase.
    /// </summary>
    [HasSelfValidation]
    public class HybridViewModel : RampViewModelBase, IHybridViewModel
    {
        #region Konstruktoren

        /// <summary>
        /// Initializes a new instance of the <see cref="HybridViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="wizardController">The wizard controller.</param>
        public HybridViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator, wizardController)
        {
            CreateLocalCommands();
            DisplayName = ScreenNames.TargetMeltHybrid;
        }
        #endregion

        #region Validierung

        /// <summary>
        /// Validation for this phase is always active.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Enterprise Library runs this method during self-validation because the class is marked
        /// HasSelfValidation.
        /// </summary>
        [SelfValidation]
        public override void ValidateStartEndTemperatures(ValidationResults validationResults)
        {
            // When cross-step checks are off, the method returns early without touching
            // HasStartEndRangeValidationErrors, so the flag keeps whatever value an earlier run
            // left.
            if (IsCrossStepTemperatureValidationEnabled == false)
            {
                return;
            }
            if (ObjModelMelt != null)
            {
                // A lifted comparison is false when either value is null, so this branch fires
                // when the end is missing or when start <= end. For example, start 60 with end 95
                // fails, 70 with 70 fails, and 95 with 60 passes. A null start with a set end also
                // passes.
                if (ObjModelMelt.StartTemperature <= ObjModelMelt.EndTemperature &&
                    ObjModelMelt.StartTemperature.HasValue &&
                    ObjModelMelt.EndTemperature.HasValue
                    || !ObjModelMelt.EndTemperature.HasValue)
                {

                    ValidationResult validationResult =
                        new ValidationResult(new RalsatraMessage(MessageKeys.RunPhaseControl_RampInvalid), this,
                        null,
                        null, null);
                    validationResults.AddResult(validationResult);
                    HasStartEndRangeValidationErrors = true;
                    return;
                }
            }
            // Reached when the model is null or the range passed, which clears a flag set by an
            // earlier failure.
            HasStartEndRangeValidationErrors = false;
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
