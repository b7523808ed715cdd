using System.Windows;
using System.Windows.Controls;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Dialogs.Steps
{
    /// <summary>
    /// Interaction logic for SampleLayoutView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class SampleLayoutView : ISampleLayoutView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleLayoutView"/> class.
        /// </summary>
        public SampleLayoutView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sample layout view loaded.
        /// </summary>
        /// <param name="sender">Original sender of event.</param>
        /// <param name="e">Event argument.</param>
        private void SampleLayoutView_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the toggle button once the view is loaded; calling Focus before Loaded
            // has no effect because the element is not yet in a live visual tree.
            this.btnHideTabToggleButton.Focus();
        }
    }
}
