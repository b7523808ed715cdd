namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the kits to choose from, with their filters.
    /// </summary>
    public partial class RalsatraKitSelectionView : MitavikViewBase, IRalsatraKitSelectionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraKitSelectionView"/> class.
        /// </summary>
        public RalsatraKitSelectionView()
        {
            this.InitializeComponent();
        }
    }
}
