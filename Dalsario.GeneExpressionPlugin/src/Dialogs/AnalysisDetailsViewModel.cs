namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Dialogs;
    using Dalsario.GeneExpressionPlugin.Controller;

    /// <summary>
    /// View model of the details part of the analysis screen. It owns three child panes (the graph selector with the
    /// curves and the relative quantity plot, the reference gene plots, the results tables), creates them in OnPrepare
    /// and passes every later lifecycle step on to them.
    /// </summary>
    public class AnalysisDetailsViewModel : ViewModelBase, IAnalysisDetailsViewModel
    {
        private readonly IGeneExpressionAnalysisController analysisController;

        private IGraphSelectorViewModel graphSelectorViewModel;

        private IGraphContainerViewModel graphContainerViewModel;

        private IResultsTablesContainerViewModel resultsTablesContainerViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisDetailsViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="analysisController">The controller of the analysis shown.</param>
        public AnalysisDetailsViewModel(IUnityContainer container, IGeneExpressionAnalysisController analysisController)
            : base(container)
        {
            this.analysisController = analysisController;
        }

        /// <summary>
        /// Creates and prepares the child panes.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The relative quantity plot is the graph selector's relative quantity curve type: the selector prepares,
            // activates and releases it and hands it its targets when it gets the controller, so the plot is given
            // first. The melt curve types are offered only where the selector keeps melt curves.
            var plotViewModel = this.Container.Resolve<IGeneExpressionPlotViewModel>();
            plotViewModel.GeneExpressionAnalysisController = this.analysisController;
            plotViewModel.GeneExpressionAnalysis = this.analysisController.GeneExpressionAnalysis;
            var curveTypes = new List<CurveType> { CurveType.RawData, CurveType.NormalizedData, CurveType.RelativeQuantity };
            if (this.analysisController.AreMeltPhasesPresent())
            {
                curveTypes.AddRange(new[] { CurveType.MeltCurve, CurveType.MeltPeak });
            }

            this.graphSelectorViewModel = this.Container.Resolve<IGraphSelectorViewModel>(
                new ParameterOverrides { { "curveTypes", curveTypes }, { "initiallySelectedCurveType", CurveType.NormalizedData } });
            this.graphSelectorViewModel.IsGeneExpressionEnabled = true;
            this.graphSelectorViewModel.GeneExpressionPlotViewModel = plotViewModel;
            this.graphSelectorViewModel.AnalysisController = this.analysisController;

            this.graphContainerViewModel = this.Container.Resolve<IGraphContainerViewModel>(
                new ParameterOverride("geneExpressionAnalysisController", this.analysisController));
            this.resultsTablesContainerViewModel = this.Container.Resolve<IResultsTablesContainerViewModel>(
                new ParameterOverrides
                    {
                        { "geneExpressionAnalysis", this.analysisController.GeneExpressionAnalysis },
                        { "geneExpressionAnalysisController", this.analysisController }
                    });

            this.graphSelectorViewModel.Prepare(this.ScopedRegionManager);
            this.graphContainerViewModel.Prepare(this.ScopedRegionManager);
            this.resultsTablesContainerViewModel.Prepare(this.ScopedRegionManager);
        }

        /// <summary>
        /// Activates the child panes.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.graphSelectorViewModel.Activate();
            this.graphContainerViewModel.Activate();
            this.resultsTablesContainerViewModel.Activate();
        }

        /// <summary>
        /// Deactivates the child panes.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.graphSelectorViewModel.Deactivate();
            this.graphContainerViewModel.Deactivate();
            this.resultsTablesContainerViewModel.Deactivate();
            base.OnDeactivate();
        }

        /// <summary>
        /// Releases the child panes.
        /// </summary>
        protected override void OnRelease()
        {
            this.graphSelectorViewModel.Release();
            this.graphContainerViewModel.Release();
            this.resultsTablesContainerViewModel.Release();
            base.OnRelease();
        }

        /// <summary>
        /// Gets the graph selector (curves and relative quantity plot).
        /// </summary>
        public IViewModel GraphSelectorViewModel
        {
            get { return this.graphSelectorViewModel; }
        }

        /// <summary>
        /// Gets the container of the reference gene plots.
        /// </summary>
        public IViewModel GraphContainerViewModel
        {
            get { return this.graphContainerViewModel; }
        }

        /// <summary>
        /// Gets the container of the results tables (tubes, samples, groups).
        /// </summary>
        public IViewModel ResultsTablesContainerViewModel
        {
            get { return this.resultsTablesContainerViewModel; }
        }

        /// <summary>
        /// Gets the per-tube results of the analysis.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get { return this.analysisController.GeneExpressionAnalysis.AnalysisTubeResults; }
        }
    }
}
