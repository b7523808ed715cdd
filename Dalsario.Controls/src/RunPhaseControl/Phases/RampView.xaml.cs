namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// A temperature ramp (melt, HRM, hybridization): end temperature, step and hold time per step.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class RampView : MitavikViewBase, IRampView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RampView"/> class.
        /// </summary>
        public RampView()
        {
            this.InitializeComponent();
        }
    }
}
