#define CODE_ANALYSIS

namespace Dalsario.AnalysisLibrary.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Properties;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.ObjectModel;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// ViewModel _ GraphSelector.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RC: DALSARIO-2961.")] 
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region Fields
        /// <summary>
        /// List of curves available for addition.
        /// </summary>
        private readonly Dictionary<CurveType, Dictionary<SelectableTarget, ObservableCollection<CurveData>>>
            curvesAvailableForAddition;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// The dispatcher.
        /// </summary>
        private readonly IDispatcher dispatcher;

        /// <summary>
        /// The analysis controller.
        /// </summary>
        private IQuantificationAnalysisControllerBase analysisController;

        /// <summary>
        /// The available curve types.
        /// </summary>
        private ObservableCollection<SelectableCurveType> availableCurveTypes;

        /// <summary>
        /// The available targets.
        /// </summary>
        private ObservableCollection<SelectableTarget> availableTargets;

        /// <summary>
        /// The curve list.
        /// </summary>
        private ObservableCollection<Target> curveList;

        /// <summary>
        /// data for chart
        /// </summary>
        private ObservableCollection<CurveData> displayedCurveData;

        /// <summary>
        /// the amplification bounds for the chart.
        /// </summary>
        private Tuple<Point, Point> displayedCurveDataBounds;

        /// <summary>
        /// The selected curve type.
        /// </summary>
        private SelectableCurveType selectedCurveType;

        /// <summary>
        /// The selectedTarget.
        /// </summary>
        private string selectedTarget;

        /// <summary>
        /// The cqr value.
        /// </summary>
        private bool cqrValue;

        /// <summary>
        /// The start cycle.
        /// </summary>
        private Point startCycle;

        /// <summary>
        /// The end cycle.
        /// </summary>
        private Point endCycle;

        /// <summary>
        /// The scale representation.
        /// </summary>
        private ScaleRepresentation scaleRepresentation;

        /// <summary>
        /// The lock scale.
        /// </summary>
        private bool lockScale;

        /// <summary>
        /// The uncheck, if not active
        /// </summary>
        private bool uncheckIfNotActive;

        /// <summary>
        /// the selected curves.
        /// </summary>
        private List<ChartData> selectedCurves;

        /// <summary>
        /// A value indicating whether the run has been quantified.
        /// </summary>
        private bool hasBeenQuantified;

        /// <summary>
        /// A value indicating whether the run has been gene expression analyzed
        /// </summary>
        private bool hasBeenGeneExpressionAnalyzed;

        /// <summary>
        /// A value indicating whether gene expression analysis is allowed.
        /// </summary>
        private bool hasValidGeneExpressionGroupings;

        /// <summary>
        /// A value indicating whether valid gene expression groupings will be created if gene expression analysis is performed.
        /// </summary>
        private bool assignmentsPotentiallyValidForGeneExpressionAnalysis;

        private bool hasBeenMeltAnalysis;

        private bool flipSigns;

        /// <summary>
        /// The text to display for selecting all targets.
        /// </summary>
        private string allTargetsText;

        /// <summary>
        /// The text to display for selecting no targets.
        /// </summary>
        private string noTargetsText;

        /// <summary>
        /// The text to display to infer the analyths target.
        /// </summary>
        private string inferAnalysisTargetText;

        /// <summary>
        /// The can create graph view.
        /// </summary>
        private bool canCreateGraphView;

        /// <summary>
        /// Too many targets selected.
        /// </summary>
        private bool tooManyTargetsSelected;

        private bool isCurveSelectionModified;
        private bool isTargetSelectionModified;
        private bool isCycleBoundaryModified;
        private bool startEndCycleIsModified;

        /// <summary>
        /// Contains the validation error for the cycle boundaries.
        /// </summary>
        private string cycleBoundaryErrors;

        /// <summary>
        /// The gene expression analysis plot view model
        /// </summary>
        private IGeneExpressionPluginPlotViewModel geneExpressionAnalysisPlotViewModel;

        /// <summary>
        /// Stores a value indicating that the view model is actived at least once.
        /// </summary>
        private bool hasActivatedAtLeastOnce;

        /// <summary>
        /// Read together with a null check on GeneExpressionPlotViewModel wherever the plot is
        /// prepared, activated or deactivated.
        /// </summary>
        private bool isGeneExpressionEnabled;

        /// <summary>
        /// Event handler to notify the gene expression pane at once
        /// </summary>
        private EventHandler onGeneExpressionCommandPropertyChanged;

        /// <summary>
        /// Event handler to notify the gene expression pane at the end
        /// </summary>
        private EventHandler onGeneExpressionCommandPropertyChangedAtTheEnd;

        /// <summary>
        /// Backing store for the select curve type command.
        /// </summary>
        private RalsatraParameterCommand<SelectableCurveType> selectCurveTypeCommand;

        /// <summary>
        /// Backing store for the Select All Targets command.
        /// </summary>
        private RalsatraCommand selectAllTargetsCommand;

        /// <summary>
        /// Backing store for the Select No Targets command.
        /// </summary>
        private RalsatraCommand selectNoTargetsCommand;

        /// <summary>
        /// Backing store for the Infer Analysis Target command.
        /// </summary>
        private RalsatraCommand inferAnalysisTargetCommand;

        /// <summary>
        /// Backing store for the scale type command.
        /// </summary>
        private RalsatraParameterCommand<ScaleRepresentation> scaleTypeCommand;

        /// <summary>
        /// Backing store for the refresh scale command.
        /// </summary>
        private RalsatraCommand refreshScaleCommand;

        /// <summary>
        /// Backing store for the select next cycle command.
        /// </summary>
        private RalsatraParameterCommand<BackAndNext> backAndNextCommand;

        /// <summary>
        /// Backing store for the acq/loop number command.
        /// </summary>
        private RalsatraParameterCommand<double> acqLoopNumberCommand;

        /// <summary>
        /// Backing store for the apply cycle boundaries command
        /// </summary>
        private RalsatraCommand applyCycleBoundariesCommand;

        /// <summary>
        /// Backing store for a mouse click occurring over the chart
        /// </summary>
        private RalsatraParameterCommand<CurveMouseClickEventArgs> showItemCommand;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphSelectorViewModel"/> class. 
        /// </summary>
        /// <param name="container">
        /// The dependancy injection container.
        /// </param>
        /// <param name="eventAggregator">
        /// The event Aggregator.
        /// </param>
        /// <param name="dispatcher">
        /// The dispatcher.
        /// </param>
        /// <param name="constantsService"> 
        /// The constants Service. 
        /// </param>
        /// <param name="curveTypes">
        /// The curve types. 
        /// </param>
        /// <param name="initiallySelectedCurveType">
        /// Each deriving super class must pass the initially selected curve type.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "RC: DALSARIO-3245")]
        [SuppressMessage(
            "Microsoft.Usage",
            "CA1801:ReviewUnusedParameters",
            MessageId = "constantsService",
            Justification = "KC: Left for backwards compatibility")]
        public GraphSelectorViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IDispatcher dispatcher,
            IConstantsService constantsService,
            IEnumerable<CurveType> curveTypes,
            CurveType initiallySelectedCurveType)
            : this(container, eventAggregator, dispatcher, curveTypes, initiallySelectedCurveType)
        {
        }

        #endregion

        #region Public Functionality
        /// <summary>
        /// Called when a class should do virtually anything in its Prepare phase if it
        /// requires the event aggregator in order to perform any task. Classes should be careful not to block the composite
        /// application entering the Prepare phase but should avoid doing anything unnecessary that will slow the application
        /// startup.
        /// </summary>
        protected override void OnPrepare()
        {
            // Base preparation runs first so the base class setup is complete before the
            // subscription below and the plot preparation.
            base.OnPrepare();

            // Subscribed once in Prepare and never unsubscribed in OnDeactivate, so target
            // assignment changes arrive even while the view is inactive. The filter reads
            // AnalysisController when the event is published, so events from other controllers are
            // dropped. Passing false for keepSubscriberReferenceAlive makes Prism hold this
            // handler weakly, so it does not keep the view model alive.
            this.eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>()
                   .Subscribe(this.OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.AnalysisController.UniqueId);

            // The gene expression plot is prepared into this view's ScopedRegionManager, so it
            // must be prepared before it is activated in OnActivate.
            if (this.IsGeneExpressionEnabled && this.GeneExpressionPlotViewModel != null)
            {
                this.GeneExpressionPlotViewModel.Prepare(this.ScopedRegionManager);
            }

            // Called last in Prepare, after the subscription and plot preparation.
            this.InitializeDataStructures();
        }

        /// <summary>
        /// Called when the component is activated.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RC: DALSARIO-2961.")] 
        protected override void OnActivate()
        {
            // Base activation runs before any subscription. OnDeactivate reverses this and calls
            // the base last.
            base.OnActivate();

            // Subscribe with the controller id filter so only melt results from this view's own
            // analysis controller trigger a refresh. Every subscription made here must be matched
            // in OnDeactivate, because each Subscribe call adds another handler.
            this.eventAggregator.GetEvent<MeltDataInResultsChangedEvent>()
                    .Subscribe(this.OnMeltAnalysisPerformed, ThreadOption.PublisherThread, false, args => args.AnalysisControllerId == this.AnalysisController.UniqueId);

            // Same filtering as the melt subscription: quantification results from other
            // controllers are ignored.
            this.eventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>()
                .Subscribe(this.OnAnalysisPerformed, ThreadOption.PublisherThread, false, args => args.AnalysisControllerId == this.AnalysisController.UniqueId);

            // These events have no filter and reach every subscriber. They are listened to only
            // between Activate and Deactivate, so an inactive view ignores graph selection and
            // cropping.
            this.eventAggregator.GetEvent<GraphSelectionChangedEvent>().Subscribe(this.OnSelectedGraphChanged);
            this.eventAggregator.GetEvent<GraphCroppedEvent>().Subscribe(this.OnGraphCropped);

            // Subscribe to both the start and finish of a tube selection update so the pair
            // brackets one update. Dropping either side breaks that pairing.
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Subscribe(this.OnTubeUpdateStarted);
            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(this.OnTubeUpdateFinished);

            this.eventAggregator.GetEvent<MeltFlipSignsChangedEvent>().Subscribe(this.OnFlipSignsChanged);
            
            // Attaches to the targets in AvailableTargets at this moment. The detach in
            // OnDeactivate reaches only the items present at that time, so targets added or
            // removed while active are not covered by this pairing.
            this.AvailableTargets.ForEach(t => t.PropertyChanged += this.OnAvailableTargetSelectionChanged);
            this.BackAndNextCommand.RaiseCanExecuteChanged();
            this.SubscribeForTubeChanges();
            // Validation handlers are attached per target in the controller's current dictionary
            // and detached the same way in OnDeactivate. The dictionary contents at both points
            // decide which objects are covered.
            foreach (var kvp in this.AnalysisController.PropertiesValidationForTargets)
            {
                kvp.Value.PropertyChanged += this.OnValidationPropertyChanged;
            }

            // Runs before the SelectedCurves fallback below, which reads DisplayedCurveData.
            this.InitializeOnlyOnce();

            // When nothing has been selected yet, every displayed curve counts as selected.
            // Relative quantity plots are excluded from this default and keep a null selection.
            if (this.SelectedCurves == null && !this.SelectedCurveType.IsCurveType(CurveType.RelativeQuantity))
            {
                // This happens usually during first plot for FMC after analysis is completed
                this.SelectedCurves =
                    this.DisplayedCurveData.Cast<ChartData>().ToList();
            }

            // Gene expression is optional. The plot view model may be null even when the feature
            // is enabled, so both conditions are checked here and in Prepare and Deactivate.
            if (this.IsGeneExpressionEnabled && this.GeneExpressionPlotViewModel != null)
            {
                this.GeneExpressionPlotViewModel.Activate();
            }

            // Raised on every activation so bindings re-read LockScale after the view becomes
            // visible again.
            this.OnPropertyChanged("LockScale");
        }

        /// <summary>
        /// Called when the component is being concealed from the view.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Mirrors every subscription made in OnActivate. An event left out here would keep
            // delivering to this instance while hidden, and the next activation would add a second
            // handler.
            this.eventAggregator.GetEvent<GraphSelectionChangedEvent>().Unsubscribe(this.OnSelectedGraphChanged);
            this.eventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>().Unsubscribe(this.OnAnalysisPerformed);
            this.eventAggregator.GetEvent<MeltDataInResultsChangedEvent>().Unsubscribe(this.OnMeltAnalysisPerformed);
            this.eventAggregator.GetEvent<GraphCroppedEvent>().Unsubscribe(this.OnGraphCropped);
            this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Unsubscribe(this.OnTubeUpdateStarted);
            this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(this.OnTubeUpdateFinished);
            this.eventAggregator.GetEvent<MeltFlipSignsChangedEvent>().Unsubscribe(this.OnFlipSignsChanged);

            // Uses the same delegate as the attach, so the -= removes exactly the handler added in
            // OnActivate.
            this.AvailableTargets.ForEach(t => t.PropertyChanged -= this.OnAvailableTargetSelectionChanged);
            foreach (var kvp in this.AnalysisController.PropertiesValidationForTargets)
            {
                kvp.Value.PropertyChanged -= this.OnValidationPropertyChanged;
            }
            
            // Counterpart of SubscribeForTubeChanges in OnActivate.
            this.UnSubscribeForTubeChanges();
            if (this.IsGeneExpressionEnabled && this.GeneExpressionPlotViewModel != null)
            {
                this.GeneExpressionPlotViewModel.Deactivate();
            }

            // Base deactivation runs only after all handlers are released.
            base.OnDeactivate();
        }
        #endregion
    }
}
