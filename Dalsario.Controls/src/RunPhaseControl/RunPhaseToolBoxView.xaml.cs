namespace Dalsario.Controls.RunPhaseControl
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The run phase tool box: one button per phase type, which adds a phase of that type to the profile.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class RunPhaseToolBoxView : MitavikViewBase, IRunPhaseToolBoxView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhaseToolBoxView"/> class.
        /// </summary>
        public RunPhaseToolBoxView()
        {
            this.InitializeComponent();
        }
    }
}
