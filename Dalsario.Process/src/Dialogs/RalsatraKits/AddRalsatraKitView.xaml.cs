/*
 * Code-behind for the add-kit dialog view: it builds its layout from the XAML and, once loaded,
 * moves keyboard focus to the cancel button.
 */
using System.Windows;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;


namespace Dalsario.Process.Dialogs.RalsatraKits
{
    /// <summary>
    /// Interaction logic for AddRalsatraKitView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jane Doe", ApprovedOn = "2016-02-10")]
    public partial class AddRalsatraKitView : IAddRalsatraKitView
    {
        public AddRalsatraKitView()
        {
            InitializeComponent();
        }

        private void AddRalsatraKitView_OnLoaded(object sender, RoutedEventArgs e)
        {            
            // Focus is set on Loaded because a WPF element can take keyboard focus only once it is
            // part of a loaded visual tree.
            btnCancel.Focus();
        }
    }
}
