namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The rising ramp of a melt phase: flags a step whose start temperature is at or above its end
    /// temperature, or whose end temperature is unset.
    /// </summary>
    [HasSelfValidation]
    public class MeltViewModel : RampViewModelBase, IMeltViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeltViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public MeltViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            this.DisplayName = Properties.Resources.MeltPhase;
        }

        /// <summary>
        /// Always true, so the start/end check runs every time this step is validated.
        /// </summary>
        /// <returns>True.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Checks that the ramp rises: 60 -> 95 passes, 95 -> 60 fails, a missing end fails.
        /// </summary>
        /// <param name="validationResults">The results to add to.</param>
        [SelfValidation]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Called by the validation block with its results.")]
        public override void ValidateStartEndTemperatures(ValidationResults validationResults)
        {
            if (this.ObjModelMelt != null
                && ((this.ObjModelMelt.StartTemperature >= this.ObjModelMelt.EndTemperature && this.ObjModelMelt.StartTemperature.HasValue && this.ObjModelMelt.EndTemperature.HasValue)
                    || !this.ObjModelMelt.EndTemperature.HasValue))
            {
                validationResults.AddResult(
                    new ValidationResult(
                        new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Dalsario.Controls.Resources.Errors.MessageKeys.RunPhaseControl_RampInvalid),
                        null,
                        Dalsario.Controls.Resources.Errors.CommonKeys.StartEndTemeperature,
                        null,
                        null));
                this.HasStartEndRangeValidationErrors = true;
                return;
            }

            this.HasStartEndRangeValidationErrors = false;
        }
    }
}
