namespace Dalsario.AnalysisLibrary.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The constructor and the state of the graph selector that the other parts of this class read
    /// but do not declare.
    /// </summary>
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region Fields

        /// <summary>Backing store of <see cref="IsNextButtonVisible"/>.</summary>
        private bool isNextButtonVisible;

        /// <summary>Backing store of <see cref="IsBackButtonVisible"/>.</summary>
        private bool isBackButtonVisible;

        /// <summary>Backing store of <see cref="IsTargetComboVisible"/>.</summary>
        private bool isTargetComboVisible;

        /// <summary>Backing store of <see cref="IsTargetsTextVisible"/>.</summary>
        private bool isTargetsTextVisible;

        /// <summary>Backing store of <see cref="IsCurveTypeVisible"/>.</summary>
        private bool isCurveTypeVisible;

        /// <summary>Backing store of <see cref="XAxisLabel"/>.</summary>
        private string xAxisLabel;

        /// <summary>Backing store of <see cref="XAxisUnitLabel"/>.</summary>
        private string xAxisUnitLabel;

        /// <summary>Backing store of <see cref="YAxisLabel"/>.</summary>
        private string yAxisLabel;

        /// <summary>Backing store of <see cref="TargetsToDisplay"/>.</summary>
        private ObservableCollection<Target> targetsToDisplay;

        /// <summary>Backing store of <see cref="SelectedTargetsName"/>.</summary>
        private string selectedTargetsName;

        /// <summary>Backing store of <see cref="MostRightTop"/>.</summary>
        private Point mostRightTop;

        /// <summary>Backing store of <see cref="MostLeftBottom"/>.</summary>
        private Point mostLeftBottom;

        /// <summary>Backing store of <see cref="IsGraphSelected"/>.</summary>
        private bool isGraphSelected;

        /// <summary>Backing store of <see cref="ThresholdInfoFormat"/>.</summary>
        private string thresholdInfoFormat;

        /// <summary>Backing store of <see cref="ShowThreshold"/>.</summary>
        private bool showThreshold;

        /// <summary>Backing store of <see cref="LeftThresholdInfoFormat"/>.</summary>
        private string leftThresholdInfoFormat;

        /// <summary>Backing store of <see cref="ShowLeftThreshold"/>.</summary>
        private bool showLeftThreshold;

        /// <summary>Backing store of <see cref="IsLogarithmicScaleDown"/>.</summary>
        private bool isLogarithmicScaleDown;

        /// <summary>Backing store of <see cref="IsLinearScaleDown"/>.</summary>
        private bool isLinearScaleDown;

        /// <summary>Backing store of <see cref="IsReplicateMeanDown"/>.</summary>
        private bool isReplicateMeanDown;

        /// <summary>Backing store of <see cref="IsGeneExpressionActive"/>.</summary>
        private bool isGeneExpressionActive;

        /// <summary>Threshold label format shown for the Cq threshold of normalized data.</summary>
        private string rightThresholdInfoTextFormat;

        /// <summary>Threshold label format shown for the left (start cycle) threshold of normalized data.</summary>
        private string leftThresholdInfoTextFormat;

        /// <summary>Threshold label format shown for the peak threshold of melt peaks.</summary>
        private string meltTemperatureThresholdInfoTextFormat;

        /// <summary>Threshold label format shown for the temperature threshold of melt peaks.</summary>
        private string leftMeltTemperatureThresholdInfoTextFormat;

        /// <summary>Set when the target assignment changed, so the next analysis rebuilds raw and melt curves.</summary>
        private bool isAssignedTargetsUpdated;

        /// <summary>True after a manual zoom reset; auto scale, the replicate toggle and a context selection clear it.</summary>
        private bool isZoomReset;

        /// <summary>Backing store of <see cref="ZoomResetRequestedCommand"/>.</summary>
        private RalsatraCommand zoomResetRequestedCommand;

        /// <summary>Backing store of <see cref="AutoScaleRequestedCommand"/>.</summary>
        private RalsatraCommand autoScaleRequestedCommand;

        /// <summary>Backing store of <see cref="ChangeGraphSelectionCommand"/>.</summary>
        private RalsatraCommand changeGraphSelectionCommand;

        /// <summary>Backing store of <see cref="ReplicateMeanCommand"/>.</summary>
        private RalsatraCommand replicateMeanCommand;

        /// <summary>Handlers of <see cref="ZoomResetRequested"/>.</summary>
        private EventHandler zoomResetRequestedHandlers;

        /// <summary>Handlers of <see cref="AutoScaleRequested"/>.</summary>
        private EventHandler autoScaleRequestedHandlers;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphSelectorViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="curveTypes">The curve types that can be chosen, in the order they are offered.</param>
        /// <param name="initiallySelectedCurveType">The curve type shown first.</param>
        public GraphSelectorViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IDispatcher dispatcher,
            IEnumerable<CurveType> curveTypes,
            CurveType initiallySelectedCurveType)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.dispatcher = dispatcher;

            this.curvesAvailableForAddition = new Dictionary<CurveType, Dictionary<SelectableTarget, ObservableCollection<CurveData>>>();
            this.availableTargets = new ObservableCollection<SelectableTarget>();
            this.targetsToDisplay = new ObservableCollection<Target>();
            this.displayedCurveData = new ObservableCollection<CurveData>();
            this.selectedTargetsName = ConstantValues.EmptySymbol;

            // The initially selected type is stored directly: its setter publishes events that need an analysis controller.
            this.availableCurveTypes = new ObservableCollection<SelectableCurveType>(curveTypes.Select(curveType => new SelectableCurveType(curveType)));
            this.selectedCurveType = this.availableCurveTypes.FirstOrDefault(sct => sct.IsCurveType(initiallySelectedCurveType));
            if (this.selectedCurveType == null)
            {
                this.selectedCurveType = new SelectableCurveType(initiallySelectedCurveType);
                this.availableCurveTypes.Add(this.selectedCurveType);
            }

            this.selectedCurveType.IsSelected = true;

            this.rightThresholdInfoTextFormat = ConstantValues.GetThresholdLineFormat(ConstantValues.CqThresholdDecimalDigits);
            this.leftThresholdInfoTextFormat = ConstantValues.GetThresholdLineFormat(ConstantValues.CqStartCycleDecimalDigits);
            this.meltTemperatureThresholdInfoTextFormat = ConstantValues.GetThresholdLineFormat(ConstantValues.MeltPeakThresholdDecimalDigits);
            this.leftMeltTemperatureThresholdInfoTextFormat = ConstantValues.GetThresholdLineFormat(ConstantValues.MeltTemperatureThresholdDecimalDigits);

            this.scaleRepresentation = ScaleRepresentation.Linear;
            this.isLinearScaleDown = true;
            this.isCurveTypeVisible = true;
            this.isTargetComboVisible = true;

            if (initiallySelectedCurveType == CurveType.MeltCurve || initiallySelectedCurveType == CurveType.MeltPeak)
            {
                this.ChangeLabelsForMeltPeakAndMeltCurve();
                this.yAxisLabel = initiallySelectedCurveType == CurveType.MeltPeak ? Labels.GraphSelector_Derivative : Labels.GraphSelector_Fluorescence;
            }
            else
            {
                this.ChangeCommonLabelsForRawAndNormalizedData();
            }

            this.UpdateThresholdsVisibility();
            this.ChangeThresholdsFormat();
            this.CreateLocalCommands();
        }

        #endregion
    }
}
