/*
 * Code-behind for the user-management tab view, exposed through IUserManagementTabView and
 * excluded from code coverage.
 */
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Configuration.Dialogs.UserManagement
{
    /// <summary>
    /// Interaction logic for UserManagementTabView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small",
       ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class UserManagementTabView : MitavikViewBase, IUserManagementTabView
    {
        public UserManagementTabView()
        {
            // This builds the view's content from its XAML markup.
            InitializeComponent();
        }
    }
}
