namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// A temperature step (hold, cycle step, pre-melt): its target temperature and duration.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class TemperatureStepView : MitavikViewBase, ITemperatureStepView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureStepView"/> class.
        /// </summary>
        public TemperatureStepView()
        {
            this.InitializeComponent();
        }
    }
}
