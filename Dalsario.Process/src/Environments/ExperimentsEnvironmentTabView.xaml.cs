using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Environments
{
    /// <summary>
    /// Will not be unit tested, because the advantage compared to the effort is too small.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Avery", ApprovedOn = "2016-02-10")]
    public partial class ExperimentsEnvironmentTabView : MitavikViewBase, IExperimentsEnvironmentTabView
    {
        /// <summary>
        /// Only the XAML initialisation runs here; the tab control has no bound items or handlers
        /// in this file.
        /// </summary>
        public ExperimentsEnvironmentTabView()
        {
            InitializeComponent();
        }
    }
}
