namespace Dalsario.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The environment selector: a tab per workspace and the cycler preview.
    /// </summary>
    public partial class EnvironmentSelectorView : MitavikViewBase, IEnvironmentSelectorView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentSelectorView"/> class.
        /// </summary>
        public EnvironmentSelectorView()
        {
            this.InitializeComponent();
        }
    }
}
