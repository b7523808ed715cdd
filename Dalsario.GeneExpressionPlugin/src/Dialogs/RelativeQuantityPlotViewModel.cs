/*
 * Builds the chart data for a relative quantity plot: a set of series containers, each holding
 * scaled RQ points with tooltips, plus a colored legend. FillResults is the entry point. It clears
 * the containers, then picks one of four fill routines from ResultsAndGrouping. Sample modes read
 * FilteredReplicates, and group modes read GeneExpressionAnalysis and AvailableTargets. Each fill
 * routine rebuilds _samplesResultsMapper, which groups every plotted point under its legend key (a
 * target, sample or group). AssignKeyColors then gives each key one color pair and rebuilds Legend
 * from that shared map. The inputs and SelectedGeneExpressionScale must be set before FillResults
 * runs, because nothing here recomputes when they change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Helpers;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public class RelativeQuantityPlotViewModel : ViewModelBase, IRelativeQuantityPlotViewModel
    {
        /// <summary>
        /// Colors the points of each container in three of the fill routines, and supplies one
        /// color pair per legend key in AssignKeyColors.
        /// </summary>
        private readonly IColorsAssignerService _colorsAssignerService;
        private bool _isGraphSelected;
        private string _yAxisLabel;
        /// <summary>
        /// Set to true by FillResults only when IsViewLoaded is true; it is not cleared in this
        /// class.
        /// </summary>
        private bool _pendingResultsUpdate;
        private GeneExpressionScale _geneExpressionScale;

        private GeneExpressionResultsAndGrouping _resultsAndGrouping;

        /// <summary>
        /// Throwaway carrier used by AssignKeyColors to get one border and content color pair per
        /// legend key from the color service.
        /// </summary>
        private class ColoredObject : IColoredObject
        {
            public RgbColor BorderColor { get; set; }

            public RgbColor ContentColor { get; set; }
        }

        private GeneExpressionAnalysis _geneExpressionAnalysis;
        private ObservableCollection<Replicate> _filteredReplicates;
        /// <summary>
        /// Maps each legend key to the points plotted for it. The key type depends on the grouping:
        /// targets in sample-by-sample and group-by-group mode, samples in sample-by-target mode,
        /// and groups in group-by-target mode. Each fill routine clears and refills it, and
        /// AssignKeyColors reads it. A key may end up with an empty list; such keys get no legend
        /// entry.
        /// </summary>
        private readonly Dictionary<object, List<IColoredObject>> _samplesResultsMapper;
        private ObservableCollection<SelectableTarget> _availableTargets;
        private ObservableCollection<RelativeQuantityPlotDataContainer> _resultsContainers;
        private ObservableCollection<LegendItemContainer> _legend;
        private string _emptySign;
        private string _doubleFormat;
        /// <summary>
        /// The setter raises no change notification, so FillResults raises it by hand after
        /// assigning.
        /// </summary>
        private bool _isRelativeQuantityPlotAvailable;
        private readonly IConstantsService _resourcesConstantsService;
        private bool _isViewLoaded;

        /// <summary>
        /// EmptySign and DoubleFormat come from an IConstantsService resolved from the container.
        /// Tooltips for replicates use the injected constantsService instead. The two collections
        /// are created once here and later only cleared and refilled, so bindings keep the same
        /// instances.
        /// </summary>
        public RelativeQuantityPlotViewModel(IUnityContainer container, IColorsAssignerService colorsAssignerService, IConstantsService constantsService) : base(container)
        {
            CreateLocalCommands();
            DisplayName = Labels.GeneExpressionSamplesTable_RQ_ColHeader;
            EmptySign = container.Resolve<IConstantsService>().EmptySymbol;
            DoubleFormat = container.Resolve<IConstantsService>().CqFormatPattern;
            _colorsAssignerService     = colorsAssignerService;
            _resourcesConstantsService = constantsService;
            _samplesResultsMapper      = new Dictionary<object, List<IColoredObject>>();
            ResultsContainers          = new ObservableCollection<RelativeQuantityPlotDataContainer>();
            Legend                     = new ObservableCollection<LegendItemContainer>();
        }

        #region Properties

        /// <summary>
        /// Like the other notifying properties below, the setter raises PropertyChanged only when
        /// the value actually differs.
        /// </summary>
        public bool IsGraphSelected
        {
            get { return _isGraphSelected; }
            set
            {
                if (_isGraphSelected != value)
                {
                    _isGraphSelected = value;
                    OnPropertyChanged("IsGraphSelected");
                }
            }
        }

        public string YAxisLabel
        {
            get { return _yAxisLabel; }
            set
            {
                if (_yAxisLabel != value)
                {
                    _yAxisLabel = value;
                    OnPropertyChanged("YAxisLabel");
                }
            }
        }

        /// <summary>
        /// Has no change notification. FillResults does nothing beyond clearing while it is null,
        /// and group modes use each entry's IsSelected flag to filter points.
        /// </summary>
        public ObservableCollection<SelectableTarget> AvailableTargets
        {
            get { return _availableTargets; }
            set { _availableTargets = value; }
        }

        /// <summary>
        /// Source of every point in the two sample modes; a null value makes those routines return
        /// without adding containers.
        /// </summary>
        public ObservableCollection<Replicate> FilteredReplicates
        {
            get { return _filteredReplicates; }
            set
            {
                if (_filteredReplicates != value)
                {
                    _filteredReplicates = value;
                    OnPropertyChanged("FilteredReplicates");
                }
            }
        }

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

        public bool IsViewLoaded
        {
            get { return _isViewLoaded; }
            set
            {
                if (_isViewLoaded != value)
                {
                    _isViewLoaded = value;
                    OnPropertyChanged("IsViewLoaded");
                }
            }
        }

        #endregion

        public ObservableCollection<RelativeQuantityPlotDataContainer> ResultsContainers
        {
            get { return _resultsContainers; }
            private set { _resultsContainers = value; }
        }

        public ObservableCollection<LegendItemContainer> Legend
        {
            get { return _legend; }
            private set { _legend = value; }
        }

        /// <summary>
        /// Chooses which fill routine FillResults runs. FillGroupResultsPerTarget can reset it to
        /// SamplesResultsBySample when there are no aggregated groups.
        /// </summary>
        public GeneExpressionResultsAndGrouping ResultsAndGrouping
        {
            get { return _resultsAndGrouping; }
            set
            {
                if (value != _resultsAndGrouping)
                {
                    _resultsAndGrouping = value;
                    OnPropertyChanged("ResultsAndGrouping");
                }
            }
        }

        /// <summary>
        /// Read by both GetScaledResults overloads; the setter only stores and notifies, so plotted
        /// values follow a new scale at the next FillResults.
        /// </summary>
        public GeneExpressionScale SelectedGeneExpressionScale
        {
            get { return _geneExpressionScale; }
            set
            {
                if (_geneExpressionScale != value)
                {
                    _geneExpressionScale = value;
                    OnPropertyChanged("SelectedGeneExpressionScale");
                }
            }
        }

        /// <summary>
        /// Supplies AggregatedGroupsResults for both group modes, which dereference it without a
        /// null check.
        /// </summary>
        public GeneExpressionAnalysis GeneExpressionAnalysis
        {
            get { return _geneExpressionAnalysis; }
            set
            {
                if (_geneExpressionAnalysis != value)
                {
                    _geneExpressionAnalysis = value;
                    OnPropertyChanged("GeneExpressionAnalysis");
                }
            }
        }

        public string EmptySign
        {
            get { return _emptySign; }
            private set { _emptySign = value; }
        }

        public string DoubleFormat
        {
            get { return _doubleFormat; }
            private set { _doubleFormat = value; }
        }

        /// <summary>
        /// Plain setter with no notification; see FillResults.
        /// </summary>
        public bool IsRelativeQuantityPlotAvailable
        {
            get { return _isRelativeQuantityPlotAvailable; }
            set { _isRelativeQuantityPlotAvailable = value; }
        }

        /// <summary>
        /// Turns one group's mean and standard deviation into a point with an error bar of mean ±
        /// SD. It returns null when the mean is missing, and a missing SD counts as 0. Only the
        /// lower bound is clamped, to double.Epsilon, so that logarithms of it stay finite. For
        /// example, mean 2 and SD 3 give a lower bound of -1, which becomes Epsilon and has a log10
        /// of about -323.3. Linear and None match no case, so the values stay unscaled. As a Log2
        /// example, mean 4 and SD 1 give 2, about 1.585 and about 2.322.
        /// </summary>
        RelativeQuantityDataContainer GetScaledResults(AggregatedGroupResults groupResults, AggregatedGeneExpressionGroupDetails groupDetails)
        {
            if (groupDetails.RqMean == null)
            {
                return null;
            }

            double rqMean = groupDetails.RqMean.GetValueOrDefault();
            double rqSd   = groupDetails.RqSd.GetValueOrDefault();

            double rqMinus = rqMean - rqSd;
            double rqPlus  = rqMean + rqSd;

            if (rqMinus <= 0.0)
            {
                rqMinus = double.Epsilon;
            }

            switch (SelectedGeneExpressionScale)
            {
                case GeneExpressionScale.Logarithmic10:
                    rqMean  = Math.Log10(rqMean);
                    rqMinus = Math.Log10(rqMinus);
                    rqPlus  = Math.Log10(rqPlus);
                    break;
                case GeneExpressionScale.Logarithmic2:
                    rqMean  = Math.Log(rqMean , 2.0);
                    rqMinus = Math.Log(rqMinus, 2.0);
                    rqPlus  = Math.Log(rqPlus , 2.0);
                    break;
                case GeneExpressionScale.LogarithmicE:
                    rqMean  = Math.Log(rqMean);
                    rqMinus = Math.Log(rqMinus);
                    rqPlus  = Math.Log(rqPlus);
                    break;
            }

            // The tooltip shows the scaled mean, not the raw one, formatted with DoubleFormat in
            // the current culture.
            string rqMeanString = rqMean.ToString(DoubleFormat, CultureInfo.CurrentCulture);

            object[] args = {groupResults.Group.Name, groupDetails.AssociatedTarget.Name, rqMeanString};
            string tooltip = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GeneExpressionPlot__GroupsResults_Tooltip, args);
            return new RelativeQuantityDataContainer(rqMean, rqMinus, rqPlus, tooltip);
        }

        /// <summary>
        /// Per-replicate version: the error bar comes from the replicate's stored
        /// RelativeQuantityMin and RelativeQuantityMax rather than from an SD. It returns null when
        /// the replicate has no RQ, so callers skip that replicate. The scaled values are held in a
        /// temporary Replicate that only shares SampleResults with the source.
        /// </summary>
        RelativeQuantityDataContainer GetScaledResults(Replicate replicate)
        {
            if (replicate.RelativeQuantity == null)
            {
                return null;
            }

            Replicate scaledReplicate = new Replicate
            {
                SampleResults = replicate.SampleResults
            };

            double? rq    = replicate.RelativeQuantity    == null ? replicate.RelativeQuantity    : replicate.RelativeQuantity.GetValueOrDefault();
            double? rqMin = replicate.RelativeQuantityMin == null ? replicate.RelativeQuantityMin : replicate.RelativeQuantityMin.GetValueOrDefault();
            double? rqMax = replicate.RelativeQuantityMax == null ? replicate.RelativeQuantityMax : replicate.RelativeQuantityMax.GetValueOrDefault();

            // The clamp feeds only the log cases; the Linear and None case below copies the
            // original unclamped minimum.
            if (rqMin != null && rqMin <= 0.0)
            {
                rqMin = double.Epsilon;
            }

            // Each log case keeps a missing bound as null rather than taking its log. For example,
            // with LogarithmicE an RQ of e² is stored as 2.
            switch (SelectedGeneExpressionScale)
            {
                case GeneExpressionScale.Logarithmic10:
                    scaledReplicate.RelativeQuantity    = rq    == null ? rq    : Math.Log10(rq.Value);
                    scaledReplicate.RelativeQuantityMax = rqMax == null ? rqMax : Math.Log10(rqMax.Value);
                    scaledReplicate.RelativeQuantityMin = rqMin == null ? rqMin : Math.Log10(rqMin.Value);
                    break;
                case GeneExpressionScale.Logarithmic2:
                    scaledReplicate.RelativeQuantity    = rq    == null ? rq    : Math.Log(rq.Value   , 2.0);
                    scaledReplicate.RelativeQuantityMax = rqMax == null ? rqMax : Math.Log(rqMax.Value, 2.0);
                    scaledReplicate.RelativeQuantityMin = rqMin == null ? rqMin : Math.Log(rqMin.Value, 2.0);
                    break;
                case GeneExpressionScale.LogarithmicE:
                    scaledReplicate.RelativeQuantity    = rq    == null ? rq    : Math.Log(rq.Value   , Math.E);
                    scaledReplicate.RelativeQuantityMax = rqMax == null ? rqMax : Math.Log(rqMax.Value, Math.E);
                    scaledReplicate.RelativeQuantityMin = rqMin == null ? rqMin : Math.Log(rqMin.Value, Math.E);
                    break;
                case GeneExpressionScale.None:
                case GeneExpressionScale.Linear:
                    scaledReplicate.RelativeQuantity    = replicate.RelativeQuantity;
                    scaledReplicate.RelativeQuantityMax = replicate.RelativeQuantityMax;
                    scaledReplicate.RelativeQuantityMin = replicate.RelativeQuantityMin;
                    break;
            }

            // Formats the scaled RQ; a missing bound becomes 0 in the returned container through
            // GetValueOrDefault.
            string rqString = scaledReplicate.RelativeQuantity.GetValueOrDefault().ToString(_resourcesConstantsService.CqFormatPattern, CultureInfo.CurrentCulture);

            // Joins the sample's biological group names with ", ". When there are none, the
            // tooltip shows the empty symbol instead of a blank.
            string biologicalGroups = string.Join(", ", replicate.SampleResults.Sample.BiologicalGroups.Select(x => x.Name));

            if (string.IsNullOrWhiteSpace(biologicalGroups))
            {
                biologicalGroups = _resourcesConstantsService.EmptySymbol;
            }

            string tooltip = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GeneExpressionPlot_Tooltip_Format, replicate.SampleResults.Sample.Name, replicate.SampleResults.Target.Name, biologicalGroups, rqString);
            return new RelativeQuantityDataContainer(
                scaledReplicate.RelativeQuantity.GetValueOrDefault(), 
                scaledReplicate.RelativeQuantityMin.GetValueOrDefault(), 
                scaledReplicate.RelativeQuantityMax.GetValueOrDefault(), 
                tooltip
            );
        }

        /// <summary>
        /// Requests as many color pairs as there are mapper keys, then walks the keys in the same
        /// enumeration order, using a running index to pair each key with its colors. Every point
        /// under a key gets that key's pair, so one key has the same color in every container. This
        /// overrides any per-container coloring done by the fill routines, since FillResults calls
        /// this afterwards.
        /// </summary>
        void AssignKeyColors()
        {
            Legend.Clear();

            List<IColoredObject> coloredObjects = new List<IColoredObject>(_samplesResultsMapper.Keys.Count);
            coloredObjects.AddRange(_samplesResultsMapper.Keys.Select(key => new ColoredObject()));
            _colorsAssignerService.AssignColors(coloredObjects);

            int coloredObjectIndex = 0;

            foreach (object key in _samplesResultsMapper.Keys)
            {
                bool keyUsed = false;

                foreach (IColoredObject co in _samplesResultsMapper[key])
                {
                    keyUsed           = true;
                    co.BorderColor    = coloredObjects[coloredObjectIndex].BorderColor;
                    co.ContentColor   = coloredObjects[coloredObjectIndex].ContentColor;
                }

                // Only keys with at least one point get a legend entry. The index still advances
                // for unused keys, so later keys stay aligned with their color pairs.
                if (keyUsed)
                {
                    // A key that is not a Target, Sample or SampleGroup gets an empty legend name.
                    string keyText = string.Empty;
                    Target target = key as Target;
                    Sample sample = key as Sample;
                    SampleGroup group = key as SampleGroup;

                    if (target != null)
                    {
                        keyText = target.Name;
                    }
                    else if (sample != null)
                    {
                        keyText = sample.Name;
                    }
                    else if (group != null)
                    {
                        keyText = group.Name;
                    }

                    Legend.Add(new LegendItemContainer
                    {
                        Name        = keyText,
                        BorderColor = coloredObjects[coloredObjectIndex].BorderColor,
                        ContentColor = coloredObjects[coloredObjectIndex].ContentColor
                    });
                }

                coloredObjectIndex++;
            }
        }

        /// <summary>
        /// Creates one container per distinct sample in FilteredReplicates, named after the sample,
        /// with targets as legend keys. Replicates without an RQ are skipped, but their sample's
        /// container is still added, possibly empty.
        /// </summary>
        void FillSampleResultsPerSample()
        {
            if (FilteredReplicates == null)
            {
                return;
            }

            IEnumerable<Sample> uniqueSamples = FilteredReplicates.Select(s => s.SampleResults.Sample).Distinct();

            _samplesResultsMapper.Clear();

            IEnumerable<Replicate> filteredReplicates = FilteredReplicates.Where(x => uniqueSamples.Contains(x.SampleResults.Sample));
            // Registers every target seen among the replicates as a key before any point is added,
            // so the indexer at the Add below always finds its list.
            filteredReplicates.Select(y => y.SampleResults.Target).Distinct().ForEach(t => { if (!_samplesResultsMapper.ContainsKey(t)) _samplesResultsMapper.Add(t, new List<IColoredObject>()); });

            foreach (Sample uniqueSample in uniqueSamples)
            {
                RelativeQuantityPlotDataContainer container = new RelativeQuantityPlotDataContainer(uniqueSample.Name);

                IEnumerable<Replicate> replicates = FilteredReplicates.Where(s => s.SampleResults.Sample == uniqueSample);
                foreach (Replicate replicate in replicates)
                {
                    RelativeQuantityDataContainer scaledReplicate = GetScaledResults(replicate);
                    if (scaledReplicate != null)
                    {
                        container.Results.Add(scaledReplicate);
                        _samplesResultsMapper[replicate.SampleResults.Target].Add(scaledReplicate);
                    }
                }

                ResultsContainers.Add(container);
            }
        }

        /// <summary>
        /// Mirror of the per-sample routine: one container per distinct target, with samples as
        /// legend keys. It also asks the color service to color each container's points, which
        /// AssignKeyColors later overrides.
        /// </summary>
        void FillSampleResultsPerTarget()
        {
            if (FilteredReplicates == null)
            {
                return;
            }

            IEnumerable<Target> uniqueTargets = FilteredReplicates.Select(s => s.SampleResults.Target).Distinct();

            _samplesResultsMapper.Clear();
            // No ContainsKey guard is needed because the map was just cleared and the samples are
            // distinct.
            FilteredReplicates.Select(s => s.SampleResults.Sample).Distinct().ForEach(s => _samplesResultsMapper.Add(s, new List<IColoredObject>()));

            foreach (Target uniqueTarget in uniqueTargets)
            {
                RelativeQuantityPlotDataContainer container = new RelativeQuantityPlotDataContainer(uniqueTarget.Name);

                IEnumerable<Replicate> replicates = FilteredReplicates.Where(s => s.SampleResults.Target == uniqueTarget);
                foreach (Replicate replicate in replicates)
                {
                    RelativeQuantityDataContainer scaledReplicate = GetScaledResults(replicate);
                    if (scaledReplicate != null)
                    {
                        container.Results.Add(scaledReplicate);
                        _samplesResultsMapper[replicate.SampleResults.Sample].Add(scaledReplicate);
                    }
                }

                _colorsAssignerService.AssignColors(container.Results);
                ResultsContainers.Add(container);
            }
        }

        /// <summary>
        /// Creates one container per aggregated group, with targets as legend keys. Every target
        /// found in the group details becomes a key, but a point is added only when its target is
        /// selected in AvailableTargets and it has a mean. Keys for unselected targets therefore
        /// keep empty lists and get no legend entry.
        /// </summary>
        void FillGroupResultsPerGroup()
        {
            ObservableCollection<AggregatedGroupResults> aggregatedGroupResults = GeneExpressionAnalysis.AggregatedGroupsResults;
            _samplesResultsMapper.Clear();

            aggregatedGroupResults.SelectMany(x => x.AggregatedGroupDetails)
                .Select(y => y.AssociatedTarget)
                .Distinct()
                .ForEach(t => _samplesResultsMapper.Add(t, new List<IColoredObject>()));

            foreach (AggregatedGroupResults aggregatedGroupResult in aggregatedGroupResults)
            {
                RelativeQuantityPlotDataContainer container = new RelativeQuantityPlotDataContainer(aggregatedGroupResult.Group.Name);

                // Iterates over a ToList snapshot of the group details.
                foreach (AggregatedGeneExpressionGroupDetails details in aggregatedGroupResult.AggregatedGroupDetails.ToList())
                {
                    SelectableTarget selectableTarget = AvailableTargets.FirstOrDefault(t => t.IsSelected && t.Target == details.AssociatedTarget);
                    RelativeQuantityDataContainer scaledResult = GetScaledResults(aggregatedGroupResult, details);

                    if (selectableTarget != null && scaledResult != null)
                    {
                        container.Results.Add(scaledResult);
                        _samplesResultsMapper[selectableTarget.Target].Add(scaledResult);
                    }
                }

                _colorsAssignerService.AssignColors(container.Results);
                ResultsContainers.Add(container);
            }
        }

        /// <summary>
        /// Creates one container per entry in AvailableTargets, with groups as legend keys.
        /// Unselected targets still get a container, which stays empty because the IsSelected check
        /// filters each point. GetScaledResults runs for every detail before that filter is
        /// applied.
        /// </summary>
        void FillGroupResultsPerTarget()
        {
            ObservableCollection<AggregatedGroupResults> aggregatedGroupResults = GeneExpressionAnalysis.AggregatedGroupsResults;

            // With no aggregated groups, a group grouping falls back to SamplesResultsBySample and
            // the method returns. Nothing is refilled here, so ResultsContainers stays empty for
            // this call.
            if (aggregatedGroupResults.Count == 0)
            {
                if (ResultsAndGrouping == GeneExpressionResultsAndGrouping.GroupsResultsByGroup || ResultsAndGrouping == GeneExpressionResultsAndGrouping.GroupsResultsByTarget)
                {
                    ResultsAndGrouping = GeneExpressionResultsAndGrouping.SamplesResultsBySample;
                }
                return;
            }

            _samplesResultsMapper.Clear();
            aggregatedGroupResults.Select(x => x.Group).Distinct().ForEach(g => _samplesResultsMapper.Add(g, new List<IColoredObject>()));

            foreach (SelectableTarget selectableTarget in AvailableTargets)
            {
                RelativeQuantityPlotDataContainer container = new RelativeQuantityPlotDataContainer(selectableTarget.Target.Name);

                foreach (AggregatedGroupResults aggregatedGroupResult in aggregatedGroupResults)
                {
                    foreach (AggregatedGeneExpressionGroupDetails details in aggregatedGroupResult.AggregatedGroupDetails.ToList())
                    {
                        RelativeQuantityDataContainer scaledResult = GetScaledResults(aggregatedGroupResult, details);

                        if (selectableTarget.IsSelected && details.AssociatedTarget == selectableTarget.Target && scaledResult != null)
                        {
                            container.Results.Add(scaledResult);
                            _samplesResultsMapper[aggregatedGroupResult.Group].Add(scaledResult);
                        }
                    }
                }

                _colorsAssignerService.AssignColors(container.Results);
                ResultsContainers.Add(container);
            }
        }


        /// <summary>
        /// Entry point that rebuilds the whole plot. Clearing comes first so that every path,
        /// including the early return, starts from an empty set of containers. The plot is marked
        /// unavailable when the only selected target is the reference gene. AssignKeyColors must
        /// run after the fill routine because it reads the map that routine builds. When the view
        /// is already loaded, PendingResultsUpdate is raised to signal the new data.
        /// </summary>
        public void FillResults(bool hasOnlyReferenceGeneTargetSelected)
        {
            ResultsContainers.Clear();
            IsRelativeQuantityPlotAvailable = !hasOnlyReferenceGeneTargetSelected;
            OnPropertyChanged("IsRelativeQuantityPlotAvailable");

            if (AvailableTargets == null || hasOnlyReferenceGeneTargetSelected)
            {
                return;
            }

            switch (ResultsAndGrouping)
            {
                case GeneExpressionResultsAndGrouping.SamplesResultsBySample:
                    FillSampleResultsPerSample();
                    break;
                case GeneExpressionResultsAndGrouping.SamplesResultsByTarget:
                    FillSampleResultsPerTarget();
                    break;
                case GeneExpressionResultsAndGrouping.GroupsResultsByGroup:
                    FillGroupResultsPerGroup();
                    break;
                case GeneExpressionResultsAndGrouping.GroupsResultsByTarget:
                    FillGroupResultsPerTarget();
                    break;
            }

            AssignKeyColors();

            if (IsViewLoaded)
            {
                PendingResultsUpdate = true;
            }
        }

        private void CreateLocalCommands()
        {
        }
    }
}
