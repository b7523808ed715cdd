/*
 * View model for a ramp phase that reuses RampViewModelBase and contributes one self-validation
 * rule for the melt model's start and end temperatures. Because of the HasSelfValidation and
 * SelfValidation attributes, the validation block calls ValidateStartEndTemperatures. On failure
 * it adds a ValidationResult and raises HasStartEndRangeValidationErrors. Otherwise it lowers that
 * flag, so the flag always mirrors the last check.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using System.Diagnostics.CodeAnalysis;
using System.Windows;




namespace Dalsario.Controls.RunPhaseControl.Phases
{
    [HasSelfValidation]
    public class HybridViewModel : RampViewModelBase, IHybridViewModel
    {
        public HybridViewModel(IUnityContainer container, IEventAggregator eventAggregator)
          :
          base(container, eventAggregator)
        {
            this.CreateLocalCommands();


            this.DisplayName = Properties.Resources.HybridPhase;
        }


        /// <summary>
        /// Unconditionally true, so the base class always treats validation as active here.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }


        [SuppressMessage(
            "Microsoft.StyleCop.CSharp.NamingRules",
            "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter",
            Justification = "LY: local constants start with lower case.")]
        [SelfValidation]
        public override void ValidateStartEndTemperatures(ValidationResults validationResults)
        {
            if (ObjModelMelt != null)
            {
                ValidationResult results = null;
                // An error is added when both temperatures are set and start is not above end, or
                // when end is empty. For example, 90 to 50 passes, while 50 to 90, 50 to 50 or an
                // empty end fails.
                if ((ObjModelMelt.StartTemperature <= ObjModelMelt.EndTemperature && ObjModelMelt.StartTemperature.HasValue & ObjModelMelt.EndTemperature.HasValue) || !ObjModelMelt.EndTemperature.HasValue)
                {
                    results =
                   new ValidationResult(
                       new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(
                           Dalsario.Controls.Resources.Errors.MessageKeys.RunPhaseControl_RampInvalid),
                       null,
                       Dalsario.Controls.Resources.Errors.CommonKeys.StartEndTemeperature,
                       null,
                       null);

                    validationResults.AddResult(results);

                    HasStartEndRangeValidationErrors = true;
                    // The early return prevents the reset below from clearing the flag.
                    return;
                }
            }
            // Runs when ObjModelMelt is null or the rule holds, clearing any earlier error flag.
            HasStartEndRangeValidationErrors = false;
        }


        private void CreateLocalCommands()
        {
        }
    }
}
