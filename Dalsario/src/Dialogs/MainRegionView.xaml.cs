/*
 * Code-behind for the main region view: a MitavikViewBase that implements IMainRegionView and
 * whose constructor only loads its XAML markup.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.Dialogs
{
    /// <summary>
    /// Interaction logic for MainRegionView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class MainRegionView : MitavikViewBase, IMainRegionView
    {
        public MainRegionView()
        {
            // Builds the element tree declared in the XAML; named elements from the markup stay
            // null until this call has run.
            InitializeComponent();
        }
    }
}
