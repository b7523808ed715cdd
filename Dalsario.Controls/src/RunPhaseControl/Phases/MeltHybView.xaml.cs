namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// A melt-type phase: its pre-melt step beside its ramp.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class MeltHybView : MitavikViewBase, IMeltHybView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeltHybView"/> class.
        /// </summary>
        public MeltHybView()
        {
            this.InitializeComponent();
        }
    }
}
