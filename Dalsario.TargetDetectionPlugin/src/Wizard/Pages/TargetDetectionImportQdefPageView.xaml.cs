/*
 * Code-behind for the import page view: it builds the XAML-defined UI and, once the view has
 * loaded, moves keyboard focus to the import checkbox.
 */
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionImportQdefPageView : MitavikViewBase, ITargetDetectionImportQdefPageView
    {
        public TargetDetectionImportQdefPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Focus is set in the Loaded handler because a WPF element can take focus only once it is
        /// in the visual tree.
        /// </summary>
        private void OnTargetDetectionImportQdefPageViewLoaded(object sender, RoutedEventArgs e)
        {
            chkImport.Focus();
        }
    }
}
