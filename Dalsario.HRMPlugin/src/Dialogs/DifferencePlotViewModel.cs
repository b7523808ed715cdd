/*
 * Drives a difference-curve plot for one analysis controller. It tracks a target taken from
 * SelectedTargetChangedEvent, the valid genotypes of that target and one selected genotype. From
 * these it builds DisplayedCurveData by matching the controller's per-target, per-genotype
 * difference curves to the selected, in-use tubes of the first run. OnPrepare subscribes to the
 * aggregator events that trigger rebuilds, and OnRelease removes the same seven handlers. When the
 * curve selector changes SelectedCurves, the tube selection is written back between start and
 * finish events, and the finish event rebuilds the plot from the tubes. The autoscale and
 * zoom-reset commands set the corner points, which the view reads when the matching event fires.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Utils;
using Dalsario.Common.DataTypes;
using Dalsario.Common.Events;
using Dalsario.Common.ViewModel;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.Events;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Services;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using ScaleRepresentation = Dalsario.Controls.CurveControl.CurveHelper.ScaleRepresentation;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for HRMDifferencePlotViewModel.
    /// </summary>
    public class DifferencePlotViewModel : ControlledViewModel<IHRMPluginAnalysisController>, IDifferencePlotViewModel
    {
        private readonly IConstantsService constantsService;
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// constantsService supplies the placeholder shown when no genotype is selected, and
        /// genotypeGroupsService supplies the genotype group of the selected target.
        /// </summary>
        private readonly IGenotypeGroupsService genotypeGroupsService;

        /// <summary>
        /// Kept in step with the valid genotypes of _selectedTarget by UpdateGenotypes, which edits
        /// this one instance in place, so bindings keep seeing the same collection.
        /// </summary>
        private readonly ObservableCollection<SelectableGenotype> _selectableGenotypes;
        /// <summary>
        /// Filled by the controller with difference curves grouped per target and then per
        /// genotype; the same instance is refilled after each analysis.
        /// </summary>
        private readonly ObservableCollection<TargetGenotypeCurveData> _targetGenotypeCurveDataCollection;

        private RalsatraCommand _autoScaleRequestedCommand;

        private ObservableCollection<SelectableTarget> _availableTargets;

        /// <summary>
        /// Either cleared in place or replaced by a new instance in
        /// AddSelectedCurvesToDisplayedCurves; only a replacement raises the DisplayedCurveData
        /// property change.
        /// </summary>
        private ObservableCollection<CurveData> _displayedCurveData;
        private RalsatraParameterCommand<BackAndNext> _backAndNextCommand;
        private RalsatraParameterCommand<SelectableGenotype> _selectedGenotypeCommand;

        private bool _isAutoScaled;
        private bool _isGraphSelected;
        /// <summary>
        /// Picks the bounds mode in UpdateMostTopRightAndLeft: true gives the full-range corners
        /// (zoom reset), false gives the tight box around the curves (autoscale). It persists, so
        /// each later refresh recomputes bounds in the last chosen mode.
        /// </summary>
        private bool _zoomAllCurves;
        private Point _mostBottomLeft;
        private Point _mostTopRight;
        private RalsatraCommand _zoomResetRequestedCommand;
        /// <summary>
        /// Null until InitializeDataStructures seeds it; that first assignment only stores the
        /// list, with no tube synchronisation.
        /// </summary>
        private List<ChartData> _selectedCurves;
        private SelectableGenotype _selectedGenotype;
        /// <summary>
        /// Set only by OnSelectedTargetChanged; while it is null no curves are added to the plot.
        /// </summary>
        private Target _selectedTarget;

        private bool _isAnyWindowMaximized;

        public DifferencePlotViewModel(IUnityContainer container, IEventAggregator eventAggregator, IConstantsService constantsService, IGenotypeGroupsService genotypeGroupsService, IHRMPluginAnalysisController analysisController)
            : base(container, analysisController)
        {
            // The commands are created before anything else so they exist before any binding or
            // event can reach them.
            CreateLocalCommands();
            DisplayName = Dalsario.HRMPlugin.Resources.Labels.CurveTypes_HRMDiffData;
            this.eventAggregator = eventAggregator;
            this.constantsService = constantsService;
            this.genotypeGroupsService = genotypeGroupsService;

            _displayedCurveData = new ObservableCollection<CurveData>();
            _targetGenotypeCurveDataCollection = new ObservableCollection<TargetGenotypeCurveData>();

            _selectableGenotypes = new ObservableCollection<SelectableGenotype>();

            // The field starts false, so this raises a property change, and OnViewLoaded later
            // runs the autoscale command on the first load.
            IsAutoScaled = true;
        }

        public bool IsAnyWindowMaximized
        {
            get
            {
                return _isAnyWindowMaximized;
            }

            set
            {
                // Written from OnMaximizedChanged, which receives only MaximizedChangedEvent
                // messages whose ControllerId matches this controller.
                if (_isAnyWindowMaximized != value)
                {
                    _isAnyWindowMaximized = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName<DifferencePlotViewModel>(x => x.IsAnyWindowMaximized));
                }
            }
        }

        /// <summary>
        /// Gets the Hrmplugin analysis.
        /// </summary>
        public virtual HRMPluginAnalysis Analysis
        {
            get
            {
                // Without a controller the plot has no analysis, so null is returned instead of
                // dereferencing.
                if (AnalysisController == null)
                {
                    return null;
                }

                return AnalysisController.HRMPluginAnalysis;
            }
        }

        /// <summary>
        /// The command responsible for autoscale of displayed curves.
        /// </summary>
        public RalsatraCommand AutoScaleRequestedCommand
        {
            get
            {
                return _autoScaleRequestedCommand;
            }

            private set
            {
                _autoScaleRequestedCommand = value;
            }
        }

        /// <summary>
        /// The command of the view's auto scale button: the autoscale of displayed curves.
        /// </summary>
        public RalsatraCommand AutoScaleCommand
        {
            get
            {
                // Returns the same command object as AutoScaleRequestedCommand, so the view button
                // and the request path share one handler.
                return _autoScaleRequestedCommand;
            }
        }

        /// <summary>
        /// Gets or sets the available Targets in the HRM Plugin Analysis.
        /// </summary>
        public ObservableCollection<Dalsario.AnalysisLibrary.DataTypes.SelectableTarget> AvailableTargets
        {
            get
            {
                return _availableTargets;
            }

            set
            {
                // No change notification is raised, so a binding reads only the value present when
                // it first evaluates.
                _availableTargets = value;
            }
        }

        /// <summary>
        /// Gets or sets the Curves plotted on the graph.
        /// </summary>
        public virtual ObservableCollection<CurveData> DisplayedCurveData
        {
            get
            {
                return _displayedCurveData;
            }

            set
            {
                // The reference comparison means only a new collection raises the notification;
                // Clear and Add on the current instance notify through the collection itself.
                if (_displayedCurveData != value)
                {
                    _displayedCurveData = value;
                    OnPropertyChanged(() => DisplayedCurveData);
                }
            }
        }

        /// <summary>
        /// Gets or sets the bottom left point of the smallest rectangle containing all curves.
        /// </summary>
        public virtual Point MostLeftBottom
        {
            get
            {
                return _mostBottomLeft;
            }

            set
            {
                if (_mostBottomLeft != value)
                {
                    _mostBottomLeft = value;
                    OnPropertyChanged(() => MostLeftBottom);
                }
            }
        }

        /// <summary>
        /// Gets or sets the top right point of the smallest rectangle containing all curves.
        /// </summary>
        public virtual Point MostRightTop
        {
            get
            {
                return _mostTopRight;
            }

            set
            {
                if (_mostTopRight != value)
                {
                    _mostTopRight = value;
                    OnPropertyChanged(() => MostRightTop);
                }
            }
        }

        /// <summary>
        /// Gets or sets all the curves selected or deselected in the MDA Curve Selector.
        /// </summary>
        public virtual List<ChartData> SelectedCurves
        {
            get
            {
                return _selectedCurves;
            }

            set
            {
                if (_selectedCurves != value)
                {
                    // check which curves were deselected and uncheck corresponding tubes
                    if (_selectedCurves != null)
                    {
                        // The earlier selection is snapshotted from what is displayed now, before
                        // the Clear below wipes it; UpdateSelectedTubes compares against this
                        // snapshot.
                        List<ChartData> earlierSelectedCurveData = DisplayedCurveData.Cast<ChartData>().ToList();
                        DisplayedCurveData.Clear();
                        // value must be non-null here once a selection exists; only its CurveData
                        // entries are displayed, and other ChartData items are dropped from the
                        // plot.
                        foreach (ChartData chartData in value)
                        {
                            var curveData = chartData as CurveData;
                            if (curveData != null)
                            {
                                DisplayedCurveData.Add(curveData);
                            }
                        }

                        // Update tubes from earlier selection status
                        eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
                        // The start and finish events bracket the tube changes. This class also
                        // handles the finish event (OnTubeUpdateFinished), which rebuilds
                        // DisplayedCurveData from tube selection, so the final display comes from
                        // the tubes rather than directly from value.
                        UpdateSelectedTubes(earlierSelectedCurveData, value);
                        eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                    }

                    // On the first assignment from null only this store and the notification
                    // happen.
                    _selectedCurves = value;
                    OnPropertyChanged(() => SelectedCurves);
                }
            }
        }

        /// <summary>
        /// Gets X Axis label.
        /// </summary>
        public string XAxisLabel
        {
            get 
            {
                return Labels.GraphSelector_Temperature;
            }
        }

        /// <summary>
        /// Gets X Axis unit label.
        /// </summary>
        public string XAxisUnitLabel
        {
            get
            {
                return Labels.GraphSelector_TemperatureUnit;
            }
        }

        /// <summary>
        /// Gets YAxisLabel.
        /// </summary>
        public string YAxisLabel
        {
            get
            {
                // Depends on SelectedGenotype, which is why the SelectedGenotype setter raises a
                // change for this property.
                return GetYAxisLabel();
            }
        }

        /// <summary>
        /// Gets Y Axis scale.
        /// </summary>
        public ScaleRepresentation YScale
        {
            get
            {
                return ScaleRepresentation.Linear;
            }
        }

        /// <summary>
        /// The command responsible for reseting the zoom for the displayed curves.
        /// </summary>
        public RalsatraCommand ZoomResetRequestedCommand
        {
            get
            {
                return _zoomResetRequestedCommand;
            }

            private set
            {
                _zoomResetRequestedCommand = value;
            }
        }

        /// <summary>
        /// The event raised when the autoscale of curves is requested.
        /// </summary>
        public event EventHandler AutoScaleRequested;

        /// <summary>
        /// The event raised when the zoom for curves has been requested.
        /// </summary>
        public event EventHandler ZoomResetRequested;

        /// <summary>
        /// Gets the selectable genotypes.
        /// </summary>
        public ObservableCollection<SelectableGenotype> SelectableGenotypes
        {
            get
            {
                return _selectableGenotypes;
            }
        }

        /// <summary>
        /// Gets or sets the currently selected genotype.
        /// </summary>
        public SelectableGenotype SelectedGenotype
        {
            get
            {
                return _selectedGenotype;
            }

            set
            {
                // The notifications fire for null too, but the refresh runs only for a non-null
                // genotype. Setting null therefore updates the labels while the curves and
                // IsSelected flags stay as they were.
                if (_selectedGenotype != value)
                {
                    _selectedGenotype = value;
                    // CallerMemberName fills in "SelectedGenotype" as the property name.
                    RaisePropertyChanged();
                    RaisePropertyChanged(PropertyHelper.GetPropertyName<DifferencePlotViewModel>(x => x.YAxisLabel));
                    RaisePropertyChanged(PropertyHelper.GetPropertyName<DifferencePlotViewModel>(x => x.SelectedGenotypeName));

                    if (_selectedGenotype != null)
                    {
                        RefreshGenotypeIsSelected();
                        RefreshDisplayedCurveData();
                        ReevaluateCommandsCanExecute();
                    }
                }
            }
        }

        public string SelectedGenotypeName
        {
            get
            {
                // With no selection, the service's empty symbol is shown instead of dereferencing
                // a null genotype.
                if (_selectedGenotype == null)
                {
                    return this.constantsService.EmptySymbol;
                }
                else
                {
                    return _selectedGenotype.Genotype.Name;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether curves are auto scaled.
        /// </summary>
        public bool IsAutoScaled
        {
            get
            {
                return _isAutoScaled;
            }

            set
            {
                if (_isAutoScaled != value)
                {
                    _isAutoScaled = value;
                    OnPropertyChanged(() => IsAutoScaled);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates if the plot is selected.
        /// </summary>
        public bool IsGraphSelected
        {
            get
            {
                return _isGraphSelected;
            }

            set
            {
                if (_isGraphSelected != value)
                {
                    _isGraphSelected = value;
                    OnPropertyChanged(() => IsGraphSelected);
                }
            }
        }

        /// <summary>
        /// Gets the name of the curve data that is driving the logic of this plot view model.
        /// </summary>
        public CurveDataType CurveType
        {
            get
            {
                return HRMCurveDataType.HRMDiffData;
            }
        }

        /// <summary>
        /// Invokes the autoscale of curves.
        /// </summary>
        private void OnAutoScaleRequested()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot leave a null invocation.
            EventHandler handler = AutoScaleRequested;
            if (handler != null)
            {
                // Invokes the delegates.
                handler(this, new EventArgs());
            }
        }

        // INTERNAL USE - Handle the autoscale of curves.
        private void OnAutoScaleRequestedCommand(EmptyCommandArgument parameter)
        {
            ResetAutoScale();
        }

        /// <summary>
        /// Invokes the zoom reset of curves.
        /// </summary>
        private void OnZoomResetRequested()
        {
            EventHandler handler = ZoomResetRequested;
            if (handler != null)
            {
                // Invokes the delegates.
                handler(this, new EventArgs());
            }
        }

        // INTERNAL USE - Handle the zoom for curves.
        private void OnZoomResetRequestedCommand(EmptyCommandArgument parameter)
        {
            // The bounds are recomputed before the event is raised, so view handlers read the new
            // full-range corners; IsAutoScaled false makes OnViewLoaded replay the zoom reset.
            _zoomAllCurves = true;
            UpdateMostTopRightAndLeft();
            OnZoomResetRequested();
            IsAutoScaled = false;
        }

        // INTERNAL USE - Reset the autoscale for curves.
        private void ResetAutoScale()
        {
            // Same order as the zoom reset, but with tight bounds; IsAutoScaled true makes the
            // next view load replay the autoscale.
            _zoomAllCurves = false;
            UpdateMostTopRightAndLeft();
            OnAutoScaleRequested();
            IsAutoScaled = true;
        }

        protected override void OnViewLoaded()
        {
            // Replays whichever scaling mode was last chosen so a reloaded view shows the same
            // extent; both commands are run through a cast to the parameterised command type.
            if (IsAutoScaled)
            {
                ((RalsatraParameterCommand<EmptyCommandArgument>)AutoScaleRequestedCommand).Execute(EmptyCommandArgument.Empty);
            }
            else
            {
                ((RalsatraParameterCommand<EmptyCommandArgument>)ZoomResetRequestedCommand).Execute(EmptyCommandArgument.Empty);
            }
        }

        /// <summary>
        /// Method called by framework to do initialization work.
        /// </summary>
        protected override void OnPrepare()
        {
            // The filter passes only events whose ControllerId matches this controller; false for
            // keepSubscriberReferenceAlive makes the aggregator hold the subscription weakly.
            eventAggregator.GetEvent<MaximizedChangedEvent>().Subscribe(OnMaximizedChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == AnalysisController.UniqueId);

            // Update the Genotype and TargetGenotypeCurveDataCollection in respone of tube update.
            eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(OnTubeUpdateFinished);

            // When another target is selected in the legened, the genotypes have to be changed.
            eventAggregator.GetEvent<SelectedTargetChangedEvent>().Subscribe(OnSelectedTargetChanged);
            // Only target changes from this controller trigger a refresh, while the unfiltered
            // subscriptions around it react to every publisher.
            eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Subscribe(OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == AnalysisController.UniqueId);
            eventAggregator.GetEvent<AnalysisFinishedEvent>().Subscribe(OnAnalysisFinished);

            // Genotypes for the selected Target have to be updated in response to changes in the respective genotype groups.
            eventAggregator.GetEvent<GenotypeTubesChangedEvent>().Subscribe(OnGenotypeTubesChanged);
            // Delivered on the UI thread because UpdateGenotypes edits a bound
            // ObservableCollection.
            eventAggregator.GetEvent<GenotypeChangedEvent>().Subscribe(OnGenotypeChanged, ThreadOption.UIThread, false, args => args.ControllerId == AnalysisController.UniqueId);

            // Runs after the subscriptions. At this point _selectedTarget is still null, so the
            // displayed curves stay empty until a target arrives.
            InitializeDataStructures();
        }

        protected override void OnRelease()
        {
            // Removes exactly the seven handlers added in OnPrepare, so a released view model no
            // longer reacts to plot events.
            eventAggregator.GetEvent<MaximizedChangedEvent>().Unsubscribe(OnMaximizedChanged);
            eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(OnTubeUpdateFinished);
            eventAggregator.GetEvent<SelectedTargetChangedEvent>().Unsubscribe(OnSelectedTargetChanged);
            eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Unsubscribe(OnTargetAssignmentChanged);
            eventAggregator.GetEvent<AnalysisFinishedEvent>().Unsubscribe(OnAnalysisFinished);
            eventAggregator.GetEvent<GenotypeTubesChangedEvent>().Unsubscribe(OnGenotypeTubesChanged);
            eventAggregator.GetEvent<GenotypeChangedEvent>().Unsubscribe(OnGenotypeChanged);
        }

        private void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        private void RefreshGenotypeIsSelected()
        {
            // Marks every entry whose genotype equals (==) the selected one and clears the rest.
            // It needs SelectedGenotype non-null and is called only from the setter's non-null
            // branch.
            _selectableGenotypes.ForEach(g => g.IsSelected = g.Genotype == SelectedGenotype.Genotype);
        }

        private void UpdateGenotypes()
        {
            // Synchronises by difference instead of rebuilding, so existing SelectableGenotype
            // objects keep their IsSelected flags. Example: current {A, B}, valid {B, C} removes
            // A, keeps B and appends C, giving {B, C}.
            var genotypes = genotypeGroupsService.GetGenotypesGroupForTarget(AnalysisController.HRMPluginAnalysis, _selectedTarget).Genotypes;

            // the selection of genotypes is target specific, also the valid genotypes.
            List<Genotype> validGenotypes = genotypes.Where(g => g.IsValid()).ToList();

            // remove invalid genotypes
            foreach (SelectableGenotype selectableGenotype in _selectableGenotypes.ToList())
            {
                if (!validGenotypes.Contains(selectableGenotype.Genotype))
                {
                    _selectableGenotypes.Remove(selectableGenotype);
                }
            }

            // add all newly occurred valid genotypes
            foreach (Genotype validGenotype in validGenotypes)
            {
                // All on an empty collection is true, so on the first call every valid genotype is
                // added, in the service's order.
                if (_selectableGenotypes.All(g => g.Genotype != validGenotype))
                {
                    _selectableGenotypes.Add(new SelectableGenotype(validGenotype));
                }
            }
        }

        private void OnGenotypeTubesChanged(GenotypeTubesChangedEventArgs args)
        {
            // Genotype membership can change the list's size, and Back/Next can run only on a
            // non-empty list, hence the command reevaluation.
            UpdateGenotypes();
            ReevaluateCommandsCanExecute();
        }

        private void OnGenotypeChanged(DataChangedEventArgs dataChangedEventArgs)
        {
            UpdateGenotypes();
            ReevaluateCommandsCanExecute();
        }

        private void OnAnalysisFinished(AnalysisControllerArgs analysisControllerArgs)
        {
            // The diff curves are refilled before the rebuild so the plot uses the finished
            // analysis.
            UpdateHRMDiffData();
            RefreshDisplayedCurveData();
        }

        protected virtual void InitializeDataStructures()
        {
            UpdateGenotypes();
            UpdateHRMDiffData();
            RefreshDisplayedCurveData();
            // Seeds the curve selector with everything displayed. Because the backing field is
            // null, the setter only stores this list and leaves tubes alone.
            if (SelectedCurves == null)
            {
                SelectedCurves = DisplayedCurveData.Cast<ChartData>().ToList();
            }
        }

        // Updates the corner points of the area that shows the curves.
        protected virtual void UpdateMostTopRightAndLeft()
        {
            // Example: if the rightmost curve point has X 95, zoom reset gives corners (1, 0) and
            // (95, 100), while autoscale takes both corners from the curves' own extremes.
            if (_zoomAllCurves)
            {
                // zoom everything out to the extreme values
                MostLeftBottom = new Point(1, 0);
                MostRightTop = new Point(CurveUtils.MostRightTop(DisplayedCurveData).X, 100);
            }
            else
            {
                MostLeftBottom = CurveUtils.MostLeftBottom(DisplayedCurveData);
                MostRightTop = CurveUtils.MostRightTop(DisplayedCurveData);
            }
        }

        // All curves that were selected in a previous selection and are no longer selected are
        // cleared. Their tubes are unselected.
        protected virtual void UpdateSelectedTubes(List<ChartData> earlierSelectedCurveData, List<ChartData> currentSelectedCurveData)
        {
            // Only tubes that were in the earlier selection are touched. Example: earlier {1, 2,
            // 3} and current {2} deselect tubes 1 and 3 and keep 2 selected, while a tube 5
            // present only in current stays as it was.
            List<int> earlierSelectedTubePositions = GetTubePositionsFromChartDataList(earlierSelectedCurveData);
            List<int> currentSelectedTubePositions = GetTubePositionsFromChartDataList(currentSelectedCurveData);

            foreach (Dalsario.ObjectModel.Experiment.Tube tube in AnalysisController.GetAllTubes().Where(x => earlierSelectedTubePositions.Contains(x.Position)))
            {
                tube.IsSelected = currentSelectedTubePositions.Contains(tube.Position);
            }
        }

        private static List<int> GetTubePositionsFromChartDataList(IEnumerable<ChartData> chartDataList)
        {
            // An aggregated curve contributes its positive aggregated positions in place of its
            // own TubePosition; duplicates may occur and do not affect the Contains checks that
            // consume this list.
            List<int> tubePositionsList = new List<int>();

            foreach (ChartData chartData in chartDataList)
            {
                var aggregationTubePositions = GetAggregatedTubePositionsFromChartData(chartData);
                if (aggregationTubePositions.Any())
                {
                    tubePositionsList.AddRange(aggregationTubePositions);
                }
                else
                {
                    tubePositionsList.Add(chartData.TubePosition);
                }
            }

            return tubePositionsList;
        }

        private static List<int> GetAggregatedTubePositionsFromChartData(ChartData chartData)
        {
            List<int> aggregationTubePositions = new List<int>();
            var curveData = chartData as CurveData;
            if (curveData != null && curveData.AggregatedTubes != null)
            {
                // Non-positive entries are skipped; if none remain, the caller falls back to the
                // curve's TubePosition.
                aggregationTubePositions.AddRange(curveData.AggregatedTubes.Where(x => x > 0));
            }

            return aggregationTubePositions;
        }

        private void OnTargetAssignmentChanged(ControllerIdArgument controllerId)
        {
            RefreshDisplayedCurveData();
        }

        protected virtual void UpdateHRMDiffData()
        {
            // The controller writes into the collection passed in, so the field keeps its
            // instance.
            AnalysisController.FillDiffCurvesPerTargetCollection(_targetGenotypeCurveDataCollection);
        }

        private void OnTubeUpdateFinished(EmptyEventArgument emptyEventArgument)
        {
            RefreshDisplayedCurveData();
        }

        // Refreshes the diffplot curves.
        private void RefreshDisplayedCurveData()
        {
            // Clearing first means the plot ends up empty when no target or genotype is selected.
            // The bounds are then recomputed in the current _zoomAllCurves mode from whatever is
            // shown.
            DisplayedCurveData.Clear();
            AddSelectedCurvesToDisplayedCurves();
            UpdateMostTopRightAndLeft();
        }

        private void AddSelectedCurvesToDisplayedCurves()
        {
            // With no diff data there is nothing to match against tubes.
            if (_targetGenotypeCurveDataCollection.Count == 0)
            {
                DisplayedCurveData.Clear();
                return;
            }

            // Both a target and a genotype are needed; otherwise the list stays cleared.
            if (_selectedTarget != null && SelectedGenotype != null)
            {
                var tempDisplayCurveData = new ObservableCollection<CurveData>();
                // Walks the tubes of the first run only, collecting curves into a fresh collection
                // that replaces the displayed one at the end.
                AnalysisController.Experiment.Runs[0].Tubes.AsParallel().ForEach(tube =>
                {
                    if (_targetGenotypeCurveDataCollection.Any(tgcd => tgcd.Target == _selectedTarget))
                    {
                        var genotypeCurveData = _targetGenotypeCurveDataCollection
                            .First(tgcd => tgcd.Target == _selectedTarget)
                            .GenotypeCurveData
                            .FirstOrDefault(gcd => gcd.Genotype == SelectedGenotype.Genotype);
                        if (genotypeCurveData != null)
                        {
                            // A curve is kept only when its tube is in use, is selected and has
                            // the curve's position.
                            var curveDataList = genotypeCurveData.CurveData.Where(curveData => tube.Sample.SampleType != SampleType.NotInUse && tube.IsSelected && curveData.TubePosition == tube.Position).ToList();
                            // The Contains check prevents the same curve being added twice when
                            // several tubes share a position.
                            foreach (CurveData curveData in curveDataList.Where(curveData => !tempDisplayCurveData.Contains(curveData)))
                            {
                                // The tube colour is written onto the shared CurveData object
                                // itself, so the curve keeps that colour wherever it is reused.
                                curveData.Color = GetColorFromRGBColor(tube.Color);
                                tempDisplayCurveData.Add(curveData);
                            }
                        }
                    }
                });
                // A new instance always differs by reference, so the property change fires and
                // bindings pick up the new list.
                DisplayedCurveData = tempDisplayCurveData;
            }
        }

        /// <summary>
        /// Converts the given rgb color into a media color.
        /// </summary>
        protected Color GetColorFromRGBColor(RgbColor rgbColor)
        {
            // All four channels are copied one to one, including alpha, so a transparent tube
            // colour stays transparent.
            var color = new Color
            {
                R = rgbColor.Red,
                G = rgbColor.Green,
                B = rgbColor.Blue,
                A = rgbColor.Alpha
            };

            return color;
        }

        /// <summary>
        /// update SelectableGenotypes and SelectedGenotype
        /// </summary>
        /// <param name="args">args.Target</param>
        private void OnSelectedTargetChanged(SelectedTargetChangedEventArgument args)
        {
            // A null argument is ignored, leaving the current target and plot in place.
            if (args != null)
            {
                _selectedTarget = args.Target;
                UpdateGenotypes();
                // Picks the first genotype still flagged IsSelected from an earlier selection; if
                // none is flagged, the selection becomes null.
                SelectedGenotype = SelectableGenotypes.FirstOrDefault(g => g.IsSelected);
                // Called explicitly because the setter refreshes only on a change to a non-null
                // genotype, but a new target always needs new curves.
                RefreshDisplayedCurveData();
            }
        }

        private string GetYAxisLabel()
        {
            // Formats as "{label}:{name}", with an empty name after the colon when no genotype is
            // selected.
            return StringFormatter.Format(CultureInfo.CurrentCulture, "{0}:{1}", Dalsario.HRMPlugin.Resources.Labels.GraphSelector_DiffFluorescence, SelectedGenotype != null ? SelectedGenotype.Genotype.Name : string.Empty);
        }

        private void OnBackAndNextCommand(BackAndNext backOrNextAction)
        {
            int index;
            if (SelectedGenotype != null)
            {
                int currentIndex = SelectableGenotypes.IndexOf(SelectedGenotype);
                int movement = backOrNextAction == BackAndNext.Back ? -1 : 1;
                // Adding Count keeps the dividend non-negative, since % keeps the sign. With Count
                // 4: Back from index 0 gives (0 - 1 + 4) % 4 = 3, Next from 3 gives 0, and a
                // selection missing from the list (IndexOf -1) moves Next to 0.
                index = (currentIndex + movement + SelectableGenotypes.Count) % SelectableGenotypes.Count;
            }
            else
            {
                // With nothing selected, Back starts at the last genotype and Next at the first.
                index = backOrNextAction == BackAndNext.Back ? SelectableGenotypes.Count - 1 : 0;
            }

            SelectedGenotype = SelectableGenotypes.ElementAt(index);
        }

        private bool OnBackAndNextCommandCanExecute(BackAndNext backOrNextAction)
        {
            // Guards both branches of OnBackAndNextCommand, which would otherwise take a modulo by
            // zero or index into an empty list.
            return SelectableGenotypes != null && SelectableGenotypes.Any();
        }

        private void CreateLocalCommands()
        {
            SelectedGenotypeCommand = new RalsatraParameterCommand<SelectableGenotype>(this, OnSelectedGenotypeCommand, OnSelectedGenotypeCommandCanExecute);
            BackAndNextCommand = new RalsatraParameterCommand<BackAndNext>(this, OnBackAndNextCommand, OnBackAndNextCommandCanExecute);
            // The autoscale and zoom-reset commands get no CanExecute handler.
            AutoScaleRequestedCommand = new RalsatraCommand(this, OnAutoScaleRequestedCommand);
            ZoomResetRequestedCommand = new RalsatraCommand(this, OnZoomResetRequestedCommand);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            // BackAndNext is the only command here whose availability depends on state (the
            // genotype count), so it alone is re-raised.
            BackAndNextCommand.RaiseCanExecuteChanged();
        }

        #region SelectedGenotypeCommand

        public RalsatraParameterCommand<SelectableGenotype> SelectedGenotypeCommand
        {
            get
            {
                return _selectedGenotypeCommand;
            }

            private set
            {
                _selectedGenotypeCommand = value;
            }
        }

        private void OnSelectedGenotypeCommand(SelectableGenotype parameter)
        {
            // Goes through the property so labels, IsSelected flags, curves and command state all
            // refresh.
            SelectedGenotype = parameter;
        }

        private static bool OnSelectedGenotypeCommandCanExecute(SelectableGenotype parameter)
        {
            return true;
        }

        #endregion

        #region BackAndNextCommand

        public RalsatraParameterCommand<BackAndNext> BackAndNextCommand
        {
            get
            {
                return _backAndNextCommand;
            }

            private set
            {
                _backAndNextCommand = value;
            }
        }

        #endregion

        private void OnMaximizedChanged(DataChangedEventArgs obj)
        {
            // Ignores messages whose first changed object is missing or is not a bool, so only a
            // well-formed flag updates IsAnyWindowMaximized.
            if (obj.DataChangedObjects == null || obj.DataChangedObjects.Count < 1 || !(obj.DataChangedObjects[0].Entity is bool))
            {
                return;
            }
 
            IsAnyWindowMaximized = (bool)obj.DataChangedObjects[0].Entity;
        }
    }
}
