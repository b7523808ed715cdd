/*
 * Drives one HRM graph panel: it caches raw and normalized curves by curve type and by target, and
 * exposes the selected target's curves, axis labels, scale and plot bounds for binding.
 * Subscriptions made in OnPrepare and OnActivate refill the cache when refresh, analysis or
 * target-assignment events arrive. They then rebuild DisplayedCurveData from the tubes that are
 * selected and in use. An optional plugin extension view model can own one curve type; while that
 * type is chosen this model draws no curves and passes zoom state and help context to the
 * extension. Selecting curves maps them back to tube positions and updates tube selection,
 * bracketed by start and finish events whose finish handler redraws the graph.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.Theme.AttachedProperties;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Common.DataTypes;
using Dalsario.Common.Events;
using Dalsario.Common.Interfaces;
using Dalsario.Common.ViewModel;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.ContainerObject;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.Events;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using GraphSelectionChangedEventArgs = Dalsario.HRMPlugin.Events.GraphSelectionChangedEventArgs;
using GraphSelectionChangedEvent = Dalsario.HRMPlugin.Events.GraphSelectionChangedEvent;
using GraphSelectedDataChangedEvent = Dalsario.HRMPlugin.Events.GraphSelectedDataChangedEvent;
using GraphSelectedDataChangedEventArguments = Dalsario.HRMPlugin.Events.GraphSelectedDataChangedEventArguments;

namespace Dalsario.HRMPlugin.Dialogs
{
    public partial class HRMPluginGraphSelectorViewModel : ControlledViewModel<IHRMPluginAnalysisController>, IHRMPluginGraphSelectorViewModel
    {
        /// <summary>
        /// Cache of curves keyed first by curve type key and then by target.
        /// InitializeDataStructures adds only the raw and normalized keys, and the controller
        /// refills the inner dictionaries in place, so lookups by the selected type's key rely on
        /// one of those two keys having been added.
        /// </summary>
        private readonly Dictionary<string, Dictionary<Target, ObservableCollection<CurveData>>> curveDataPerCurveTypePerTarget;

        /// <summary>
        /// Shared bus for every subscription and publication here; the subscriptions that pass
        /// false for keeping the subscriber alive are held only weakly by the aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        private ObservableCollection<SelectableCurveDataType> selectableCurveTypes;

        private IPluginExtensionViewModel pluginExtensionViewModel;

        private ObservableCollection<Target> availableTargets;
        private Target selectedTarget;

        private ObservableCollection<Target> targetsToDisplay;
        private ObservableCollection<CurveData> displayedCurveData;
        /// <summary>
        /// Last non-null zoom rectangle handed to SetCurrentZoom, as two corner points.
        /// </summary>
        private Tuple<Point, Point> currentZoom;

        private SelectableCurveDataType selectedCurveType;

        /// <summary>
        /// True while the extension's curve type is selected; during that time this model shows no
        /// curves of its own.
        /// </summary>
        private bool isPluginExtensionActive;
        /// <summary>
        /// Set after InitializeOnlyOnce has filled the curves with tubes present; while the
        /// controller reports no tubes it stays false and the fill is retried on each activation.
        /// </summary>
        private bool initializedOnlyOnce;

        private string xAxisLabel;
        private string xAxisUnitLabel;
        private string yAxisLabel;

        /// <summary>
        /// Wraps the normalization region of SelectedTarget; it is replaced only when a region
        /// group exists for the new target.
        /// </summary>
        private NormalizationRegionContainer normalizationRegionContainer;
        private bool normalizationRegionVisible;
        private bool isAnyWindowMaximized;

        /// <summary>
        /// Subscriptions made here live until OnRelease, across any number of activations.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The filter drops events from other controllers by comparing against this
            // controller's unique id.
            eventAggregator.GetEvent<MaximizedChangedEvent>().Subscribe(
                OnMaximizedChanged,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == base.AnalysisController.UniqueId);
            // This filter compares against the experiment controller's id, not this analysis
            // controller's id, so any refresh of the owning experiment reaches this panel.
            eventAggregator.GetEvent<AfterFinishRefreshDataEvent>().Subscribe(
                OnAfterFinishRefreshData,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == base.AnalysisController.ExperimentControllerId);
            eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Subscribe(
                OnTargetAssignmentChanged,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == base.AnalysisController.UniqueId);
            // No filter: every finished analysis triggers OnAnalysisFinished and a refill of the
            // normalized curves.
            eventAggregator.GetEvent<AnalysisFinishedEvent>().Subscribe(OnAnalysisFinished);
            // Delivered on the UI thread, unlike the other filtered subscriptions, which run on
            // the publisher's thread; the handler raises property change notifications.
            eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(
                OnAnalysisParameterDataChangedEvent,
                ThreadOption.UIThread,
                false,
                args => args.ControllerId == base.AnalysisController.UniqueId);

            // Only an assigned extension is prepared, and it gets this view's scoped region
            // manager.
            if (IsPluginExtensionEnabled && PluginExtensionViewModel != null)
            {
                PluginExtensionViewModel.Prepare(ScopedRegionManager);
            }

            // InitializeDataStructures adds the two cache keys with Dictionary.Add, which throws
            // on a duplicate key, so OnPrepare must not run twice on one instance.
            InitializeDataStructures();
        }

        /// <summary>
        /// Subscriptions made here cover only the active period and are removed in OnDeactivate, so
        /// a deactivated panel ignores graph selection, tube updates and target changes.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            eventAggregator.GetEvent<GraphSelectionChangedEvent>().Subscribe(OnSelectedGraphChanged);
            eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(OnTubeUpdateFinished);
            eventAggregator.GetEvent<SelectedTargetChangedEvent>().Subscribe(OnSelectedTargetChanged);
            // Retried on every activation until the controller reports tubes.
            this.InitializeOnlyOnce();
            // With no earlier selection, all displayed curves become the selection. Because
            // selectedCurves is still null, the setter only stores the list and does not touch
            // tube selection. This is skipped for the extension's curve type, whose curves this
            // model does not display.
            if (SelectedCurves == null && SelectedCurveType != null
                                       && (PluginExtensionCurveType == null || SelectedCurveType.CurveType.Key != PluginExtensionCurveType.Key))
            {
                SelectedCurves = this.DisplayedCurveData.Cast<ChartData>().ToList();
            }

            if (IsPluginExtensionEnabled)
            {
                this.PluginExtensionViewModel.Activate();
            }

            // IsYAxisFlipped is computed on read, so a change is raised to make bindings read it
            // again.
            RaisePropertyChanged("IsYAxisFlipped");
        }

        protected override void OnDeactivate()
        {
            eventAggregator.GetEvent<GraphSelectionChangedEvent>().Unsubscribe(OnSelectedGraphChanged);
            eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(OnTubeUpdateFinished);
            eventAggregator.GetEvent<SelectedTargetChangedEvent>().Unsubscribe(OnSelectedTargetChanged);

            if (IsPluginExtensionEnabled)
            {
                this.PluginExtensionViewModel.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        /// Removes the maximized, target-assignment, analysis-finished and refresh subscriptions,
        /// then releases the extension before the base release.
        /// </summary>
        protected override void OnRelease()
        {
            eventAggregator.GetEvent<MaximizedChangedEvent>().Unsubscribe(OnMaximizedChanged);
            eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Unsubscribe(
                OnTargetAssignmentChanged);
            eventAggregator.GetEvent<AnalysisFinishedEvent>().Unsubscribe(OnAnalysisFinished);
            eventAggregator.GetEvent<AfterFinishRefreshDataEvent>().Unsubscribe(OnAfterFinishRefreshData);

            if (IsPluginExtensionEnabled)
            {
                this.PluginExtensionViewModel.Release();
            }

            base.OnRelease();
        }

        /// <summary>
        /// Fed from MaximizedChangedEvent payloads; notification is raised only on an actual
        /// change.
        /// </summary>
        public bool IsAnyWindowMaximized
        {
            get
            {
                return this.isAnyWindowMaximized;
            }

            set
            {
                if (this.isAnyWindowMaximized != value)
                {
                    this.isAnyWindowMaximized = value;
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName((HRMPluginGraphSelectorViewModel vm) => vm.IsAnyWindowMaximized));
                }
            }
        }

        /// <summary>
        /// Read from the controller's validation service for the current SelectedTarget on every
        /// access; the SelectedTarget setter raises this property's change so bindings recompute
        /// it.
        /// </summary>
        public double MinimumGapBetweenRegions
        {
            get
            {
                return this.AnalysisController.GetNormalizationRegionValidationService().GetMinimumGapBetweenRegions(this.SelectedTarget);
            }
        }

        public bool NormalizationRegionVisible
        {
            get
            {
                return this.normalizationRegionVisible;
            }

            set
            {
                if (this.normalizationRegionVisible != value)
                {
                    this.normalizationRegionVisible = value;
                    this.OnPropertyChanged(
                        PropertyHelper.GetPropertyName((HRMPluginGraphSelectorViewModel vm) => vm.NormalizationRegionVisible));
                }
            }
        }

        public NormalizationRegionContainer NormalizationRegion
        {
            get
            {
                return this.normalizationRegionContainer;
            }

            set
            {
                if (this.normalizationRegionContainer != value)
                {
                    this.normalizationRegionContainer = value;
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName((HRMPluginGraphSelectorViewModel vm) => vm.NormalizationRegion));
                }
            }
        }

        public virtual ObservableCollection<Target> AvailableTargets
        {
            get
            {
                return this.availableTargets;
            }

            set
            {
                if (this.availableTargets != value)
                {
                    this.availableTargets = value;
                    OnPropertyChanged("AvailableTargets");
                }
            }
        }

        /// <summary>
        /// Setting a different target replaces the normalization region when one is defined for it,
        /// then signals MinimumGapBetweenRegions, which depends on the target. It does not rebuild
        /// the displayed curves; OnSelectedTargetChanged does that. OnAfterFinishRefreshData writes
        /// the field directly and so bypasses all of this.
        /// </summary>
        public Target SelectedTarget
        {
            get
            {
                return this.selectedTarget;
            }

            set
            {
                if (this.selectedTarget != value)
                {
                    this.selectedTarget = value;
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName((HRMPluginGraphSelectorViewModel vm) => vm.SelectedTarget));
                    this.UpdateNormalizationRegion();
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName((HRMPluginGraphSelectorViewModel vm) => vm.MinimumGapBetweenRegions));
                }
            }
        }

        /// <summary>
        /// Null while no controller is attached.
        /// </summary>
        public virtual HRMPluginAnalysis Analysis
        {
            get
            {
                return this.AnalysisController == null ? null : this.AnalysisController.HRMPluginAnalysis;
            }
        }

        private bool isCurveTypeVisible;

        /// <summary>
        /// Backing flag for the view; nothing here reads it.
        /// </summary>
        public virtual bool IsCurveTypeVisible
        {
            get
            {
                return this.isCurveTypeVisible;
            }

            set
            {
                if (this.isCurveTypeVisible != value)
                {
                    this.isCurveTypeVisible = value;
                    this.OnPropertyChanged("IsCurveTypeVisible");
                }
            }
        }

        public virtual ObservableCollection<SelectableCurveDataType> SelectableCurveTypes
        {
            get
            {
                return this.selectableCurveTypes;
            }

            set
            {
                if (this.selectableCurveTypes != value)
                {
                    this.selectableCurveTypes = value;
                    OnPropertyChanged("SelectableCurveTypes");
                }
            }
        }

        /// <summary>
        /// Central switch of the panel: a new type updates selection flags, announces the
        /// selection, and either redraws this graph or hands over to the extension.
        /// </summary>
        public virtual SelectableCurveDataType SelectedCurveType
        {
            get
            {
                return this.selectedCurveType;
            }

            set
            {
                if (this.selectedCurveType != value)
                {
                    // Selection flags are updated and GraphSelectedDataChangedEvent is published
                    // before the branch, for every new type including the extension's; the
                    // published target is the field value, which may still be null.
                    this.selectedCurveType = value;
                    this.UpdateCurveTypesSelectableState();
                    this.eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish
                        (
                            new GraphSelectedDataChangedEventArguments(
                                this.selectedTarget, 
                                this.SelectedCurveType.CurveType, 
                                this.Analysis, 
                                this.AnalysisController.UniqueId));

                    // Any type other than the extension's is drawn here. Only the raw and
                    // normalized HRM keys set axis labels, scale and region visibility; other keys
                    // keep the previous ones. Example: choosing the normalized key gives the
                    // temperature x axis, the normalized fluorescence y label, a linear scale and
                    // a hidden normalization region.
                    if (this.PluginExtensionCurveType == null || this.SelectedCurveType.CurveType.Key != this.PluginExtensionCurveType.Key)
                    {
                        this.IsPluginExtensionActive = false;
                        switch (this.selectedCurveType.CurveType.Key)
                        {
                            case HRMCurveDataType.HRMDataKey:
                                this.ChangeLabelsForMeltPeakAndMeltCurve();
                                this.YAxisLabel = Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_Fluorescence;
                                this.YScale = ScaleRepresentation.Linear;
                                this.NormalizationRegionVisible = true;
                                break;
                            case HRMCurveDataType.HRMNormDataKey:
                                this.ChangeLabelsForMeltPeakAndMeltCurve();
                                this.YAxisLabel = Dalsario.HRMPlugin.Resources.Labels.GraphSelector_NormFluorescence;
                                this.YScale = ScaleRepresentation.Linear;
                                this.NormalizationRegionVisible = false;
                                break;
                        }

                        // The display is rebuilt for the new type, then the plot bounds, then
                        // notifications; ReevaluateCommandsCanExecute refreshes zoom reset and
                        // auto-scale, whose availability depends on the type.
                        this.DisplayedCurveData.Clear();
                        AddSelectedCurvesToDisplayedCurves();
                        UpdateMostTopRightAndLeft();

                        OnPropertyChanged("SelectedCurveType");
                        OnPropertyChanged("YScale");
                        OnPropertyChanged("ZoomResetButtonContent");
                        ReevaluateCommandsCanExecute();
                    }
                    else
                    {
                        // For the extension's type only the flag changes; its setter passes the
                        // zoom mode to the extension.
                        this.IsPluginExtensionActive = true;
                        this.OnPropertyChanged("SelectedCurveType");
                    }

                    // Runs last because the help topic depends on both the new type and
                    // IsPluginExtensionActive.
                    this.RefreshHelpContext();
                }
            }
        }

        public virtual string XAxisLabel
        {
            get
            {
                return this.xAxisLabel;
            }

            set
            {
                if (this.xAxisLabel != value)
                {
                    this.xAxisLabel = value;
                    this.OnPropertyChanged("XAxisLabel");
                }
            }
        }

        public virtual string XAxisUnitLabel
        {
            get
            {
                return this.xAxisUnitLabel;
            }

            set
            {
                if (this.xAxisUnitLabel != value)
                {
                    this.xAxisUnitLabel = value;
                    this.OnPropertyChanged("XAxisUnitLabel");
                }
            }
        }

        public virtual string YAxisLabel
        {
            get
            {
                return this.yAxisLabel;
            }

            set
            {
                if (this.yAxisLabel != value)
                {
                    this.yAxisLabel = value;
                    this.OnPropertyChanged("YAxisLabel");
                }
            }
        }

        /// <summary>
        /// True only for the melt peak curve type, and then taken from the first entry of the
        /// analysis's melt settings; any further entries are not consulted.
        /// </summary>
        public virtual bool IsYAxisFlipped
        {
            get
            {
                if (!this.SelectedCurveType.IsCurveType(CurveDataType.MeltPeak))
                {
                    return false;
                }

                return this.SelectedCurveType.IsCurveType(CurveDataType.MeltPeak)
                           ? this.Analysis.MeltSettings.FirstOrDefault().Value.MeltFlipSigns
                           : false;
            }
        }

        public virtual ObservableCollection<Target> TargetsToDisplay
        {
            get
            {
                return this.targetsToDisplay;
            }

            set
            {
                if (this.targetsToDisplay != value)
                {
                    this.targetsToDisplay = value;
                    this.OnPropertyChanged("TargetsToDisplay");
                }
            }
        }

        /// <summary>
        /// Handlers often clear this collection and then call AddSelectedCurvesToDisplayedCurves,
        /// which normally assigns a new collection, so bindings see a Clear on the old one and then
        /// a property change.
        /// </summary>
        public virtual ObservableCollection<CurveData> DisplayedCurveData
        {
            get
            {
                return this.displayedCurveData;
            }

            set
            {
                if (this.displayedCurveData != value)
                {
                    this.displayedCurveData = value;
                    this.OnPropertyChanged("DisplayedCurveData");
                }
            }
        }

        private Point mostRightTop;

        /// <summary>
        /// Upper-right plot bound; with MostLeftBottom it is set only by UpdateMostTopRightAndLeft
        /// in this class.
        /// </summary>
        public virtual Point MostRightTop
        {
            get
            {
                return this.mostRightTop;
            }

            set
            {
                if (this.mostRightTop != value)
                {
                    this.mostRightTop = value;
                    this.OnPropertyChanged("MostRightTop");
                }
            }
        }

        private Point mostLeftBottom;

        public virtual Point MostLeftBottom
        {
            get
            {
                return this.mostLeftBottom;
            }

            set
            {
                if (this.mostLeftBottom != value)
                {
                    this.mostLeftBottom = value;
                    this.OnPropertyChanged("MostLeftBottom");
                }
            }
        }

        private bool isGraphSelected;

        /// <summary>
        /// Becoming selected publishes the current target and curve type; deselecting publishes
        /// nothing. The value is mirrored to the extension before the change notification.
        /// </summary>
        public virtual bool IsGraphSelected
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
                    if (this.isGraphSelected)
                    {
                        this.eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish
                            (
                                new GraphSelectedDataChangedEventArguments(
                                    this.SelectedTarget, 
                                    this.SelectedCurveType.CurveType, 
                                    this.Analysis, 
                                    this.AnalysisController.UniqueId));
                    }

                    if (IsPluginExtensionEnabled && this.PluginExtensionViewModel != null)
                    {
                        this.PluginExtensionViewModel.IsGraphSelected = this.isGraphSelected;
                    }

                    this.OnPropertyChanged("IsGraphSelected");
                }
            }
        }

        private ScaleRepresentation yScale;

        public virtual ScaleRepresentation YScale
        {
            get
            {
                return this.yScale;
            }

            set
            {
                if (this.yScale != value)
                {
                    this.yScale = value;
                    this.OnPropertyChanged("YScale");
                }
            }
        }

        /// <summary>
        /// Always true here; the property is virtual.
        /// </summary>
        public virtual bool IsGraphEnabled
        {
            get
            {
                return true;
            }
        }

        private List<ChartData> selectedCurves;

        /// <summary>
        /// Curves the user picked in the chart; setting it maps them to tube positions and updates
        /// the tubes' selection.
        /// </summary>
        public virtual List<ChartData> SelectedCurves
        {
            get
            {
                return this.selectedCurves;
            }

            set
            {
                // Reference comparison: assigning the same list instance does nothing, even if its
                // contents changed.
                if (this.selectedCurves == value)
                {
                    return;
                }

                // The first assignment only stores the list. Later ones show the CurveData items
                // of the new list, skipping other ChartData, and update tube selection; value is
                // enumerated, so it must not be null here.
                if (this.selectedCurves != null)
                {
                    var earlierSelectedCurveData = this.DisplayedCurveData.Cast<ChartData>().ToList();
                    this.DisplayedCurveData.Clear();
                    foreach (var chartData in value)
                    {
                        var curveData = chartData as CurveData;
                        if (curveData != null)
                        {
                            this.DisplayedCurveData.Add(curveData);
                        }
                    }

                    // The tube update is bracketed by start and finish events;
                    // OnTubeUpdateFinished, subscribed while active, then rebuilds
                    // DisplayedCurveData from the tubes' new selection, replacing the list built
                    // just above.
                    this.eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
                    UpdateSelectedTubes(earlierSelectedCurveData, value);
                    this.eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                }

                // Stored after the tube update, so handlers of the finish event still read the
                // previous list through the getter.
                this.selectedCurves = value;
                this.OnPropertyChanged("SelectedCurves");
            }
        }

        /// <summary>
        /// Each change carries the zoom mode across through SynchronizePlotsProperties.
        /// </summary>
        public bool IsPluginExtensionActive
        {
            get
            {
                return this.isPluginExtensionActive;
            }

            set
            {
                if (this.isPluginExtensionActive != value)
                {
                    this.isPluginExtensionActive = value;
                    this.RaisePropertyChanged("IsPluginExtensionActive");
                    this.SynchronizePlotsProperties();
                }
            }
        }

        /// <summary>
        /// An extension counts as enabled whenever one is assigned.
        /// </summary>
        public bool IsPluginExtensionEnabled
        {
            get
            {
                return this.PluginExtensionViewModel != null;
            }
        }

        /// <summary>
        /// Null when no extension is assigned; its Key is what the other members compare against to
        /// tell the extension's curve type apart.
        /// </summary>
        private CurveDataType PluginExtensionCurveType
        {
            get
            {
                return !this.IsPluginExtensionEnabled ? null : this.PluginExtensionViewModel.CurveType;
            }
        }

        public IPluginExtensionViewModel PluginExtensionViewModel
        {
            get
            {
                return this.pluginExtensionViewModel;
            }

            set
            {
                if (this.pluginExtensionViewModel != value)
                {
                    this.pluginExtensionViewModel = value;
                    this.OnPropertyChanged("PluginExtensionViewModel");
                }
            }
        }

        /// <summary>
        /// Replaces AvailableTargets with the controller's filtered targets only when a controller
        /// and its analysis exist; otherwise the collection is left unchanged.
        /// </summary>
        private void Initialize()
        {
            if (this.AnalysisController != null && this.AnalysisController.HRMPluginAnalysis != null)
            {
                this.AvailableTargets = this.AnalysisController.GetFilteredTargets();
            }
        }

        /// <summary>
        /// Normalized HRM data gets one help topic and every other type the other. While the
        /// extension is active and its view is a DependencyObject, its context and topic are copied
        /// instead.
        /// </summary>
        private void RefreshHelpContext()
        {
            var globalContext = @"AssayAnalysis/ComparativeQuantification";
            var topic = this.SelectedCurveType.IsCurveType(HRMCurveDataType.HRMNormData)
                            ? @"CQ_Graph_NonTGlow"
                            : @"CQ_Graph_TGlow";

            if (this.IsPluginExtensionActive)
            {
                var dependencyObject = this.PluginExtensionViewModel.View as DependencyObject;
                if (dependencyObject != null)
                {
                    globalContext = ContextHelp.GetGlobalContext(dependencyObject);
                    topic = ContextHelp.GetTopic(dependencyObject);
                }
            }

            // Nothing is written when this view is not a DependencyObject.
            var depObject = this.View as DependencyObject;
            if (depObject != null)
            {
                ContextHelp.SetGlobalContext(depObject, globalContext);
                ContextHelp.SetTopic(depObject, topic);
            }
        }

        /// <summary>
        /// The extension's IsAutoScaled flag is the shared zoom state. Switching to the extension
        /// runs the extension's own auto-scale or zoom-reset command; switching back runs this
        /// model's matching command. With no extension nothing happens. The commands must already
        /// exist, since they are dereferenced here.
        /// </summary>
        private void SynchronizePlotsProperties()
        {
            if (IsPluginExtensionEnabled)
            {
                if (this.isPluginExtensionActive)
                {
                    if (this.PluginExtensionViewModel.IsAutoScaled)
                    {
                        this.PluginExtensionViewModel.AutoScaleRequestedCommand.Execute(EmptyCommandArgument.Empty);
                    }
                    else
                    {
                        this.PluginExtensionViewModel.ZoomResetRequestedCommand.Execute(EmptyCommandArgument.Empty);
                    }
                }
                else
                {
                    if (this.PluginExtensionViewModel.IsAutoScaled)
                    {
                        this.AutoScaleRequestedCommand.Execute(EmptyCommandArgument.Empty);
                    }
                    else
                    {
                        this.ZoomResetRequestedCommand.Execute(EmptyCommandArgument.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Without an argument the compiler supplies the calling member's name; the callers here
        /// pass names explicitly.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Reacts only to changes whose entity is the same object as the container's first region.
        /// The container re-raises the changed parameter names, and this model raises
        /// IsNormalizationRegionValid, a name taken from the container's property. Ignored while no
        /// region is set.
        /// </summary>
        private void OnAnalysisParameterDataChangedEvent(DataChangedEventArgs args)
        {
            if (NormalizationRegion != null)
            {
                foreach (var changedObject in args.DataChangedObjects)
                {
                    if (ReferenceEquals(
                            changedObject.Entity, 
                            NormalizationRegion.Entities.First<NormalizationRegion>()))
                    {
                        NormalizationRegion.RaisePropertiesChanged(changedObject.Parameters);
                        OnPropertyChanged(
                            PropertyHelper.GetPropertyName(
                                (NormalizationRegionContainer n) => n.IsNormalizationRegionValid));
                    }
                }
            }
        }

        /// <summary>
        /// Normalized curves are refilled on every finished analysis, but the graph is redrawn only
        /// while normalized data is shown.
        /// </summary>
        private void OnAnalysisFinished(AnalysisControllerArgs analysisControllerArgs)
        {
            UpdateHRMNormData();

            if (this.SelectedCurveType.IsCurveType(HRMCurveDataType.HRMNormData))
            {
                this.DisplayedCurveData.Clear();
                AddSelectedCurvesToDisplayedCurves();
                UpdateMostTopRightAndLeft();
                this.OnPropertyChanged("IsYAxisFlipped");
            }
        }

        protected virtual void OnAfterFinishRefreshData(DataChangedEventArgs obj)
        {
            // Defaults to the first available target by writing the field, so no SelectedTarget
            // change is raised and the normalization region is updated only below, when raw data
            // is shown.
            if (this.selectedTarget == null && this.AvailableTargets != null && this.AvailableTargets.Count > 0)
            {
                this.selectedTarget = this.AvailableTargets.FirstOrDefault();
            }

            // Raw curves are refilled whatever type is shown; the redraw happens only for raw
            // data.
            this.UpdateHRMRawData();

            if (this.SelectedCurveType.IsCurveType(HRMCurveDataType.HRMData))
            {
                this.DisplayedCurveData.Clear();
                AddSelectedCurvesToDisplayedCurves();
                UpdateMostTopRightAndLeft();
                UpdateNormalizationRegion();
                this.OnPropertyChanged("IsYAxisFlipped");
            }
        }

        /// <summary>
        /// Sets a cycle-based x axis and a fluorescence y label; virtual, so subclasses can change
        /// them.
        /// </summary>
        protected virtual void ChangeCommonLabelsForRawAndNormalizedData()
        {
            this.XAxisLabel = Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_Cycles;
            this.XAxisUnitLabel = Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_CyclesUnit;
            this.YAxisLabel = Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_Fluorescence;
        }

        /// <summary>
        /// Only the x axis switches to temperature; the caller sets the y label for each curve
        /// type.
        /// </summary>
        protected virtual void ChangeLabelsForMeltPeakAndMeltCurve()
        {
            this.XAxisLabel = Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_Temperature;
            this.XAxisUnitLabel = Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_TemperatureUnit;
        }

        /// <summary>
        /// Creates the empty display collection and the two cache entries, then fills both. YScale
        /// defaults to linear only if it is still unset, so a scale set earlier is kept.
        /// </summary>
        protected virtual void InitializeDataStructures()
        {
            DisplayedCurveData = new ObservableCollection<CurveData>();
            this.curveDataPerCurveTypePerTarget.Add(
                HRMCurveDataType.HRMDataKey, 
                new Dictionary<Target, ObservableCollection<CurveData>>());
            this.curveDataPerCurveTypePerTarget.Add(
                HRMCurveDataType.HRMNormDataKey, 
                new Dictionary<Target, ObservableCollection<CurveData>>());

            this.UpdateAllCurves();

            if (this.YScale == ScaleRepresentation.None)
            {
                this.YScale = ScaleRepresentation.Linear;
            }
        }

        /// <summary>
        /// Null is ignored, so the last non-null zoom is kept.
        /// </summary>
        public virtual void SetCurrentZoom(Tuple<Point, Point> value)
        {
            if (value != null)
            {
                this.currentZoom = value;
            }
        }

        /// <summary>
        /// Chooses how UpdateMostTopRightAndLeft sets bounds: true gives a fixed frame from (1, 0)
        /// to the data's largest x and a y of 100; false fits the data. Zoom reset sets it true,
        /// and auto-scale and context zoom set it false.
        /// </summary>
        private bool autoScaleRequested;

        /// <summary>
        /// Example: two curves with x ranges 50 to 90 and 55 to 95 and measured y from 200 to 1200.
        /// With autoScaleRequested true the bounds are (1, 0) and (95, 100); with false they are
        /// (50, 200) and (95, 1200).
        /// </summary>
        protected virtual void UpdateMostTopRightAndLeft()
        {
            this.MostLeftBottom = this.autoScaleRequested
                                      ? new Point(1d, 0d)
                                      : CalculateMostLeftBottom(this.DisplayedCurveData);
            this.MostRightTop = this.autoScaleRequested
                                    ? new Point(CalculateMostRightTop(this.DisplayedCurveData).X, 100)
                                    : CalculateMostRightTop(this.DisplayedCurveData);
        }

        /// <summary>
        /// Only tubes whose position appears in the earlier selection are touched; each is marked
        /// selected when its position is also in the new one. Example: earlier positions 1, 2, 3
        /// and new 2, 5 leave tubes 1 and 3 unselected, 2 selected and 5 unchanged.
        /// </summary>
        protected virtual void UpdateSelectedTubes(
            List<ChartData> earlierSelectedCurveData, 
            List<ChartData> currentSelectedCurveData)
        {
            var earlierSelectedTubePositions = GetTubePositionsFromChartDataList(earlierSelectedCurveData);
            var currentSelectedTubePositions = GetTubePositionsFromChartDataList(currentSelectedCurveData);

            var tubesToUpdate = this.AnalysisController.GetAllTubes().Where(
                x => earlierSelectedTubePositions.Contains(x.Position));

            foreach (var tube in tubesToUpdate)
            {
                tube.IsSelected = currentSelectedTubePositions.Contains(tube.Position);
            }
        }

        /// <summary>
        /// A curve that aggregates tubes contributes those positions instead of its own
        /// TubePosition; positions are appended in input order and may repeat.
        /// </summary>
        private static List<int> GetTubePositionsFromChartDataList(IEnumerable<ChartData> chartDataList)
        {
            var positions = new List<int>();

            foreach (var chartData in chartDataList)
            {
                var aggregatedTubePositions = GetAggregatedTubePositionsFromChartData(chartData);

                if (aggregatedTubePositions.Any())
                {
                    positions.AddRange(aggregatedTubePositions);
                }
                else
                {
                    positions.Add(chartData.TubePosition);
                }
            }

            return positions;
        }

        /// <summary>
        /// Keeps only positive aggregated positions. Example: aggregated tubes 4, 0, 7 give 4 and
        /// 7. A curve with none, or only non-positive ones, yields an empty list, and the caller
        /// then uses TubePosition.
        /// </summary>
        private static List<int> GetAggregatedTubePositionsFromChartData(ChartData chartData)
        {
            var aggregatedTubePositions = new List<int>();

            var curveData = chartData as CurveData;
            if (curveData != null && curveData.AggregatedTubes != null)
            {
                aggregatedTubePositions.AddRange(curveData.AggregatedTubes.Where(x => x > 0));
            }

            return aggregatedTubePositions;
        }

        /// <summary>
        /// Every active graph receives the selection broadcast; all but the one named in it
        /// deselect themselves, so a single graph stays selected among the active panels.
        /// </summary>
        private void OnSelectedGraphChanged(GraphSelectionChangedEventArgs args)
        {
            if (this.IsGraphSelected && !this.Equals(args.GraphSelectorViewModel))
            {
                this.IsGraphSelected = false;
            }
        }

        /// <summary>
        /// Refills raw curves and syncs the target list; the graph itself is not redrawn here.
        /// </summary>
        private void OnTargetAssignmentChanged(ControllerIdArgument controllerId)
        {
            UpdateHRMRawData();
            UpdateAvailableTargets();
        }

        /// <summary>
        /// Updates AvailableTargets in place rather than replacing it, so bound views get item
        /// changes. Example: current A, B and filtered B, C: C is added, B is struck from the copy,
        /// and the leftover A is removed, giving B, C. Matching uses Equals.
        /// </summary>
        private void UpdateAvailableTargets()
        {
            var tempTargetsToDislpay = this.AvailableTargets.ToList();
            var availableTargetsForCurrentAnalysis = AnalysisController.GetFilteredTargets();

            foreach (var assignedTarget in availableTargetsForCurrentAnalysis)
            {
                if (!this.AvailableTargets.Any(t => t.Equals(assignedTarget)))
                {
                    AvailableTargets.Add(assignedTarget);
                }

                if (tempTargetsToDislpay.Any(t => t.Equals(assignedTarget)))
                {
                    tempTargetsToDislpay.Remove(tempTargetsToDislpay.First(t => t.Equals(assignedTarget)));
                }
            }

            if (tempTargetsToDislpay.Any())
            {
                foreach (var targer in tempTargetsToDislpay)
                {
                    AvailableTargets.Remove(targer);
                }
            }
        }

        /// <summary>
        /// Refreshes region, curves and bounds for the current target, then signals the derived
        /// IsYAxisFlipped and YScale.
        /// </summary>
        protected virtual void UpdateSelectedTargets()
        {
            UpdateNormalizationRegion();
            AddSelectedCurvesToDisplayedCurves();
            UpdateMostTopRightAndLeft();
            this.OnPropertyChanged("IsYAxisFlipped");
            this.OnPropertyChanged("YScale");
        }

        /// <summary>
        /// Performs the initial fill only once, and only after the controller reports at least one
        /// tube.
        /// </summary>
        private void InitializeOnlyOnce()
        {
            if (!this.initializedOnlyOnce && this.AnalysisController.GetAllTubes() != null
                && this.AnalysisController.GetAllTubes().Count > 0)
            {
                UpdateAllCurves();
                this.AddSelectedCurvesToDisplayedCurves();
                UpdateMostTopRightAndLeft();
                this.initializedOnlyOnce = true;
            }
        }

        /// <summary>
        /// Refills every cache key; UpdateCurvesOfType skips the extension's key.
        /// </summary>
        protected virtual void UpdateAllCurves()
        {
            foreach (var kvp in this.curveDataPerCurveTypePerTarget)
            {
                UpdateCurvesOfType(kvp.Key);
            }
        }

        /// <summary>
        /// The extension's key and any key other than the two HRM keys are ignored.
        /// </summary>
        private void UpdateCurvesOfType(string curveDataTypeKeyToUpdate)
        {
            if (this.PluginExtensionCurveType != null && curveDataTypeKeyToUpdate == this.PluginExtensionCurveType.Key)
            {
                return;
            }

            if (curveDataTypeKeyToUpdate == HRMCurveDataType.HRMDataKey)
            {
                UpdateHRMRawData();
            }

            if (curveDataTypeKeyToUpdate == HRMCurveDataType.HRMNormDataKey)
            {
                UpdateHRMNormData();
            }
        }

        /// <summary>
        /// The controller fills the existing raw dictionary in place, so the cache keeps the same
        /// instance.
        /// </summary>
        protected virtual void UpdateHRMRawData()
        {
            this.AnalysisController.FillCurvesPerTargetCollection(
                (IDictionary<Target, ObservableCollection<CurveData>>)
                this.curveDataPerCurveTypePerTarget[HRMCurveDataType.HRMDataKey]);
        }

        /// <summary>
        /// Same in-place refill for the normalized dictionary.
        /// </summary>
        protected virtual void UpdateHRMNormData()
        {
            this.AnalysisController.FillNormCurvesPerTargetCollection
                (
                    this.curveDataPerCurveTypePerTarget[HRMCurveDataType.HRMNormDataKey]);
        }

        /// <summary>
        /// Rebuilds the graph from the tubes' selection after any tube selection update, including
        /// ones this model started in SelectedCurves.
        /// </summary>
        private void OnTubeUpdateFinished(EmptyEventArgument emptyEventArgument)
        {
            this.DisplayedCurveData.Clear();
            AddSelectedCurvesToDisplayedCurves();
            this.UpdateMostTopRightAndLeft();
            this.OnPropertyChanged("YScale");
            this.OnPropertyChanged("IsYAxisFlipped");
        }

        private void AddSelectedCurvesToDisplayedCurves()
        {
            // Clears the display and stops when the selected target is not in AvailableTargets,
            // for example after UpdateAvailableTargets removed it, or when the extension's type is
            // shown.
            if (!this.AvailableTargets.Contains(this.SelectedTarget)
                || (this.PluginExtensionCurveType != null && this.SelectedCurveType.CurveType.Key == this.PluginExtensionCurveType.Key))
            {
                this.DisplayedCurveData.Clear();
                return;
            }

            // With nothing cached for this type the current display is left as it is; callers
            // usually clear it beforehand.
            if (this.curveDataPerCurveTypePerTarget.Count == 0
                || this.curveDataPerCurveTypePerTarget[this.SelectedCurveType.CurveType.Key].Count == 0)
            {
                return;
            }

            if (this.SelectedTarget != null)
            {
                // Built into a new collection that is assigned at the end. Only tubes of the first
                // run count, and a curve is shown when its tube is selected, its sample is in use
                // and the positions match; the Contains check keeps each curve once, and each
                // shown curve takes its tube's color.
                var tempDisplayCurveData = new ObservableCollection<CurveData>();
                this.AnalysisController.Experiment.Runs[0].Tubes.AsParallel().ForEach(
                    tube =>
                        {
                            if (this.curveDataPerCurveTypePerTarget[this.SelectedCurveType.CurveType.Key]
                                    .ContainsKey(this.SelectedTarget))
                            {
                                List<CurveData> curvesForTarget =
                                    (from curveData in
                                         this.curveDataPerCurveTypePerTarget[this.SelectedCurveType.CurveType.Key][
                                             this.SelectedTarget]
                                     where tube.Sample.SampleType != SampleType.NotInUse && tube.IsSelected
                                           && curveData.TubePosition == tube.Position
                                     select curveData).ToList();
                                foreach (
                                    var CurveData in curvesForTarget.Where(curveData => !tempDisplayCurveData.Contains(curveData)))
                                {
                                    CurveData.Color = GetColorFromRGBColor(tube.Color);
                                    tempDisplayCurveData.Add(CurveData);
                                }
                            }
                        });
                DisplayedCurveData = tempDisplayCurveData;
            }
        }

        /// <summary>
        /// Uses the first region group whose target equals SelectedTarget; with none, the previous
        /// container stays in place.
        /// </summary>
        private void UpdateNormalizationRegion()
        {
            var normalizationRegionGroup =
                this.Analysis.NormalizationRegionGroup.FirstOrDefault(g => g.Target.Equals(this.SelectedTarget));

            if (normalizationRegionGroup != null)
            {
                NormalizationRegion = new NormalizationRegionContainer(
                    normalizationRegionGroup.NormalizationRegion, 
                    AnalysisController);
            }
        }

        /// <summary>
        /// Compresses runs of consecutive numbers in an ascending list: three or more become a dash
        /// range, while two stay comma-separated. Example: 1, 2, 3, 5, 7, 8 gives 1-3,5,7,8. An
        /// empty list gives an empty string.
        /// </summary>
        protected static string GetTubesStringFromList(IList<int> tubes)
        {
            var sb = new StringBuilder();
            int j;
            for (int i = 0; i < tubes.Count; i = j + 1)
            {
                // Advances j to the last index of the run that starts at i; the outer loop resumes
                // at j + 1.
                for (j = i; j < tubes.Count - 1 && tubes[j + 1] == tubes[j] + 1; j++)
                {
                }

                if (j > i)
                {
                    if (j == i + 1)
                    {
                        sb.Append(tubes[i] + ",");
                    }
                    else
                    {
                        sb.Append(tubes[i] + "-");
                    }

                    sb.Append(tubes[j]);
                }
                else
                {
                    sb.Append(tubes[j]);
                }

                // A separator is added only when more numbers follow.
                if (j + 1 < tubes.Count)
                {
                    sb.Append(",");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies all four channels, alpha included, one to one.
        /// </summary>
        protected System.Windows.Media.Color GetColorFromRGBColor(Dalsario.ObjectModel.DataTypes.RgbColor rgbColor)
        {
            var color = new System.Windows.Media.Color
                            {
                                R = rgbColor.Red, 
                                G = rgbColor.Green, 
                                B = rgbColor.Blue, 
                                A = rgbColor.Alpha
                            };
            return color;
        }

        /// <summary>
        /// Null arguments are ignored. Bounds are computed from the curves added by
        /// UpdateSelectedTargets before the final clear and rebuild, and the selection is
        /// republished for the new target and the current type under this controller's id.
        /// </summary>
        private void OnSelectedTargetChanged(SelectedTargetChangedEventArgument args)
        {
            if (args != null)
            {
                this.SelectedTarget = args.Target;
                UpdateSelectedTargets();
                this.UpdateMostTopRightAndLeft();
                this.DisplayedCurveData.Clear();
                this.AddSelectedCurvesToDisplayedCurves();
                this.eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish(
                    new GraphSelectedDataChangedEventArguments(
                        args.Target, 
                        this.SelectedCurveType.CurveType, 
                        this.Analysis, 
                        this.AnalysisController.UniqueId));
            }
        }

        /// <summary>
        /// Zoom reset and auto-scale are offered only for the raw and normalized HRM types.
        /// </summary>
        private bool ZoomResetAndAutoScaleRequested()
        {
            return this.SelectedCurveType.IsCurveType(HRMCurveDataType.HRMData)
                   || this.SelectedCurveType.IsCurveType(HRMCurveDataType.HRMNormData);
        }

        /// <summary>
        /// Falls back to (50, 50) when there are no curves or none has measurement points.
        /// Otherwise x is the largest XAxisMaximum and y the largest measured Y; example: maxima 90
        /// and 95 with peak values 1200 and 800 give (95, 1200).
        /// </summary>
        public static Point CalculateMostRightTop(ObservableCollection<CurveData> displayedCurveData)
        {
            double x = 50d;
            double y = 50d;

            if (displayedCurveData.Any() && displayedCurveData.Count(dcd => dcd.MeasurementPoints.Any()) != 0)
            {
                x = displayedCurveData.Max(d => d.XAxisMaximum);
                y = displayedCurveData.Select(c => c.MeasurementPoints.Max(m => m.Y)).Max();
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Counterpart of CalculateMostRightTop using minima, with (0, 0) as the fallback.
        /// </summary>
        public static Point CalculateMostLeftBottom(ObservableCollection<CurveData> displayedCurveData)
        {
            double x = 0d;
            double y = 0d;

            if (displayedCurveData.Any() && displayedCurveData.Count(dcd => dcd.MeasurementPoints.Any()) != 0)
            {
                x = displayedCurveData.Min(d => d.XAxisMinimum);
                y = displayedCurveData.Select(c => c.MeasurementPoints.Min(m => m.Y)).Min();
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Builds the bound commands; it must run before SynchronizePlotsProperties or
        /// ReevaluateCommandsCanExecute, which call members of these commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.SelectedCurveTypeCommand =
                new RalsatraParameterCommand<SelectableCurveDataType>(
                    this, 
                    this.OnSelectedCurveTypeCommand, 
                    OnSelectedCurveTypeCommandCanExecute);

            this.AutoScaleRequestedCommand = new RalsatraCommand(
                this, 
                this.OnAutoScaleRequestedCommand, 
                this.OnAutoScaleRequestedCommandCanExecute);

            this.ZoomResetRequestedCommand =
                new RalsatraCommand(
                    this, 
                    this.OnZoomResetRequestedCommand, 
                    this.OnZoomResetRequestedCommandCanExecute);

            this.ChangeGraphSelectionCommand = new RalsatraCommand(this, this.OnChangeGraphSelection);

            this.UpdateButtonsVisibilityCommand = new RalsatraParameterCommand<double>(this, this.OnUpdateButtonsVisibility);

            this.ChangeZoomAfterContextSelectionCommand =
                new RalsatraCommand(this, this.OnChangeZoomAfterContextSelection);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Reevaluating the commands that need explicit reevaluation here.
            this.ZoomResetRequestedCommand.RaiseCanExecuteChanged();
            this.AutoScaleRequestedCommand.RaiseCanExecuteChanged();
        }

        public RalsatraParameterCommand<SelectableCurveDataType> SelectedCurveTypeCommand { get; private set; }

        /// <summary>
        /// The flags are refreshed again because the setter does nothing when the same type is
        /// chosen, so picking the current type still resyncs them.
        /// </summary>
        private void OnSelectedCurveTypeCommand(SelectableCurveDataType parameter)
        {
            this.SelectedCurveType = parameter;
            this.UpdateCurveTypesSelectableState();
        }

        private void UpdateCurveTypesSelectableState()
        {
            // Each entry's IsSelected becomes whether it matches the selected type, so at most the
            // matching entries stay marked.
            EnumerableExtensions.ForEach(this.SelectableCurveTypes, sct => sct.IsSelected = sct.IsCurveType(this.SelectedCurveType.CurveType));
        }

        private static bool OnSelectedCurveTypeCommandCanExecute(SelectableCurveDataType parameter)
        {
            return true;
        }

        public RalsatraCommand ZoomResetRequestedCommand { get; private set; }

        /// <summary>
        /// Switches to the fixed frame, raises ZoomResetRequested for the view, and clears the
        /// extension's IsAutoScaled so a later switch runs zoom reset.
        /// </summary>
        private void OnZoomResetRequestedCommand(EmptyCommandArgument parameter)
        {
            this.autoScaleRequested = true;
            this.UpdateMostTopRightAndLeft();
            this.OnZoomResetRequested();
            if (IsPluginExtensionEnabled)
            {
                this.PluginExtensionViewModel.IsAutoScaled = false;
            }
        }

        private void OnZoomResetRequested()
        {
            if (ZoomResetRequested != null)
            {
                ZoomResetRequested(this, new EventArgs());
            }
        }

        private bool OnZoomResetRequestedCommandCanExecute(EmptyCommandArgument parameter)
        {
            return ZoomResetAndAutoScaleRequested();
        }

        public event EventHandler ZoomResetRequested;

        public RalsatraCommand AutoScaleRequestedCommand { get; private set; }

        private void OnAutoScaleRequestedCommand(EmptyCommandArgument parameter)
        {
            this.ResetAutoScale();
        }

        private void OnAutoScaleRequested()
        {
            if (AutoScaleRequested != null)
            {
                AutoScaleRequested(this, new EventArgs());
            }
        }

        private bool OnAutoScaleRequestedCommandCanExecute(EmptyCommandArgument parameter)
        {
            return ZoomResetAndAutoScaleRequested();
        }

        /// <summary>
        /// Fits the bounds to the data, raises AutoScaleRequested, and sets the extension's
        /// IsAutoScaled so a later switch runs auto-scale.
        /// </summary>
        private void ResetAutoScale()
        {
            this.autoScaleRequested = false;
            this.UpdateMostTopRightAndLeft();
            this.OnAutoScaleRequested();
            if (IsPluginExtensionEnabled)
            {
                this.PluginExtensionViewModel.IsAutoScaled = true;
            }
        }

        public event EventHandler AutoScaleRequested;

        public RalsatraCommand ChangeGraphSelectionCommand { get; private set; }

        /// <summary>
        /// Only an unselected graph acts: it selects itself, which publishes its data, then
        /// broadcasts so the other graphs deselect.
        /// </summary>
        private void OnChangeGraphSelection(EmptyCommandArgument parameter)
        {
            if (!this.IsGraphSelected)
            {
                this.IsGraphSelected = true;
                this.eventAggregator.GetEvent<GraphSelectionChangedEvent>().Publish(
                    new GraphSelectionChangedEventArgs(this));
            }
        }

        public RalsatraParameterCommand<double> UpdateButtonsVisibilityCommand { get; private set; }

        private void OnUpdateButtonsVisibility(double actualWidth)
        {
        }

        public RalsatraCommand ChangeZoomAfterContextSelectionCommand { get; private set; }

        /// <summary>
        /// Fits the bounds to the data like auto-scale, but raises no event and leaves the
        /// extension's IsAutoScaled unchanged.
        /// </summary>
        private void OnChangeZoomAfterContextSelection(EmptyCommandArgument args)
        {
            this.autoScaleRequested = false;
            this.UpdateMostTopRightAndLeft();
        }

        /// <summary>
        /// Only a first changed object whose entity is a bool is used; any other payload is
        /// ignored.
        /// </summary>
        private void OnMaximizedChanged(DataChangedEventArgs obj)
        {
            if (obj.DataChangedObjects == null || obj.DataChangedObjects.Count < 1
                || !(obj.DataChangedObjects[0].Entity is bool))
            {
                return;
            }

            this.IsAnyWindowMaximized = (bool)obj.DataChangedObjects[0].Entity;
        }
    }
}
