/*
 * Code-behind for the analysis screen drawer view. Its constructor loads the layout defined in the
 * markup, and the class exposes the view through the IAnalysisScreenDrawerView contract on top of
 * the framework view base.
 */
namespace Dalsario.HRMPlugin.Dialogs
{
    using System.Windows;
    using System.Windows.Controls;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// UI: advantage of unit tests compared to efforts is too small
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miles", ApprovedOn = "2016-02-10")]
    public partial class AnalysisScreenDrawerView : MitavikViewBase, IAnalysisScreenDrawerView
    {
        #region Constructors
        public AnalysisScreenDrawerView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
