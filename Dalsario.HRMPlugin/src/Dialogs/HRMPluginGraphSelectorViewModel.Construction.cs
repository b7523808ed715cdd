namespace Dalsario.HRMPlugin.Dialogs
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Dalsario.Common.DataTypes;
    using Dalsario.Common.Extensions;
    using Dalsario.Common.Interfaces;
    using Dalsario.Common.ViewModel;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.HRMPlugin.Controller;
    using Dalsario.HRMPlugin.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The constructor of the HRM graph.
    /// </summary>
    public partial class HRMPluginGraphSelectorViewModel : ControlledViewModel<IHRMPluginAnalysisController>, IHRMPluginGraphSelectorViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HRMPluginGraphSelectorViewModel"/> class.
        /// The graph offers the given curve types and opens on <paramref name="activeTab"/>; a curve
        /// type it does not draw itself (the difference plot) is drawn by its plug-in extension,
        /// the view model registered as <see cref="IPluginExtensionViewModel"/>.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="analysisController">The HRM analysis controller.</param>
        /// <param name="graphCurveDataType">The curve types offered.</param>
        /// <param name="activeTab">The curve type shown first.</param>
        public HRMPluginGraphSelectorViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IHRMPluginAnalysisController analysisController,
            List<CurveDataType> graphCurveDataType,
            CurveDataType activeTab)
            : base(container, analysisController)
        {
            this.eventAggregator = eventAggregator;
            this.curveDataPerCurveTypePerTarget = new Dictionary<string, Dictionary<Target, ObservableCollection<CurveData>>>();
            this.availableTargets = new ObservableCollection<Target>();
            this.displayedCurveData = new ObservableCollection<CurveData>();

            this.CreateLocalCommands();

            this.selectableCurveTypes = new ObservableCollection<SelectableCurveDataType>(
                (graphCurveDataType ?? new List<CurveDataType>()).Select(curveType => new SelectableCurveDataType(curveType)));
            this.selectedCurveType = this.selectableCurveTypes.FirstOrDefault(s => activeTab != null && s.IsCurveType(activeTab)) ?? this.selectableCurveTypes.FirstOrDefault();
            if (this.selectedCurveType != null)
            {
                this.selectedCurveType.IsSelected = true;
            }

            this.isCurveTypeVisible = this.selectableCurveTypes.Count > 1;

            // The difference plot is the graph's plug-in extension: it is shown when its curve type is selected.
            this.pluginExtensionViewModel = container.ResolveWithController<IPluginExtensionViewModel, IHRMPluginAnalysisController>(analysisController);

            // Melt curves are drawn over the temperature; the raw curves show the normalization regions.
            this.ChangeLabelsForMeltPeakAndMeltCurve();
            var showsNormalizedData = this.selectedCurveType != null && this.selectedCurveType.IsCurveType(HRMCurveDataType.HRMNormData);
            this.yAxisLabel = showsNormalizedData ? Resources.Labels.GraphSelector_NormFluorescence : Dalsario.AnalysisLibrary.Resources.Labels.GraphSelector_Fluorescence;
            this.normalizationRegionVisible = this.selectedCurveType != null && this.selectedCurveType.IsCurveType(HRMCurveDataType.HRMData);
            this.yScale = ScaleRepresentation.Linear;

            this.Initialize();
        }
    }
}
