using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Common.Services;
using Dalsario.HRMPlugin.DataTypes;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for AnalysisView.xaml
    /// This is part of DalsaRio Plugin <see cref="Dalsario.HRMPlugin.Dialogs.AnalysisView"/>
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Sample", ApprovedOn = "2016-02-10")]
    public partial class AnalysisView : MitavikViewBase, IAnalysisView
    {
        /// <summary>
        /// Initializes a new instance of the AnalysisView class.
        /// </summary>
        public AnalysisView()
        {
            InitializeComponent();
        }
    }
}
