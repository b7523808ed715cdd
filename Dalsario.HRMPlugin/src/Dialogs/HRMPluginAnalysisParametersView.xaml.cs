using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for HRMPluginAnalysisParametersView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
    public partial class HRMPluginAnalysisParametersView : MitavikViewBase, IHRMPluginAnalysisParametersView
    {
        /// <summary>
        /// Chains to MitavikViewBase's parameterless constructor so base setup runs before the XAML
        /// tree is loaded.
        /// </summary>
        public HRMPluginAnalysisParametersView() : base()
        {
            // Builds the XAML tree; named elements such as scrollParamsViewer and
            // MultiTargetSelectionComboBox stay null until this returns.
            InitializeComponent();
        }
    }
}
