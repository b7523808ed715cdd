/*
 * Report view that shows a curve control bound to the given CurveControlData, with a legend beside
 * it. The constructor fixes the data context first and then turns off the zoom control. After
 * construction, callers can trigger auto-scaling and fill the legend's title and target list.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.ObjectModel;
using Dalsario.Controls.CurveControl;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Report
{
    /// <summary>
    /// Curve Control Visualization view
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small",
                                   ApprovedBy = "Alex Sample",
                                   ApprovedOn = "2016-02-10")]
    public partial class CurveControlVisualizationView : MitavikViewBase
    {
        #region Constructor        
        public CurveControlVisualizationView(CurveControlData curveControlData)
        {
            // The data context is set before InitializeComponent so that XAML bindings already
            // resolve against the curve data when the controls are created.
            DataContext = curveControlData;
            InitializeComponent();

            // This must come after InitializeComponent, because the CurveControl element does not
            // exist before then.
            CurveControl.ShowZoomControl = false;
        }
        #endregion Constructor


        #region public methods
        public void AutoScale()
        {
            CurveControl.AutoScale();
        }

        public void FillLegendInformation(string legendTitle, List<Target> targetList)
        {
            LegendTitle.Text = legendTitle;
            // The list object is bound directly, but List<T> raises no change notifications.
            // Targets added or removed later will not appear until this method is called again
            // with the list.
            DisplayedInformation.ItemsSource = targetList;
        }
        #endregion public methods
    }
}
