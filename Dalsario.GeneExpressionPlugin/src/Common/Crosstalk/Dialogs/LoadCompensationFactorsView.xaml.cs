namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    using System.Windows;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

    /// <summary>
    /// View that allows the user to load a crosstalk compensation factor configuration
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class LoadCompensationFactorsView : MitavikViewBase, ILoadCompensationFactorsView
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="LoadCompensationFactorsView" /> class.
        /// </summary>
        public LoadCompensationFactorsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///     Sets the focus on the cancel button when the view is loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void LoadCompensationFactorsView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus starts on Cancel instead of the default OK button, so pressing Enter right
            // after the dialog opens does not apply factors before the user has looked at them.
            this.btnCancel.Focus();
        }
    }
}
