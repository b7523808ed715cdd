namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.GeneExpressionPlugin.Common.Events;
    using Dalsario.GeneExpressionPlugin.Controller;
    using Dalsario.GeneExpressionPlugin.DataTypes;
    using Dalsario.GeneExpressionPlugin.Helpers;
    using Dalsario.GeneExpressionPlugin.Resources;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Events.Process;

    /// <summary>
    /// Implements <see cref="IGeneExpressionPlotViewModel"/>.
    /// </summary>
    public class GeneExpressionPlotViewModel : ViewModelBase, IGeneExpressionPlotViewModel
    {
        #region Constants and Fields

        /// <summary>
        /// The referenced event aggregator instance.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// The referenced analysis controller.
        /// </summary>
        private IGeneExpressionAnalysisController geneExpressionAnalysisController;

        /// <summary>
        /// The available targets.
        /// </summary>
        private ObservableCollection<SelectableTarget> availableTargets;

        /// <summary>
        /// The referenced gene expression analysis.
        /// </summary>
        private GeneExpressionAnalysis geneExpressionAnalysis;

        /// <summary>
        /// The replicates collection.
        /// </summary>
        private ObservableCollection<Replicate> replicates;

        /// <summary>
        /// A value indicating whether this is the selected graph
        /// </summary>
        private bool isGraphSelected;

        /// <summary>
        /// A value indicating whether the linear scale is selected,
        /// </summary>
        private bool isLinearScaleDown;

        /// <summary>
        /// A value indicating whether the logarithmic base 2 scale is selected.
        /// </summary>
        private bool isLogarithmicBase2ScaleDown;

        /// <summary>
        /// A value indicating whether the logarithmic base 10 scale is selected.
        /// </summary>
        private bool isLogarithmicBase10ScaleDown;

        /// <summary>
        /// A value indicating whether the logarithmic base e scale is selected.
        /// </summary>
        private bool isLogarithmicBaseEScaleDown;

        /// <summary>
        /// A valued used for storing the logarithmic scale.
        /// </summary>
        private double logarithmicScale;

        /// <summary>
        /// A value indicating whether the group buttons are available.
        /// </summary>
        private bool groupsAvailable;

        /// <summary>
        /// The referenced relative quantity view model.
        /// </summary>
        private IRelativeQuantityPlotViewModel relativeQuantityPlotViewModel;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GeneExpressionPlotViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container instance.</param>
        /// <param name="eventAggregator">The event aggregator instance.</param>
        public GeneExpressionPlotViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            CreateLocalCommands();
            // The display name is read from the string resources by its identifier.
            this.DisplayName = StringUid.Resolve(33458);
            this.eventAggregator = eventAggregator;
        }
        #endregion

        #region Overrides
        #region Viewmodel life cylce methods

        /// <summary>
        /// Prepares the view model and its relative quantity plot view model.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The child view model is resolved here, before the targets and analysis are pushed to
            // it. The AvailableTargets and Replicates setters forward to the child only when it is
            // not null, so values set before Prepare reach it only through these lines.
            this.relativeQuantityPlotViewModel = this.Container.Resolve<IRelativeQuantityPlotViewModel>();
            this.RelativeQuantityPlotViewModel.AvailableTargets = this.AvailableTargets;
            this.RelativeQuantityPlotViewModel.GeneExpressionAnalysis = this.GeneExpressionAnalysis;
            this.RelativeQuantityPlotViewModel.Prepare(this.ScopedRegionManager);
            // The Replicates setter skips filtering while the child is null. This call builds the
            // filtered set from the targets and replicates that were assigned before Prepare.
            this.FilterReplicates();
            // Executing the command makes log base 2 the starting scale. It sets the toggle flags,
            // the axis label and LogarithmicScale to 2.0, and then refills the results. It needs
            // the child view model resolved above.
            this.ChangeScaleCommand.Execute(GeneExpressionScale.Logarithmic2);

            this.eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>()
            .Subscribe(
            this.OnTargetAssignmentChanged,
            ThreadOption.PublisherThread,
            false,
            args => {
                // Only events raised by this view model's own controller are handled. The filter
                // reads GeneExpressionAnalysisController, so that property must be set before such
                // an event arrives. Passing false means the aggregator does not keep this
                // subscriber alive.
                return args.ControllerId == this.GeneExpressionAnalysisController.UniqueId;
            });

            // ResultsAndGrouping is stored in the child view model, so it can only be set after
            // the child has been resolved.
            this.ResultsAndGrouping = GeneExpressionResultsAndGrouping.SamplesResultsBySample;
        }

        /// <summary>
        /// Performs initialization when activated.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.RelativeQuantityPlotViewModel.Activate();

            this.FilterReplicates();

            // These three subscriptions exist only between activate and deactivate, so an inactive
            // view does not refilter. The target-change subscription lives from Prepare until
            // Release instead.
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Subscribe(this.OnTubeUpdateStarted);
            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(this.OnTubeUpdateFinished);
            this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Subscribe(this.OnAggregatedGroupResultsChanged);
        }

        /// <summary>
        /// Performs disabling operations when the view is deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            // The child is deactivated first and the subscriptions are removed before the base
            // call, which reverses the order used in OnActivate.
            this.RelativeQuantityPlotViewModel.Deactivate();
            this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Unsubscribe(this.OnAggregatedGroupResultsChanged);
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Unsubscribe(this.OnTubeUpdateStarted);
            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(this.OnTubeUpdateFinished);
            base.OnDeactivate();
        }

        /// <summary>
        /// Releases all internal pointers and unsubscribes events.
        /// </summary>
        protected override void OnRelease()
        {
            // This matches the subscription made in OnPrepare. It is the only aggregator
            // subscription that lasts past deactivation.
            this.eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>()
            .Unsubscribe(this.OnTargetAssignmentChanged);
            this.RelativeQuantityPlotViewModel.Release();
            base.OnRelease();
        }
        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the available targets.
        /// </summary>
        /// <value>
        /// The available targets.
        /// </value>
        public ObservableCollection<SelectableTarget> AvailableTargets
        {
            get
            {
                return this.availableTargets;
            }

            set
            {
                // The item handlers and the collection handler move from the old collection to the
                // new one. Without this, targets in a replaced collection would keep triggering
                // refiltering.
                if (this.availableTargets != value)
                {
                    if (this.availableTargets != null)
                    {
                        this.availableTargets.ForEach(t => t.PropertyChanged -= this.TargetOnPropertyChanged);
                        this.availableTargets.CollectionChanged -= this.AvailableTargets_CollectionChanged;
                    }

                    this.availableTargets = value;

                    // Forwarded only once the child exists. Before Prepare, OnPrepare copies the
                    // value across instead.
                    if (this.RelativeQuantityPlotViewModel != null)
                    {
                        this.RelativeQuantityPlotViewModel.AvailableTargets = value;
                    }

                    if (this.availableTargets != null)
                    {
                        this.availableTargets.ForEach(t => t.PropertyChanged += this.TargetOnPropertyChanged);
                        this.availableTargets.CollectionChanged += this.AvailableTargets_CollectionChanged;
                    }

                    this.OnPropertyChanged("AvailableTargets");
                }
            }
        }

        /// <summary>
        /// Handles the CollectionChanged event of the AvailableTargets control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void AvailableTargets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each added target gets the property handler, so a change to its selection refilters
            // the replicates. Removed targets lose the handler.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        ((SelectableTarget)item).PropertyChanged += TargetOnPropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        ((SelectableTarget)item).PropertyChanged -= TargetOnPropertyChanged;
                    }

                    break;
                // Replace and Move change no handlers here.
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    break;

                // Clear on an ObservableCollection raises Reset with both item lists null, so
                // nothing is detached in that case. The null checks guard against exactly that.
                case NotifyCollectionChangedAction.Reset:
                    if (e.OldItems != null)
                    {
                        foreach (var item in e.OldItems)
                        {
                            ((SelectableTarget)item).PropertyChanged -= TargetOnPropertyChanged;
                        }
                    }

                    if (e.NewItems != null)
                    {
                        foreach (var item in e.NewItems)
                        {
                            ((SelectableTarget)item).PropertyChanged += TargetOnPropertyChanged;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Determines whether targets are selected and all selected targets are IC targets.
        /// </summary>
        /// <returns>
        /// <c>true</c> if all selected targets are IC targets; otherwise, <c>false</c>.
        /// </returns>
        private bool HasGlobalNormalizedTarget()
        {
            // True only when at least one target is selected, at least one IC target exists, and
            // every selected target is IC. Example: selected {IC} gives true, selected {IC, gene}
            // gives false, and nothing selected gives false.
            return AvailableTargets != null
                   && AvailableTargets.Any(x => x.IsSelected)
                   && AvailableTargets.Any(x => x.Target.TargetType == Dalsario.ObjectModel.Experiment.TargetType.IC)
                   && AvailableTargets.Where(x => x.IsSelected).All(x => x.Target.TargetType == Dalsario.ObjectModel.Experiment.TargetType.IC);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is the selected graph
        /// </summary>
        /// <value>
        /// <c>true</c> if this is the selected graph; otherwise, <c>false</c>.
        /// </value>
        public bool IsGraphSelected
        {
            get
            {
                return this.isGraphSelected;
            }

            set
            {
                if (this.isGraphSelected != value)
                {
                    this.isGraphSelected = value;
                    this.RelativeQuantityPlotViewModel.IsGraphSelected = value;
                    this.OnPropertyChanged("IsGraphSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the logarithmic base 2 scale is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if the logarithmic base 2 scale is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsLogarithmicBase2ScaleDown
        {
            get
            {
                return this.isLogarithmicBase2ScaleDown;
            }

            set
            {
                if (this.isLogarithmicBase2ScaleDown != value)
                {
                    this.isLogarithmicBase2ScaleDown = value;
                    this.OnPropertyChanged("IsLogarithmicBase2ScaleDown");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the group buttons are available.
        /// </summary>
        /// <value>
        /// <c>true</c> if the group buttons are available; otherwise, <c>false</c>.
        /// </value>
        public bool GroupsAvailable
        {
            get
            {
                return this.groupsAvailable;
            }

            private set
            {
                if (value != this.groupsAvailable)
                {
                    this.groupsAvailable = value;
                    this.OnPropertyChanged("GroupsAvailable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the logarithmic base 10 scale is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if the logarithmic base 10 scale is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsLogarithmicBase10ScaleDown
        {
            get
            {
                return this.isLogarithmicBase10ScaleDown;
            }

            set
            {
                if (this.isLogarithmicBase10ScaleDown != value)
                {
                    this.isLogarithmicBase10ScaleDown = value;
                    this.OnPropertyChanged("IsLogarithmicBase10ScaleDown");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the logarithmic base e scale is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if the logarithmic base e scale is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsLogarithmicBaseEScaleDown
        {
            get
            {
                return this.isLogarithmicBaseEScaleDown;
            }

            set
            {
                if (this.isLogarithmicBaseEScaleDown != value)
                {
                    this.isLogarithmicBaseEScaleDown = value;
                    this.OnPropertyChanged("IsLogarithmicBaseEScaleDown");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the linear scale is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if the linear scale is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsLinearScaleDown
        {
            get
            {
                return this.isLinearScaleDown;
            }

            set
            {
                if (this.isLinearScaleDown != value)
                {
                    this.isLinearScaleDown = value;
                    this.OnPropertyChanged("IsLinearScaleDown");
                }
            }
        }

        /// <summary>
        /// Gets or sets the logarithmic scale.
        /// </summary>
        /// <value>
        /// The logarithmic scale.
        /// </value>
        public double LogarithmicScale
        {
            get
            {
                return this.logarithmicScale;
            }

            set
            {
                // The 1e-05 tolerance suppresses notifications for values that differ only by
                // rounding. Any switch between 0.0, 2.0, Math.E and 10.0 is well beyond it.
                if (Math.Abs(this.logarithmicScale - value) > 1e-05)
                {
                    this.logarithmicScale = value;
                    this.OnPropertyChanged("LogarithmicScale");
                }
            }
        }

        /// <summary>
        /// Gets the referenced relative quantity view model.
        /// </summary>
        /// <value>
        /// The referenced relative quantity view model.
        /// </value>
        public IRelativeQuantityPlotViewModel RelativeQuantityPlotViewModel
        {
            get
            {
                return this.relativeQuantityPlotViewModel;
            }
        }

        /// <summary>
        /// Gets or sets the referenced analysis controller.
        /// </summary>
        /// <value>
        /// The referenced analysis controller.
        /// </value>
        public IGeneExpressionAnalysisController GeneExpressionAnalysisController
        {
            get
            {
                return this.geneExpressionAnalysisController;
            }

            set
            {
                if (this.geneExpressionAnalysisController != value)
                {
                    this.geneExpressionAnalysisController = value;
                    this.OnPropertyChanged("GeneExpressionAnalysisController");
                }
            }
        }
        /// <summary>
        /// Gets or sets the referenced gene expression analysis.
        /// </summary>
        /// <value>
        /// The referenced gene expression analysis.
        /// </value>
        public GeneExpressionAnalysis GeneExpressionAnalysis
        {
            get
            {
                return this.geneExpressionAnalysis;
            }

            set
            {
                if (this.geneExpressionAnalysis != value)
                {
                    if (this.geneExpressionAnalysis != null)
                    {
                        this.geneExpressionAnalysis.PropertyChanged -= this.OnAnalysisPropertyChanged;
                    }

                    this.geneExpressionAnalysis = value;
                    if (this.geneExpressionAnalysis != null)
                    {
                        this.geneExpressionAnalysis.PropertyChanged += this.OnAnalysisPropertyChanged;
                        this.Replicates = this.geneExpressionAnalysis.Replicates;
                    }
                    else
                    {
                        this.Replicates = null;
                    }

                    this.OnPropertyChanged("GeneExpressionAnalysis");
                }
            }
        }

        /// <summary>
        /// Gets or sets the replicates collection.
        /// </summary>
        /// <value>
        /// The replicates collection.
        /// </value>
        public ObservableCollection<Replicate> Replicates
        {
            get
            {
                return this.replicates;
            }

            set
            {
                if (this.replicates != value)
                {
                    this.replicates = value;
                    // Filtering needs both the replicates and the child. Null replicates clear the
                    // child's filtered set and refill the results.
                    if (this.replicates != null && this.RelativeQuantityPlotViewModel != null)
                    {
                        this.FilterReplicates();
                    }
                    else if (this.RelativeQuantityPlotViewModel != null)
                    {
                        this.RelativeQuantityPlotViewModel.FilteredReplicates = null;
                        this.FillResults();
                    }

                    this.OnPropertyChanged("Replicates");
                }
            }
        }

        /// <summary>
        /// Gets the number of intervals for the bar chart.
        /// </summary>
        /// <value>
        /// The number of intervals for the bar chart.
        /// </value>
        public int NumberOfIntervalsForBarPlot
        {
            get
            {
                // The constants service is resolved from the container on every read.
                return this.Container.Resolve<IConstantsService>().NumberOfIntervalsForBarPlot;
            }
        }

        /// <summary>
        /// Gets or sets the results and grouping selection.
        /// </summary>
        /// <value>
        /// The results and grouping selection.
        /// </value>
        public GeneExpressionResultsAndGrouping ResultsAndGrouping
        {
            get
            {
                return this.RelativeQuantityPlotViewModel.ResultsAndGrouping;
            }

            set
            {
                // There is no equality check, so every set raises a notification, even when the
                // value is unchanged.
                this.RelativeQuantityPlotViewModel.ResultsAndGrouping = value;
                this.OnPropertyChanged("ResultsAndGrouping");
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the relative quantity view model.
        /// </summary>
        private void FillResults()
        {
            // True when there is at least one aggregated group result. With no
            // GeneExpressionAnalysis assigned, this is false.
            this.GroupsAvailable = this.GeneExpressionAnalysis != null
                                   && this.GeneExpressionAnalysis.AggregatedGroupsResults.Count > 0;
            // The normalization flag is recomputed from the current target selection on every
            // fill.
            this.RelativeQuantityPlotViewModel.FillResults(HasGlobalNormalizedTarget());
        }

        /// <summary>
        /// Handles the AggregatedDataChanged event.
        /// </summary>
        /// <param name="obj">The event argument.</param>
        private void OnAggregatedGroupResultsChanged(AggregatedDataChangedEventArgs obj)
        {
            // Filtering runs first, and the child is then flagged that a results update is
            // pending.
            this.FilterReplicates();
            this.RelativeQuantityPlotViewModel.PendingResultsUpdate = true;
        }

        /// <summary>
        /// Called when the target assignment has changed.
        /// </summary>
        /// <param name="obj">The event argument.</param>
        private void OnTargetAssignmentChanged(ControllerIdArgument obj)
        {
            this.FilterReplicates();
        }

        /// <summary>
        /// Filters the replicates.
        /// </summary>
        private void FilterReplicates()
        {
            // With no replicates or no targets, the child is given null. The results are still
            // refilled so that the plot and GroupsAvailable follow.
            if (this.Replicates == null || this.AvailableTargets == null)
            {
                this.RelativeQuantityPlotViewModel.FilteredReplicates = null;
                this.FillResults();
                return;
            }

            // A replicate is kept when ShowGeneExpressionResults is set and its sample target
            // matches a selected available target. Example: targets A (selected) and B (not
            // selected); replicates on A, B and A, with the last one hidden, leave only the first.
            // A new collection is built on each call, so the child always receives a fresh
            // instance.
            this.RelativeQuantityPlotViewModel.FilteredReplicates =
                new ObservableCollection<Replicate>(
                    this.Replicates.Where(
                        x =>
                        x.ShowGeneExpressionResults &&
                        this.AvailableTargets.Any(t => t.Target == x.SampleResults.Target && t.IsSelected)));
            this.FillResults();
        }

        /// <summary>
        /// Handles targetOnPropertyChanged events.
        /// </summary>
        /// <param name="sender">The target.</param>
        /// <param name="args">The event arguments.</param>
        private void TargetOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            this.FilterReplicates();
        }

        /// <summary>
        /// Handles property changed events of the analysis.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnAnalysisPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name taken from this view model's Replicates property is compared with the
            // analysis's property name. This works only while both properties are named alike.
            if (e.PropertyName == PropertyHelper.GetPropertyName<GeneExpressionPlotViewModel>(x => x.Replicates))
            {
                // Going through the setter refilters and notifies, but only when the analysis
                // returns a different collection instance.
                this.Replicates = this.GeneExpressionAnalysis.Replicates;
            }
        }

        /// <summary>
        /// Handles TubeUpdateStarted events.
        /// </summary>
        /// <param name="obj">The event arguments.</param>
        private void OnTubeUpdateStarted(EmptyEventArgument obj)
        {
            // During a tube selection update, aggregated data events are dropped. The subscription
            // is restored when the update finishes.
            this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Unsubscribe(this.OnAggregatedGroupResultsChanged);
        }

        /// <summary>
        /// Handles TubeUpdateFinished events.
        /// </summary>
        /// <param name="obj">The event arguments.</param>
        private void OnTubeUpdateFinished(EmptyEventArgument obj)
        {
            // The handler is subscribed again after the update, so aggregated data changes are
            // handled once more.
            this.eventAggregator.GetEvent<AggregatedDataChangedEvent>().Subscribe(this.OnAggregatedGroupResultsChanged);
        }

        #endregion

        #region Commands

        private void CreateLocalCommands()
        {
            this.ChangeScaleCommand =
                new RalsatraParameterCommand<GeneExpressionScale>(this, this.OnChangeScaleCommandCommand);
            this.SelectResultsAndGroupingCommand =
                new RalsatraParameterCommand<GeneExpressionResultsAndGrouping>(this, this.OnSelectGroupingCommand);
        }

        /// <summary>
        /// Gets the ChangeResultsAndGroupingCommand
        /// </summary>
        /// <value>
        /// The select results and grouping command.
        /// </value>
        public RalsatraParameterCommand<GeneExpressionResultsAndGrouping> SelectResultsAndGroupingCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Called when [select grouping command].
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnSelectGroupingCommand(GeneExpressionResultsAndGrouping args)
        {
            // The grouping is stored first so that the refill uses the new mode.
            this.ResultsAndGrouping = args;
            this.FillResults();
        }

        /// <summary>
        /// ChangeScaleCommand Property
        /// </summary>
        /// <value>
        /// The change scale command.
        /// </value>
        public RalsatraParameterCommand<GeneExpressionScale> ChangeScaleCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Called when [change scale command command] is executed.
        /// </summary>
        /// <param name="parameter">The scale parameter.</param>
        private void OnChangeScaleCommandCommand(GeneExpressionScale parameter)
        {
            // Each branch sets exactly one toggle to true, so the scale buttons behave as one
            // exclusive group. The axis label and the logarithm base change together.
            if (parameter == GeneExpressionScale.Logarithmic10)
            {
                this.IsLinearScaleDown = false;
                this.IsLogarithmicBase2ScaleDown = false;
                this.IsLogarithmicBase10ScaleDown = true;
                this.IsLogarithmicBaseEScaleDown = false;
                this.RelativeQuantityPlotViewModel.YAxisLabel = Labels.Enum_ScaleRepresentation_Logarithmic10;
                // LogarithmicScale holds the base of the logarithm: 10.0 here, 2.0 for base 2 and
                // Math.E for base e.
                this.LogarithmicScale = 10.0;
            }
            else if (parameter == GeneExpressionScale.Logarithmic2)
            {
                this.IsLinearScaleDown = false;
                this.IsLogarithmicBase2ScaleDown = true;
                this.IsLogarithmicBase10ScaleDown = false;
                this.IsLogarithmicBaseEScaleDown = false;
                this.RelativeQuantityPlotViewModel.YAxisLabel = Labels.Enum_ScaleRepresentation_Logarithmic2;
                this.LogarithmicScale = 2.0;
            }
            else if (parameter == GeneExpressionScale.LogarithmicE)
            {
                this.IsLinearScaleDown = false;
                this.IsLogarithmicBase2ScaleDown = false;
                this.IsLogarithmicBase10ScaleDown = false;
                this.IsLogarithmicBaseEScaleDown = true;
                this.RelativeQuantityPlotViewModel.YAxisLabel = Labels.Enum_ScaleRepresentation_LogarithmicE;
                this.LogarithmicScale = Math.E;
            }
            else if (parameter == GeneExpressionScale.Linear || parameter == GeneExpressionScale.None)
            {
                this.IsLinearScaleDown = true;
                this.IsLogarithmicBase2ScaleDown = false;
                this.IsLogarithmicBase10ScaleDown = false;
                this.IsLogarithmicBaseEScaleDown = false;
                this.RelativeQuantityPlotViewModel.YAxisLabel = Labels.Enum_ScaleRepresentation_Linear;
                // A base of 0.0 marks the linear scale.
                this.LogarithmicScale = 0.0;
            }

            // The child receives the parameter unchanged, so Undefined reaches it as Undefined
            // even though linear is displayed.
            this.RelativeQuantityPlotViewModel.SelectedGeneExpressionScale = parameter;
            // The results are refilled so that the plot picks up the new scale.
            this.FillResults();
        }
        #endregion
    }
}
