namespace Dalsario.TargetDetectionPlugin.Wizard
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// View of the target detection wizard; it shows the view of the current page.
    /// </summary>
    public partial class TargetDetectionWizardView : MitavikViewBase, ITargetDetectionWizardView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionWizardView"/> class.
        /// </summary>
        public TargetDetectionWizardView()
        {
            this.InitializeComponent();
        }
    }
}
