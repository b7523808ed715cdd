namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Dialogs;
    using Dalsario.TargetDetectionPlugin.Controller;

    /// <summary>
    /// View model of the analysis details: its three panes (left graph, right graph, results
    /// tables), made and prepared in OnPrepare and passed every later lifecycle step, and which of
    /// them is shown enlarged.
    /// </summary>
    public class AnalysisDetailsViewModel : ViewModelBase, IAnalysisDetailsViewModel
    {
        /// <summary>
        /// The analysis controller whose results are shown.
        /// </summary>
        private readonly ITargetDetectionAnalysisController analysisController;

        /// <summary>
        /// The left graph selector, made in OnPrepare.
        /// </summary>
        private IGraphSelectorViewModel graphSelectorViewModelLeft;

        /// <summary>
        /// The right graph selector, made in OnPrepare.
        /// </summary>
        private IGraphSelectorViewModel graphSelectorViewModelRight;

        /// <summary>
        /// The results tables, made in OnPrepare.
        /// </summary>
        private IResultsTablesContainerViewModel resultsTablesContainerViewModel;

        /// <summary>
        /// Whether the left graph is enlarged.
        /// </summary>
        private bool isGraphLeftToogleChecked;

        /// <summary>
        /// Whether the right graph is enlarged.
        /// </summary>
        private bool isGraphRightToogleChecked;

        /// <summary>
        /// Whether the table is enlarged.
        /// </summary>
        private bool isTableToogleChecked;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisDetailsViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="analysisController">The analysis controller whose results are shown.</param>
        public AnalysisDetailsViewModel(IUnityContainer container, ITargetDetectionAnalysisController analysisController)
            : base(container)
        {
            this.analysisController = analysisController;
        }

        /// <summary>
        /// Gets the left graph selector.
        /// </summary>
        public IViewModel GraphSelectorViewModelLeft
        {
            get { return this.graphSelectorViewModelLeft; }
        }

        /// <summary>
        /// Gets the right graph selector.
        /// </summary>
        public IViewModel GraphSelectorViewModelRight
        {
            get { return this.graphSelectorViewModelRight; }
        }

        /// <summary>
        /// Gets the results tables.
        /// </summary>
        public IViewModel ResultsTablesContainerViewModel
        {
            get { return this.resultsTablesContainerViewModel; }
        }

        /// <summary>
        /// Gets the tube results of the analysis.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get { return this.analysisController.TargetDetectionAnalysis.AnalysisTubeResults; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the left graph is enlarged.
        /// </summary>
        public bool IsGraphLeftToogleChecked
        {
            get { return this.isGraphLeftToogleChecked; }
            set
            {
                if (this.isGraphLeftToogleChecked != value)
                {
                    this.isGraphLeftToogleChecked = value;
                    this.OnPropertyChanged("IsGraphLeftToogleChecked");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the right graph is enlarged.
        /// </summary>
        public bool IsGraphRightToogleChecked
        {
            get { return this.isGraphRightToogleChecked; }
            set
            {
                if (this.isGraphRightToogleChecked != value)
                {
                    this.isGraphRightToogleChecked = value;
                    this.OnPropertyChanged("IsGraphRightToogleChecked");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the table is enlarged.
        /// </summary>
        public bool IsTableToogleChecked
        {
            get { return this.isTableToogleChecked; }
            set
            {
                if (this.isTableToogleChecked != value)
                {
                    this.isTableToogleChecked = value;
                    this.OnPropertyChanged("IsTableToogleChecked");
                }
            }
        }

        /// <summary>
        /// Makes and prepares the panes: both graph selectors offer the same curve types (the melt
        /// ones only where the run has melt phases, as the selector keeps their curves only then)
        /// and differ in the one shown first.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            var curveTypes = new List<CurveType> { CurveType.RawData, CurveType.NormalizedData };
            if (this.analysisController.AreMeltPhasesPresent())
            {
                curveTypes.Add(CurveType.MeltCurve);
                curveTypes.Add(CurveType.MeltPeak);
            }

            this.graphSelectorViewModelLeft = this.PrepareGraphSelectorViewModel(curveTypes, CurveType.RawData);
            this.graphSelectorViewModelRight = this.PrepareGraphSelectorViewModel(curveTypes, CurveType.NormalizedData);

            // The tables take the controller as it stands at prepare time.
            this.resultsTablesContainerViewModel = this.Container.Resolve<IResultsTablesContainerViewModel>();
            this.resultsTablesContainerViewModel.TargetDetectionAnalysisController = this.analysisController;
            this.resultsTablesContainerViewModel.Prepare(this.ScopedRegionManager);
        }

        /// <summary>
        /// Activates the panes; when neither graph is selected, the left one is, so the parameters
        /// follow its target.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.graphSelectorViewModelLeft.Activate();
            this.graphSelectorViewModelRight.Activate();
            this.resultsTablesContainerViewModel.Activate();

            if (!this.graphSelectorViewModelLeft.IsGraphSelected && !this.graphSelectorViewModelRight.IsGraphSelected)
            {
                this.graphSelectorViewModelLeft.IsGraphSelected = true;
            }
        }

        /// <summary>
        /// Deactivates the panes.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.graphSelectorViewModelLeft.Deactivate();
            this.graphSelectorViewModelRight.Deactivate();
            this.resultsTablesContainerViewModel.Deactivate();
            base.OnDeactivate();
        }

        /// <summary>
        /// Releases the panes.
        /// </summary>
        protected override void OnRelease()
        {
            this.graphSelectorViewModelLeft.Release();
            this.graphSelectorViewModelRight.Release();
            this.resultsTablesContainerViewModel.Release();
            base.OnRelease();
        }

        /// <summary>
        /// Makes a graph selector of the analysis and prepares it; the controller is set first, as
        /// preparing builds the curves from it.
        /// </summary>
        /// <param name="curveTypes">The curve types offered.</param>
        /// <param name="initiallySelectedCurveType">The curve type shown first.</param>
        /// <returns>The prepared graph selector.</returns>
        private IGraphSelectorViewModel PrepareGraphSelectorViewModel(IEnumerable<CurveType> curveTypes, CurveType initiallySelectedCurveType)
        {
            var graphSelectorViewModel = this.Container.Resolve<IGraphSelectorViewModel>(new ParameterOverrides
                {
                    { "curveTypes", curveTypes },
                    { "initiallySelectedCurveType", initiallySelectedCurveType }
                });
            graphSelectorViewModel.AnalysisController = this.analysisController;
            graphSelectorViewModel.Prepare(this.ScopedRegionManager);
            return graphSelectorViewModel;
        }
    }
}
