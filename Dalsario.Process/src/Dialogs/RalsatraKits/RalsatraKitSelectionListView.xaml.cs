namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the kit lots selected for the experiment.
    /// </summary>
    public partial class RalsatraKitSelectionListView : MitavikViewBase, IRalsatraKitSelectionListView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraKitSelectionListView"/> class.
        /// </summary>
        public RalsatraKitSelectionListView()
        {
            this.InitializeComponent();
        }
    }
}
