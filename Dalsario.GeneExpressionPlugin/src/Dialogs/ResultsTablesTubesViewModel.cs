namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.Specialized;
    using System.Linq;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.GeneExpressionPlugin.Controller;
    using Dalsario.GeneExpressionPlugin.DataTypes;
    using Dalsario.GeneExpressionPlugin.Resources;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Represent a view model of the results tables for use in results table view model view.
    /// </summary>
    public class ResultsTablesTubesViewModel : ViewModelBase, IResultsTablesTubesViewModel
    {
        #region fields

        /// <summary>
        /// A reference to the event aggregator service to subscribe to events.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Quantitative analysis process controller.
        /// </summary>
        private IGeneExpressionAnalysisController quantificationAnalysisController;

        /// <summary>
        /// Gene expression analysis model with tube results.
        /// </summary>
        private GeneExpressionAnalysis geneExpressionAnalysis;

        /// <summary>
        /// Currently used experiment.
        /// </summary>
        private Experiment experiment;

        /// <summary>
        /// Indicates whether melt results are present.
        /// </summary>
        private bool hasMeltResults;
        #endregion

        #region cstor

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsTablesTubesViewModel"/> class.
        /// </summary>
        /// <param name="eventAggregator">Event aggregator service for subscriptions.</param>
        /// <param name="container">Dependency injection container.</param>
        /// <param name="geneExpressionAnalysis">Gene expression analysis.</param>
        /// <param name="geneExpressionAnalysisController">Gene expression analysis controller.</param>
        public ResultsTablesTubesViewModel(IEventAggregator eventAggregator, IUnityContainer container, GeneExpressionAnalysis geneExpressionAnalysis, IGeneExpressionAnalysisController geneExpressionAnalysisController)
            : base(container)
        {
            this.CreateLocalCommands();
            this.DisplayName = Dalsario.GeneExpressionPlugin.Resources.Labels.ResultsTablesContainerView_TubesHeader;
            this.eventAggregator = eventAggregator;
            this.GeneExpressionAnalysis = geneExpressionAnalysis;
            this.QuantificationAnalysisController = geneExpressionAnalysisController;
        }

        #endregion

        #region methods

        /// <summary>
        /// Activates view model.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // Subscriptions live only while active; OnDeactivate removes the same handlers, so a
            // deactivated table ignores bulk selection updates.
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Subscribe(this.OnSelectedTubeUpdateStarted);
            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(this.OnSelectedTubeUpdateFinished);
        }

        /// <summary>
        /// Deactivates view model.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Unsubscribe(this.OnSelectedTubeUpdateStarted);
            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(this.OnSelectedTubeUpdateFinished);

            base.OnDeactivate();
        }

        /// <summary>
        /// Handles tube results collection changes.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void TubeResultsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newItem in e.NewItems)
                {
                    var tubeResults = newItem as TubeResults;
                    if (tubeResults != null)
                    {
                        // Each added tube is hooked so that toggling its selection refreshes the
                        // select-all checkbox.
                        tubeResults.Tube.PropertyChanged += this.OnTubeResultsPropertyChanged;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var oldItem in e.OldItems)
                {
                    var tubeResults = oldItem as TubeResults;
                    if (tubeResults != null)
                    {
                        // Removed tubes are unhooked so a removed tube no longer raises
                        // AllTubesSelected updates for this table.
                        tubeResults.Tube.PropertyChanged -= this.OnTubeResultsPropertyChanged;
                    }
                }
            }
            // Reset and other actions hook nothing, but the checkbox is still recomputed for every
            // change.
            this.OnPropertyChanged(() => AllTubesSelected);
        }

        /// <summary>
        /// Handles property changed events of a tube results element
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="propertyChangedEventArgs">The event arguments.</param>
        private void OnTubeResultsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            this.OnPropertyChanged(() => AllTubesSelected);
        }

        /// <summary>
        /// Event handler for the start of update of tube selection.
        /// </summary>
        /// <param name="emptyEventArgument">Event empty argument.</param>
        private void OnSelectedTubeUpdateStarted(EmptyEventArgument emptyEventArgument)
        {
            // During a bulk selection change the per-tube handlers are detached, so setting N
            // tubes does not raise N AllTubesSelected notifications.
            this.UnSubscribeForTubeChanges();
        }

        /// <summary>
        /// Event handler for the finish of update of tube selection.
        /// </summary>
        /// <param name="emptyEventArgument">Event empty argument.</param>
        private void OnSelectedTubeUpdateFinished(EmptyEventArgument emptyEventArgument)
        {
            // Handlers are reattached and the checkbox is recomputed once for the whole batch.
            this.SubscribeForTubeChanges();
            this.OnPropertyChanged(() => AllTubesSelected);
        }

        /// <summary>
        /// Subscribes for tube selection states change.
        /// </summary>
        private void SubscribeForTubeChanges()
        {
            // Subscribes to every tube currently in TubeResults; calling this twice without an
            // unsubscribe in between adds the handler twice.
            foreach (TubeResults tubeResult in this.TubeResults)
            {
                tubeResult.Tube.PropertyChanged += this.OnTubeResultsPropertyChanged;
            }
        }

        /// <summary>
        /// Unsubscribes for tube selection states change.
        /// </summary>
        private void UnSubscribeForTubeChanges()
        {
            foreach (TubeResults tubeResult in this.TubeResults)
            {
                tubeResult.Tube.PropertyChanged -= this.OnTubeResultsPropertyChanged;
            }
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
        /// Gets or sets quantitative analysis controller.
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
                    // Handlers are detached from the old controller's collection and tubes before
                    // the reference is replaced, because afterwards TubeResults points at the new
                    // collection and the old ones could no longer be reached.
                    if (this.quantificationAnalysisController != null && this.quantificationAnalysisController.GeneExpressionAnalysis != null && this.quantificationAnalysisController.GeneExpressionAnalysis.AnalysisTubeResults != null)
                    {
                        this.quantificationAnalysisController.GeneExpressionAnalysis.AnalysisTubeResults.CollectionChanged -= this.TubeResultsCollectionChanged;
                        this.UnSubscribeForTubeChanges();
                    }

                    this.quantificationAnalysisController = value;
                    if (this.quantificationAnalysisController != null && this.quantificationAnalysisController.GeneExpressionAnalysis != null && this.quantificationAnalysisController.GeneExpressionAnalysis.AnalysisTubeResults != null)
                    {
                        // Collection and tube handlers are attached only when the whole chain
                        // controller, analysis and tube results is non-null.
                        this.quantificationAnalysisController.GeneExpressionAnalysis.AnalysisTubeResults.CollectionChanged += this.TubeResultsCollectionChanged;
                        this.SubscribeForTubeChanges();
                    }

                    // When the controller is set to null, Experiment and HasMeltResults keep their
                    // previous values.
                    if (this.quantificationAnalysisController != null)
                    {
                        this.Experiment = this.quantificationAnalysisController.Experiment;
                        this.HasMeltResults = this.quantificationAnalysisController.AreMeltPhasesPresent();
                    }
                }
                // Raised even when the value did not change.
                this.OnPropertyChanged(() => QuantificationAnalysisController);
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
                this.geneExpressionAnalysis = value;
            }
        }

        /// <summary>
        /// Gets the number of acquisition cycles.
        /// </summary>
        public int NumberOfAcquisitions
        {
            get
            {
                // The count is taken from the first tube only, so all tubes are assumed to have
                // the same number of quantification results; with no tubes it is 0.
                return this.TubeResults.Count != 0 ? this.TubeResults[0].QuantificationResults.Count : 0;
            }
        }

        /// <summary>
        /// Gets the number of acquisition melt cycles.
        /// </summary>
        public int NumberOfMeltAcquisitions
        {
            get
            {
                // The melt count likewise comes from the first tube only and is 0 with no tubes.
                return this.TubeResults.Count != 0 ? this.TubeResults[0].MeltResults.Count : 0;
            }
        }

        /// <summary>
        /// Gets the tube results of the analysis.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get
            {
                // A fresh empty collection is returned when there is no controller or analysis, so
                // callers never get null; handlers added to that temporary collection are lost.
                return (this.QuantificationAnalysisController != null && this.QuantificationAnalysisController.GeneExpressionAnalysis != null) ? this.QuantificationAnalysisController.GeneExpressionAnalysis.AnalysisTubeResults : new ObservableCollection<TubeResults>();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether all tubes are selected.
        /// </summary>
        public bool? AllTubesSelected
        {
            get
            {
                // With no tubes the checkbox shows unchecked rather than checked.
                if (this.TubeResults == null || this.TubeResults.Count == 0)
                {
                    return false;
                }

                // Three-state result: all selected gives true, none gives false, and a mix gives
                // null (indeterminate). With 3 of 5 tubes selected, for example, the result is
                // null.
                var selectedTubesCount = this.TubeResults.Where(tubeResult => tubeResult.Tube.IsSelected).ToList().Count;
                if (selectedTubesCount < this.TubeResults.Count)
                {
                    return selectedTubesCount == 0 ? false : (bool?)null;
                }
                return true;
            }
            set
            {
                // The started and finished events bracket the loop so every active tube table,
                // including this one, suspends per-tube handlers during the bulk change.
                this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);

                // A null value from the checkbox's indeterminate state changes no tubes but still
                // publishes both events and refreshes the checkbox.
                if (value != null)
                {
                    foreach (TubeResults tubeResult in this.TubeResults)
                    {
                        tubeResult.Tube.IsSelected = (bool)value;
                    }
                }

                this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                this.OnPropertyChanged(() => AllTubesSelected);
            }
        }

        /// <summary>
        /// Gets the experiment object from the controller.
        /// </summary>
        public Experiment Experiment
        {
            get
            {
                return this.experiment;
            }

            private set
            {
                this.experiment = value;
            }
        }

        /// <summary>
        /// Gets the empty data.
        /// </summary>
        public string EmptySign
        {
            get
            {
                // Resolved from the container on every read, not cached.
                return this.Container.Resolve<IConstantsService>().EmptySymbol;
            }
        }

        /// <summary>
        /// Gets a value indicating whether melt results are present.
        /// </summary>
        public bool HasMeltResults
        {
            get
            {
                return this.hasMeltResults;
            }

            private set
            {
                this.hasMeltResults = value;
            }
        }

        #endregion
    }
}
