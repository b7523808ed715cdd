/*
 * Builds the data for a plot of Cq values per target from a GeneExpressionAnalysis, laid out by
 * tube, by sample or by group. A rebuild runs when SelectedGrouping changes, when
 * NotifyGroupOrSelectedTargetsHasChanged is called, or when an AggregatedDataChangedEvent for this
 * view model's controller id arrives. That event subscription is made in OnPrepare and removed in
 * OnRelease. CreateDataPoints empties the shared series and legend collections and hands off to
 * one builder per grouping. Each builder makes one container per selected target through
 * CreateDataContainerForTarget, fills in points with a provisional X value, and then maps X to
 * 1-based slots in sorted label order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Common.UserControls;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.GeneExpressionPlugin.ContainerObject.Enums;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.GeneExpressionPlugin.Services;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Holds the plot state that the view binds to; TargetDataSeries and TargetLegends are created
    /// once and then cleared and refilled, so bindings to those instances stay valid across
    /// rebuilds.
    /// </summary>
    public class ReferenceGenePlotViewModel : ViewModelBase, IReferenceGenePlotViewModel
    {
        #region Fields

        /// <summary>
        /// Control sample types that the tube and sample builders skip; the group builder does not
        /// consult this list.
        /// </summary>
        private readonly List<SampleType> _sampleTypesToBeExcluded;

        private readonly ITargetMarkerService _targetMarkerService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IConstantsService _constantsService;

        private readonly GeneExpressionAnalysis _geneExpressionAnalysis;

        /// <summary>
        /// Only AggregatedDataChangedEvent publications carrying this id trigger a rebuild; the
        /// filter in OnPrepare compares against it.
        /// </summary>
        private readonly int _aggregatedResultsControllerId;

        /// <summary>
        /// Starts as Undefined, which has no case in CreateDataPoints, so no points exist until a
        /// real grouping is chosen.
        /// </summary>
        private TubeSampleGroupType _selectedGrouping;

        private ObservableCollection<Target> _selectedTargets;

        private ObservableCollection<ReferenceGenePlotDataContainer> _targetDataSeries;
        private bool _pendingResultsUpdate;
        private string _yAxisLabel;
        private ObservableCollection<TargetLegend> _targetLegends;
        #endregion

        #region Constructors

        public ReferenceGenePlotViewModel(IUnityContainer container, IEventAggregator eventAggregator,
                                          IConstantsService constantsService,
                                          int aggregatedResultsControllerId, GeneExpressionAnalysis geneExpressionAnalysis,
                                          ITargetMarkerService targetMarkerService)
            : base(container)
        {
            // The list is fixed here and never changed afterwards.
            _sampleTypesToBeExcluded = new List<SampleType>
                                           {SampleType.NonTemplateControl, SampleType.PositiveControl, SampleType.NegativeControl};

            _targetMarkerService = targetMarkerService;
            _eventAggregator = eventAggregator;
            _constantsService = constantsService;

            _aggregatedResultsControllerId = aggregatedResultsControllerId;
            _geneExpressionAnalysis = geneExpressionAnalysis;

            _selectedTargets = new ObservableCollection<Target>();

            // Because the setter only acts on a change, the first assignment of Tubes, Samples or
            // Groups sets the axis label and runs the first rebuild; YAxisLabel stays null until
            // then.
            _selectedGrouping = TubeSampleGroupType.Undefined;

            DisplayName = "Target Plot";

            TargetDataSeries = new ObservableCollection<ReferenceGenePlotDataContainer>();
            TargetLegends = new ObservableCollection<TargetLegend>();
        }

        #endregion

        #region Methods

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Handler runs on the publishing thread, the subscription holds the handler weakly
            // (keepSubscriberReferenceAlive is false), and the filter drops events from other
            // aggregated-results controllers.
            _eventAggregator.GetEvent<AggregatedDataChangedEvent>().Subscribe(OnAggregatedGroupResultsAvailable,
                                                                              ThreadOption.PublisherThread, false,
                                                                              args =>
                                                                              args.AggregatedResultsControllerId ==
                                                                              _aggregatedResultsControllerId);
        }

        protected override void OnRelease()
        {
            // Must pair with the subscription made in OnPrepare, or later events could still
            // rebuild a released view model.
            _eventAggregator.GetEvent<AggregatedDataChangedEvent>().Unsubscribe(OnAggregatedGroupResultsAvailable);

            base.OnRelease();
        }

        private GeneExpressionAnalysis GeneExpressionAnalysis
        {
            get { return _geneExpressionAnalysis; }
        }

        #endregion

        #region IReferenceGenePlotViewModel implementation

        /// <summary>
        /// The setter picks the Y-axis label and rebuilds only on a real change; Groups, Undefined
        /// and any other value all fall through to the Cq mean label.
        /// </summary>
        public TubeSampleGroupType SelectedGrouping
        {
            get { return _selectedGrouping; }
            set
            {
                if (_selectedGrouping != value)
                {
                    _selectedGrouping = value;

                    if (_selectedGrouping == TubeSampleGroupType.Tubes)
                    {
                        YAxisLabel = Labels.ReferenceGenePlot_YAxisLabel_CqValue;
                    }
                    else if (_selectedGrouping == TubeSampleGroupType.Samples)
                    {
                        YAxisLabel = Labels.ReferenceGenePlot_YAxisLabel_SampleCq;
                    }
                    else
                    {
                        YAxisLabel = Labels.ReferenceGenePlot_YAxisLabel_CqMean;
                    }

                    // The label is updated before this notification and the rebuild, so the view
                    // sees the matching label and data.
                    OnPropertyChanged("SelectedGrouping");

                    CreateDataPoints();
                }
            }
        }

        /// <summary>
        /// Replacing or mutating this collection does not rebuild the plot; callers must follow
        /// with NotifyGroupOrSelectedTargetsHasChanged.
        /// </summary>
        public ObservableCollection<Target> SelectedTargets
        {
            get { return _selectedTargets; }
            set
            {
                if (_selectedTargets != value)
                {
                    _selectedTargets = value;

                    OnPropertyChanged("SelectedTargets");
                }
            }
        }

        /// <summary>
        /// Checks for points rather than series, because a builder can add a series for a target
        /// whose tubes, samples or groups all lacked a Cq value.
        /// </summary>
        public bool IsReferenceGenePlotAvailable
        {
            // Computed on demand, so CreateDataPoints raises its change notification by hand after
            // each rebuild.
            get { return TargetDataSeries.Any(x => x.DataPoints.Any()); }
        }

        public string YAxisLabel
        {
            get { return _yAxisLabel; }
            private set
            {
                if (_yAxisLabel != value)
                {
                    _yAxisLabel = value;
                    OnPropertyChanged("YAxisLabel");
                }
            }
        }

        public ObservableCollection<ReferenceGenePlotDataContainer> TargetDataSeries
        {
            get { return _targetDataSeries; }

            private set
            {
                if (_targetDataSeries != value)
                {
                    _targetDataSeries = value;

                    OnPropertyChanged("TargetDataSeries");
                }
            }
        }

        /// <summary>
        /// The setter raises no notification; it is only assigned in the constructor.
        /// </summary>
        public ObservableCollection<TargetLegend> TargetLegends
        {
            get { return _targetLegends; }
            private set { _targetLegends = value; }
        }

        /// <summary>
        /// Set to false at the start of each rebuild and true at its end, so observers get notified
        /// as each rebuild completes.
        /// </summary>
        public bool PendingResultsUpdate
        {
            get { return _pendingResultsUpdate; }
            set
            {
                if (_pendingResultsUpdate != value)
                {
                    _pendingResultsUpdate = value;
                    OnPropertyChanged("PendingResultsUpdate");
                }
            }
        }

        #endregion

        #region Private methods 

        /// <summary>
        /// Makes a series for one target and adds that target's legend, choosing its marker and
        /// colour so that targets sharing a colour can still be told apart. If no legend yet has
        /// the target's colour, the container keeps its own marker and colour. Otherwise it takes
        /// the marker after the last such legend's marker. Once the count of legends with that
        /// colour reaches NumberOfMarkerShapeTypes, it also swaps in a new colour. A legend is
        /// added for every target passed in, even one whose series later gets no points.
        /// </summary>
        private ReferenceGenePlotDataContainer CreateDataContainerForTarget(Target target)
        {
            var container = new ReferenceGenePlotDataContainer(target);

            var color = target.Color;

            // Matching is on the legend's target colour, not the legend's own colour, so a legend
            // whose colour was swapped still counts toward its target's original colour.
            if (TargetLegends.Any(x => x.Target.Color.Equals(target.Color)))
            {
                var last = TargetLegends.Last(x => x.Target.Color.Equals(target.Color));

                var type = last.MarkerShapeType;

                var nextMarker = _targetMarkerService.GetNextMarker(type);

                // Example with four marker shapes: a fifth target sharing a colour finds four
                // existing legends of that colour, 4 >= 4, so the colour is replaced as well as
                // the marker.
                var count = TargetLegends.Count(x => x.Target.Color.Equals(target.Color));
                if (count >= _targetMarkerService.NumberOfMarkerShapeTypes)
                {
                    // Gathers the colours already paired with the chosen marker and passes them to
                    // the service, which picks the replacement colour.
                    var colors = TargetLegends.Where(x => x.MarkerShapeType == nextMarker)
                        .Select(x => x.Color).ToList();

                    color = _targetMarkerService.GetUnusedColor(colors);

                    container.SetColor(color);
                }

                container.MarkerShapeType = nextMarker;
            }

            // Uses the local colour, which is the target's colour unless it was replaced above, so
            // the legend matches the series.
            TargetLegends.Add(new TargetLegend(target, container.MarkerShapeType, color));

            return container;
        }

        /// <summary>
        /// For each selected target, plots the Cq of every selected, non-control tube, with the
        /// tube position as a provisional X value. Positions that produced a point are gathered and
        /// then renumbered by SortXaxisValuesForTubes.
        /// </summary>
        private void CreateDataPointsForTubes()
        {
            if (!SelectedTargets.Any())
            {
                return;
            }

            var xAxisValues = new HashSet<int>();

            foreach (var target in SelectedTargets)
            {
                var dataContainer = CreateDataContainerForTarget(target);

                var dataPoints = dataContainer.DataPoints;

                foreach (var tubeResults in GeneExpressionAnalysis.AnalysisTubeResults)
                {
                    var tube = tubeResults.Tube;
                    // Check selection state of tube and sample type
                    if (!tube.IsSelected || _sampleTypesToBeExcluded.Contains(tube.Sample.SampleType))
                    {
                        continue;
                    }

                    // The series is added inside the tube loop, and only once, on the first tube
                    // that passes the filters; a target with no such tube gets a legend but no
                    // series.
                    if (!TargetDataSeries.Contains(dataContainer))
                    {
                        TargetDataSeries.Add(dataContainer);
                    }

                    // A tube with no result for this target, or with a null Cq, yields no point
                    // and its position is not added to the axis.
                    var quantificationResultsDetails =
                        tubeResults.QuantificationResults.FirstOrDefault(x => x.Target == target);
                    if (quantificationResultsDetails == null || quantificationResultsDetails.CqValue == null)
                    {
                        continue;
                    }

                    // The fallback never applies here, since a null Cq was skipped just above.
                    var cqValue = quantificationResultsDetails.CqValue ?? default(double);

                    // Only the tube builder sets Color and BorderColor on each point, both taken
                    // from the series.
                    dataPoints.Add(new ReferenceGenePlotDataPointContainer
                                       {
                                           Target = target,
                                           AxisXLabel = tube.Position.ToString(CultureInfo.InvariantCulture),
                                           Xvalue = tube.Position,
                                           MarkerShapeType = dataContainer.MarkerShapeType,
                                           Yvalue = cqValue,
                                           Color = dataContainer.Color,
                                           BorderColor = dataContainer.Color,
                                           ToolTipText = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                                                Labels.
                                                                                    ReferenceGenePlot_Tooltip_Format_Tubes,
                                                                                new object[]
                                                                                    {
                                                                                        tube.Position,
                                                                                        tube.Sample.Name,
                                                                                        quantificationResultsDetails.
                                                                                            CqValueDisplay,
                                                                                        target.Name
                                                                                    })
                                       });

                    xAxisValues.Add(tube.Position);
                }
            }

            // The HashSet keeps each position once even when several targets have a point at it.
            SortXaxisValuesForTubes(xAxisValues.ToList());
        }

        /// <summary>
        /// Replaces each point's tube position with the position's 1-based rank among the sorted
        /// positions, so plotted tubes sit in consecutive slots. Example: positions {12, 3, 7} sort
        /// to [3, 7, 12], and points at 3, 7 and 12 get X values 1, 2 and 3.
        /// </summary>
        private void SortXaxisValuesForTubes(List<int> xAxisValues)
        {
            if (TargetDataSeries.Any())
            {
                // Sort the X-axis values
                xAxisValues.Sort();

                // Repopulate the X value with the numerical position of the tube as opposed to Tube Position value.
                for (var i = 0; i < xAxisValues.Count; i++)
                {
                    foreach (var referenceGenePlotDataContainer in TargetDataSeries)
                    {
                        // Points are matched by truncating their current X value to an int and
                        // comparing it with the tube position.
                        var tubePosition = xAxisValues[i];
                        var pointContainers =
                            referenceGenePlotDataContainer.DataPoints.Where(x => (int) x.Xvalue == tubePosition);

                        foreach (var point in pointContainers)
                        {
                            point.Xvalue = (i + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each selected target, plots the Cq mean of every selected replicate's sample result
        /// for that target, skipping control samples. Points start at X = 1 and are renumbered by
        /// SortXaxisLabels using the sample name.
        /// </summary>
        private void CreateDataPointsForSamples()
        {
            if (!SelectedTargets.Any())
            {
                return;
            }

            var xAxisValues = new HashSet<string>();

            foreach (var target in SelectedTargets)
            {
                var associatedTarget = target;
                var dataContainer = CreateDataContainerForTarget(associatedTarget);

                var dataPoints = dataContainer.DataPoints;

                // A null SelectedState counts as selected; SampleResults is cast to
                // TubesAggregationResults throughout this loop.
                foreach (var replicate in
                    GeneExpressionAnalysis.Replicates.Where(x => x.SampleResults != null
                                                                 && (((TubesAggregationResults)x.SampleResults).SelectedState ?? true)))
                {
                    // Keeps only replicates whose aggregated result belongs to the target this
                    // series is for.
                    if (replicate.SampleResults == null
                        || ((TubesAggregationResults)replicate.SampleResults).Target != associatedTarget)
                    {
                        continue;
                    }

                    var sample = replicate.SampleResults.Sample;
                    // Check sample types
                    if (_sampleTypesToBeExcluded.Contains(sample.SampleType))
                    {
                        continue;
                    }

                    if (!TargetDataSeries.Contains(dataContainer))
                    {
                        TargetDataSeries.Add(dataContainer);
                    }

                    // A null Cq mean leaves the series in place but adds no point and no axis
                    // label.
                    if (((TubesAggregationResults)replicate.SampleResults).CqMean == null)
                    {
                        continue;
                    }

                    var cqMean = ((TubesAggregationResults)replicate.SampleResults).CqMean.GetValueOrDefault();

                    // X = 1 is a placeholder that SortXaxisLabels overwrites; unlike the tube
                    // builder, no colour is set on the point.
                    dataPoints.Add(new ReferenceGenePlotDataPointContainer
                                       {
                                           Target = associatedTarget,
                                           AxisXLabel = sample.Name,
                                           Xvalue = 1,
                                           Yvalue = cqMean,
                                           MarkerShapeType = dataContainer.MarkerShapeType,
                                           ToolTipText = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                                                Labels.
                                                                                    ReferenceGenePlot_Tooltip_Format_Samples,
                                                                                sample.Name,
                                                                                ((TubesAggregationResults)
                                                                                 replicate.SampleResults).CqMeanDisplay,
                                                                                associatedTarget.Name
                                               )
                                       });

                    // Positions are assigned by name, so two samples with the same name share one
                    // X slot.
                    xAxisValues.Add(sample.Name);
                }
            }

            if (TargetDataSeries.Any())
            {
                SortXaxisLabels(xAxisValues.ToList());
            }
        }

        /// <summary>
        /// For each selected target, plots the Cq mean of every group whose details are all
        /// selected (a null IsSelected counts as selected). Group names serve as the axis labels,
        /// and SortXaxisLabels turns them into slots.
        /// </summary>
        private void CreateDataPointsForGroups()
        {
            if (!SelectedTargets.Any())
            {
                return;
            }

            var xAxisValues = new HashSet<string>();

            foreach (var target in SelectedTargets)
            {
                var associatedTarget = target;
                var dataContainer = CreateDataContainerForTarget(associatedTarget);

                var dataPoints = dataContainer.DataPoints;

                foreach (var group in
                    GeneExpressionAnalysis.AggregatedGroupsResults.Where(x => x.AggregatedGroupDetails.All(
                                                                                  y => y.IsSelected ?? true))
                    )
                {
                    // Skips entries with no group, and groups that have no detail for this target.
                    if (group.Group == null ||
                        group.AggregatedGroupDetails.All(
                            x => x.AssociatedTarget != associatedTarget))
                    {
                        continue;
                    }

                    if (!TargetDataSeries.Contains(dataContainer))
                    {
                        TargetDataSeries.Add(dataContainer);
                    }

                    // If several details match the target, only the first is plotted.
                    var groupAggregatedGroupDetails =
                        group.AggregatedGroupDetails.First(x => x.AssociatedTarget == associatedTarget);

                    var groupName = group.Group.Name;

                    if (groupAggregatedGroupDetails.CqMean != null)
                    {
                        var cqValue = groupAggregatedGroupDetails.CqMean.GetValueOrDefault();
                        // The tooltip text is formatted here from the number with the configured
                        // Cq pattern and the current culture; the other builders take a ready-made
                        // display string from the results.
                        var cqValueDisplay = cqValue.ToString(_constantsService.CqFormatPattern, CultureInfo.CurrentCulture);

                        dataPoints.Add(new ReferenceGenePlotDataPointContainer
                                           {
                                               Target = associatedTarget,
                                               AxisXLabel = groupName,
                                               Xvalue = 1,
                                               Yvalue = cqValue,
                                               MarkerShapeType = dataContainer.MarkerShapeType,
                                               ToolTipText = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                                                    Labels.
                                                                                        ReferenceGenePlot_Tooltip_Format_Groups,
                                                                                    groupName,
                                                                                    cqValueDisplay,
                                                                                    associatedTarget.Name
                                                   )
                                           });

                        xAxisValues.Add(groupName);
                    }
                }
            }

            if (TargetDataSeries.Any())
            {
                SortXaxisLabels(xAxisValues.ToList());
            }
        }

        /// <summary>
        /// Renumbers points by the 1-based rank of their label among the sorted labels. The default
        /// string sort is textual, so for example {"B", "A", "C"} gives A = 1, B = 2, C = 3, and
        /// "S10" comes before "S9".
        /// </summary>
        private void SortXaxisLabels(List<string> xAxisValues)
        {
            // Sort the X-axis values
            xAxisValues.Sort();

            // Repopulate the X value with unique numerical values as the labels may not be numbers any more
            for (var i = 0; i < xAxisValues.Count; i++)
            {
                foreach (var referenceGenePlotDataContainer in TargetDataSeries)
                {
                    var labelText = xAxisValues[i];
                    var pointContainers =
                        referenceGenePlotDataContainer.DataPoints.Where(x => x.AxisXLabel == labelText);

                    foreach (var point in pointContainers)
                    {
                        point.Xvalue = (i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Public entry for callers after they change the selected targets or other inputs that the
        /// setters do not watch.
        /// </summary>
        public void NotifyGroupOrSelectedTargetsHasChanged()
        {
            CreateDataPoints();
        }

        /// <summary>
        /// Rebuilds the whole plot from scratch for the current grouping.
        /// </summary>
        private void CreateDataPoints()
        {
            PendingResultsUpdate = false;

            TargetDataSeries.Clear();
            // Legends must be emptied before the builders run, because
            // CreateDataContainerForTarget picks markers from the existing legends; stale entries
            // would shift every marker and colour.
            TargetLegends.Clear();

            // Undefined, or any value without a case, leaves both collections empty, so
            // IsReferenceGenePlotAvailable becomes false.
            switch (SelectedGrouping)
            {
                case TubeSampleGroupType.Tubes:
                    CreateDataPointsForTubes();
                    break;
                case TubeSampleGroupType.Samples:
                    CreateDataPointsForSamples();
                    break;
                case TubeSampleGroupType.Groups:
                    CreateDataPointsForGroups();
                    break;
            }

            OnPropertyChanged("IsReferenceGenePlotAvailable");

            PendingResultsUpdate = true;
        }

        /// <summary>
        /// The event arguments are not used; the subscription filter has already limited events to
        /// this controller id.
        /// </summary>
        private void OnAggregatedGroupResultsAvailable(AggregatedDataChangedEventArgs args)
        {
            CreateDataPoints();
        }

        #endregion
    }
}
