/*
 * Code-behind for the experiment environment's WPF view, a MitavikViewBase that implements
 * IExperimentEnvironmentView and adds no logic beyond building its XAML-defined content in the
 * constructor.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Environments
{
    /// <summary>
    /// Interaction logic for ExperimentEnvironmentView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
    public partial class ExperimentEnvironmentView : MitavikViewBase, IExperimentEnvironmentView
    {
        public ExperimentEnvironmentView()
            : base()
        {
            // InitializeComponent is generated from the XAML markup and creates the view's
            // controls; without this call the view would stay empty.
            InitializeComponent();
        }
    }
}
