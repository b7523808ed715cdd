using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Dialogs.Run
{
    /// <summary>
    /// Interaction logic for StartRunView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage( "UI: advantage of unit tests compared to efforts is too small",ApprovedBy = "Alex Sample",ApprovedOn = "2016-02-10")]
    public partial class StartRunView : MitavikViewBase, IStartRunView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StartRunView"/> class.
        /// </summary>
        public StartRunView()
        {
            this.InitializeComponent();
        }

        private void StartRunView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus starts on Cancel so that pressing Enter right after the view loads does not
            // confirm the run start.
            btnCancel.Focus();
        }
    }
}
