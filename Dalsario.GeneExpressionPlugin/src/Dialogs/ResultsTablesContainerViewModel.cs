namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.ObjectModel;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.GeneExpressionPlugin.Controller;
    using Dalsario.GeneExpressionPlugin.DataTypes;
    
    /// <summary>
    /// Implements a view model for the view displaying gene expression analysis table results.
    /// </summary>
    public class ResultsTablesContainerViewModel : ViewModelBase, IResultsTablesContainerViewModel
    {
        #region fields

        /// <summary>
        /// Internal container of the available view models in results table view.
        /// </summary>
        private readonly ObservableCollection<IResultsTablesViewModelBase> resultsTablesItems;

        /// <summary>
        /// Gene expression analysis process controller.
        /// </summary>
        private IGeneExpressionAnalysisController quantificationAnalysisController;

        /// <summary>
        /// Current gene expression analysis.
        /// </summary>
        private GeneExpressionAnalysis geneExpressionAnalysis;

        /// <summary>
        /// Currently selected view model in the tabbed control.
        /// </summary>
        private IViewModel selectedViewModel;
        #endregion

        #region cstor

        /// <summary>
        /// Initializes a new instance of the ResultsTablesContainerViewModel class.
        /// </summary>
        /// <param name="container">Dependency injection container.</param>
        /// <param name="geneExpressionAnalysis">Gene expression analysis container.</param>
        /// <param name="geneExpressionAnalysisController">Gene expression analysis controller.</param>
        public ResultsTablesContainerViewModel(IUnityContainer container, GeneExpressionAnalysis geneExpressionAnalysis, IGeneExpressionAnalysisController geneExpressionAnalysisController)
            : base(container)
        {
            // Called before any field is set, so it must not rely on the collection, the analysis
            // or the controller.
            this.CreateLocalCommands();
            this.DisplayName = "Results";
            // The collection is created here and never replaced, so views bound to
            // ResultsTablesItems keep the same instance for the life of the view model.
            this.resultsTablesItems = new ObservableCollection<IResultsTablesViewModelBase>();
            this.GeneExpressionAnalysis = geneExpressionAnalysis;
            this.quantificationAnalysisController = geneExpressionAnalysisController;
        }

        #endregion

        #region methods

        /// <summary>
        /// Prepares view model for use.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The override names must match the constructor parameter names of the resolved type;
            // a mismatch makes Unity resolve or inject a different value instead of this analysis
            // and controller.
            var tubesViewModel = this.Container.Resolve<IResultsTablesTubesViewModel>(
                new ParameterOverrides
                    {
                        { "geneExpressionAnalysis", this.GeneExpressionAnalysis },
                        { "geneExpressionAnalysisController", this.QuantificationAnalysisController }
                    });
            // Insertion order sets tab order: tubes first, then samples, then groups.
            this.resultsTablesItems.Add(tubesViewModel);

            var samplesTableViewModel = this.Container.Resolve<IGeneExpressionSamplesTableViewModel>(
                new ParameterOverrides
                    {
                        { "geneExpressionAnalysis", this.GeneExpressionAnalysis },
                        { "geneExpressionAnalysisController", this.QuantificationAnalysisController }
                    });
            this.resultsTablesItems.Add(samplesTableViewModel);

            // The groups table receives only the controller; it gets no analysis override.
            var groupsTableViewModel = this.Container.Resolve<IGeneExpressionGroupsTableViewModel>(
                new ParameterOverrides
                    {
                        { "geneExpressionAnalysisController", this.QuantificationAnalysisController }
                    });
            this.resultsTablesItems.Add(groupsTableViewModel);

            // preparing all view models
            foreach (var viewModel in this.ResultsTablesItems)
            {
                viewModel.Prepare(this.ScopedRegionManager);
            }

            // Set after Prepare so the tube table is already prepared when it becomes selected; if
            // this view model is already activated, the setter activates it immediately.
            this.SelectedViewModel = tubesViewModel;
        }

        /// <summary>
        /// Activates view model.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // SelectedViewModel is set only in OnPrepare, so activation before preparation would
            // dereference null here.
            if (SelectedViewModel.CanActivate)
            {
                SelectedViewModel.Activate();
            }
        }

        /// <summary>
        /// Deactivates view model.
        /// </summary>
        protected override void OnDeactivate()
        {
            // The child is deactivated before the base call, while State is still Activated, so
            // the order mirrors OnActivate.
            if (this.SelectedViewModel.CanDeactivate)
            {
                this.SelectedViewModel.Deactivate();
            }
            base.OnDeactivate();
        }

        /// <summary>
        /// Releases view model.
        /// </summary>
        protected override void OnRelease()
        {
            // Every child is released, not just the selected one, because all three were prepared.
            foreach (var viewModel in this.ResultsTablesItems)
            {
                viewModel.Release();
            }
            base.OnRelease();
        }

        /// <summary>
        /// Creates the commands of this view model.
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets currently selected view model in the collection.
        /// </summary>
        public IViewModel SelectedViewModel
        {
            get
            {
                return this.selectedViewModel;
            }
            set
            {
                if (this.selectedViewModel != value)
                {
                    // Only the selected child is kept active: the old one is deactivated and the
                    // new one activated, and only while this container is itself activated, so tab
                    // switches never leave two tables listening for events.
                    if (this.selectedViewModel != null && State == ViewModelState.Active)
                    {
                        this.selectedViewModel.Deactivate();                        
                    }

                    this.selectedViewModel = value;
                    
                    if (this.selectedViewModel != null && State == ViewModelState.Active)
                    {
                        this.selectedViewModel.Activate();
                    }

                    // Raised only when the value actually changes.
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets quantification analysis controller.
        /// </summary>
        public IGeneExpressionAnalysisController QuantificationAnalysisController
        {
            get
            {
                return this.quantificationAnalysisController;
            }
            set
            {
                if (this.quantificationAnalysisController != value)
                {
                    this.quantificationAnalysisController = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets geneExpressionAnalysis model.
        /// </summary>
        public GeneExpressionAnalysis GeneExpressionAnalysis
        {
            get
            {
                return this.geneExpressionAnalysis;
            }
            set
            {
                // No change notification is raised, so bindings do not see a replacement after
                // construction.
                this.geneExpressionAnalysis = value;
            }
        }

        /// <summary>
        /// Gets the list of view models displayed in the results page.
        /// </summary>
        public ObservableCollection<IResultsTablesViewModelBase> ResultsTablesItems
        {
            get
            {
                return this.resultsTablesItems;
            }
        }

        #endregion
    }
}
