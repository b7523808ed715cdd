/*
 * Code-behind for the run info view; its constructor only loads the XAML-defined content through
 * InitializeComponent and adds no logic of its own beyond what MitavikViewBase provides.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Dialogs.Run
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class RunInfoView : MitavikViewBase, IRunInfoView
    {
        public RunInfoView()
        {
            InitializeComponent();
        }
    }
}
