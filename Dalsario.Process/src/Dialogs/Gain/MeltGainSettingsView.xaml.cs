/*
 * Code-behind for the melt gain settings view: a MitavikViewBase view that implements
 * IMeltGainSettingsView and does nothing beyond building its layout from the XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
namespace Dalsario.Process.Dialogs.Gain
{
    /// <summary>
    /// Interaction logic for MeltGainSettingsView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jane Doe", ApprovedOn = "2016-02-10")]
    public partial class MeltGainSettingsView : MitavikViewBase, IMeltGainSettingsView
    {
        public MeltGainSettingsView()
        {
            // InitializeComponent builds the elements declared in the XAML and must run before any
            // named element is used.
            InitializeComponent();
        }
    }
}
