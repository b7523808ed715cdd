/*
 * Validates the temperature range of a melt ramp step, applying the reverse of the hybrid rule.
 * With cross-step checking on, the step is valid only when both temperatures are set and the start
 * lies below the end. A failure adds a ramp-invalid result, raises the start/end range error flag
 * and clears TemperatureNotRecommended, while a pass clears only the range flag. The melt model,
 * the flags and the enable switch come from RampViewModelBase.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    #region NamespaceDeclarationenNew


    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Foundation;

    using Dalsario.Infrastructure.Interfaces.RunProfile;

    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;



    #endregion

    /// <summary>
    /// Provides the view model for the melt phase.
    /// </summary>
    [HasSelfValidation]
    public class MeltViewModel : RampViewModelBase, IMeltViewModel
    {
        #region Konstruktoren

        /// <summary>
        /// Initializes a new instance of the <see cref="MeltViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="wizardController">The wizard controller.</param>
        public MeltViewModel(
             IUnityContainer container,
            IEventAggregator eventAggregator,
            ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator, wizardController)
        {
            CreateLocalCommands();
            DisplayName = ScreenNames.Melt;
        }
        #endregion

        #region Validierung

        /// <summary>
        /// Validation for the melt phase is always active.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Called by Enterprise Library self-validation, which the HasSelfValidation attribute on
        /// the class enables.
        /// </summary>
        [SelfValidation]
        public override void ValidateStartEndTemperatures(ValidationResults validationResults)
        {
            // The early exit leaves HasStartEndRangeValidationErrors as it was.
            if (IsCrossStepTemperatureValidationEnabled == false)
                return;

            if (ObjModelMelt != null)
            {
                
                // A lifted comparison is false if either value is null, so this branch fires when
                // the end is missing or start >= end. For example, start 60 with end 95 passes,
                // while 95 with 60 fails, and so does 80 with 80. A null start with a set end also
                // passes.
                if (ObjModelMelt.StartTemperature >= ObjModelMelt.EndTemperature &&
                    ObjModelMelt.StartTemperature.HasValue &&
                    ObjModelMelt.EndTemperature.HasValue
                    || !ObjModelMelt.EndTemperature.HasValue)
                {

                    ValidationResult validationResult =
                        new ValidationResult(new RalsatraMessage(Dalsario.Controls.Resources.Errors.MessageKeys.RunPhaseControl_RampInvalid), this,
                        null,
                        null, null);
                    validationResults.AddResult(validationResult);
                    HasStartEndRangeValidationErrors = true;
                    // Resets the not-recommended indication whenever the range itself is invalid.
                    TemperatureNotRecommended = false;                    
                    
                    return;
                }
            }
            // Also reached when ObjModelMelt is null, so a missing model counts as a valid range.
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
