/*
 * Code-behind for the status bar view: the constructor loads the XAML-defined layout, and the
 * class exposes it through IStatusBarView so it can be paired with its view model.
 */
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Dialogs
{
    /// <summary>
    /// Interaction logic for StatusBarView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jane Doe", ApprovedOn = "2016-02-10")]
    public partial class StatusBarView : MitavikViewBase, IStatusBarView
    {
        public StatusBarView()
        {
            InitializeComponent();
        }

    }
}
