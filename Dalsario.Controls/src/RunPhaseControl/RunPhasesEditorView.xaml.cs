namespace Dalsario.Controls.RunPhaseControl
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The run phase editor: the phases of the run profile side by side, each shown by its own view.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class RunPhasesEditorView : MitavikViewBase, IRunPhasesEditorView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhasesEditorView"/> class.
        /// </summary>
        public RunPhasesEditorView()
        {
            this.InitializeComponent();
        }
    }
}
