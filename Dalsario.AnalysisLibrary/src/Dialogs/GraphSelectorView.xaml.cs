using System;
using System.Windows;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// The chart of the graph selector. The layout is defined in the XAML and bound to
    /// <see cref="GraphSelectorViewModel"/>; the code behind only forwards the view model's scale
    /// requests to the curve control.
    /// </summary>
    public partial class GraphSelectorView : MitavikViewBase, IGraphSelectorView
    {
        /// <summary>
        /// The view model whose scale requests are followed.
        /// </summary>
        private GraphSelectorViewModel viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphSelectorView"/> class.
        /// </summary>
        public GraphSelectorView()
        {
            this.Resources.Add("BooleanToVisibilityConverter", new System.Windows.Controls.BooleanToVisibilityConverter());
            this.InitializeComponent();
            this.DataContextChanged += this.OnDataContextChanged;
        }

        /// <summary>
        /// Moves the scale request handlers from the old view model to the new one.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.viewModel != null)
            {
                this.viewModel.AutoScaleRequested -= this.OnAutoScaleRequested;
                this.viewModel.ZoomResetRequested -= this.OnAutoScaleRequested;
            }

            this.viewModel = e.NewValue as GraphSelectorViewModel;
            if (this.viewModel != null)
            {
                this.viewModel.AutoScaleRequested += this.OnAutoScaleRequested;
                this.viewModel.ZoomResetRequested += this.OnAutoScaleRequested;
            }
        }

        /// <summary>
        /// Fits the chart to the displayed curves.
        /// </summary>
        private void OnAutoScaleRequested(object sender, EventArgs e)
        {
            this.CurveControl.AutoScale();
        }
    }
}
