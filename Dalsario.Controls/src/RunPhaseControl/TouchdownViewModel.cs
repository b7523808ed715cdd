using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Dalsario.Controls.RunPhaseControl.Phases;

namespace Dalsario.Controls.RunPhaseControl
{
    /// <summary>
    /// The touchdown (or touch-up) dialog of a cycle step of this editor: the plug-in's touchdown
    /// dialog (compiled in this assembly), shown for this editor's <see cref="ICycleStepViewModel"/>.
    /// </summary>
    [HasSelfValidation]
    public class TouchdownViewModel : TargetDetectionPlugin.Common.RunPhasesControl.TouchdownViewModel, ITouchdownViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TouchdownViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        public TouchdownViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            this.DisplayName = Properties.Resources.Touchdown;
        }

        /// <summary>
        /// Shows the dialog for the given cycle step.
        /// </summary>
        /// <param name="cyclingStep">The cycle step.</param>
        /// <returns>How the dialog was closed.</returns>
        public MessageBoxResult ShowDialog(ICycleStepViewModel cyclingStep)
        {
            return base.ShowDialog(cyclingStep);
        }
    }
}
