namespace Dalsario.HRMPlugin.Dialogs
{
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Common.Events;
    using Dalsario.HRMPlugin.ContainerObject;
    using Dalsario.HRMPlugin.Controller;
    using Dalsario.HRMPlugin.Events;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The expander of the analysis parameters that edits the two normalization regions (start and
    /// end) of the target selected in the parameters. The values are written through the controller
    /// (<see cref="NormalizationRegionContainer"/>), which validates the regions and normalizes the
    /// target's curves again.
    /// </summary>
    public class NormalizationRegionExpanderViewModel : ViewModelBase, INormalizationRegionExpanderViewModel
    {
        /// <summary>
        /// The analysis controller.
        /// </summary>
        private readonly IHRMPluginAnalysisController analysisController;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// The target selected in the analysis parameters.
        /// </summary>
        private Target selectedTarget;

        /// <summary>
        /// The region of the selected target.
        /// </summary>
        private NormalizationRegionContainer normalizationRegion;

        /// <summary>
        /// Whether the expander is open.
        /// </summary>
        private bool analysisExpanderIsExpanded;

        /// <summary>
        /// Initializes a new instance of the <see cref="NormalizationRegionExpanderViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="analysisController">The HRM analysis controller.</param>
        public NormalizationRegionExpanderViewModel(IUnityContainer container, IEventAggregator eventAggregator, IHRMPluginAnalysisController analysisController)
            : base(container)
        {
            this.analysisExpanderIsExpanded = true;
            this.eventAggregator = eventAggregator;
            this.analysisController = analysisController;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the expander is open; it is shown closed while
        /// there is nothing to edit (run not finished or no HRM target).
        /// </summary>
        public virtual bool AnalysisExpanderIsExpanded
        {
            get
            {
                return this.analysisExpanderIsExpanded && this.IsEnabled;
            }

            set
            {
                if (this.analysisExpanderIsExpanded != value)
                {
                    this.analysisExpanderIsExpanded = value;
                    this.OnPropertyChanged(() => this.AnalysisExpanderIsExpanded);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the regions can be edited: the run has finished with
        /// enough fluorescence and there is a target to analyse.
        /// </summary>
        public virtual bool IsEnabled
        {
            get
            {
                return this.analysisController.RunFinishedAndEnoughFluorescence &&
                       this.analysisController.GetFilteredTargets().Any();
            }
        }

        /// <summary>
        /// Gets the normalization region of the selected target (null when it has none yet).
        /// </summary>
        public NormalizationRegionContainer NormalizationRegion
        {
            get
            {
                return this.normalizationRegion;
            }

            private set
            {
                if (this.normalizationRegion != value)
                {
                    this.normalizationRegion = value;
                    this.OnPropertyChanged(() => this.NormalizationRegion);
                }
            }
        }

        /// <summary>
        /// Gets the smallest gap (°C) allowed between the start and the end region of the selected target.
        /// </summary>
        public double MinimumGapBetweenRegions
        {
            get
            {
                return this.analysisController.GetNormalizationRegionValidationService().GetMinimumGapBetweenRegions(this.selectedTarget);
            }
        }

        /// <summary>
        /// Subscribes to the target selection, the refresh after the run and the parameter changes.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.eventAggregator.GetEvent<SelectedTargetChangedEvent>().Subscribe(this.OnSelectedTargetChanged);
            this.eventAggregator.GetEvent<AfterFinishRefreshDataEvent>().Subscribe(this.OnAfterFinishRefreshData, ThreadOption.PublisherThread, false, args => args.ControllerId == this.analysisController.ExperimentControllerId);
            this.eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(this.OnAnalysisParameterDataChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.analysisController.UniqueId);
        }

        /// <summary>
        /// Unsubscribes the handlers of <see cref="OnPrepare"/>.
        /// </summary>
        protected override void OnRelease()
        {
            base.OnRelease();
            this.eventAggregator.GetEvent<SelectedTargetChangedEvent>().Unsubscribe(this.OnSelectedTargetChanged);
            this.eventAggregator.GetEvent<AfterFinishRefreshDataEvent>().Unsubscribe(this.OnAfterFinishRefreshData);
            this.eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(this.OnAnalysisParameterDataChanged);
        }

        /// <summary>
        /// Refreshes the state shown when the page is activated.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.UpdateNormalizationRegion();
            this.OnPropertyChanged(() => this.AnalysisExpanderIsExpanded);
            this.OnPropertyChanged(() => this.IsEnabled);
        }

        /// <summary>
        /// Shows the region of the newly selected target.
        /// </summary>
        /// <param name="argument">The selected target.</param>
        private void OnSelectedTargetChanged(SelectedTargetChangedEventArgument argument)
        {
            this.selectedTarget = argument == null ? null : argument.Target;
            this.UpdateNormalizationRegion();
            this.OnPropertyChanged(() => this.MinimumGapBetweenRegions);
        }

        /// <summary>
        /// After the run the regions are created; show the one of the selected target.
        /// </summary>
        /// <param name="arguments">The (empty) list of changes.</param>
        private void OnAfterFinishRefreshData(DataChangedEventArgs arguments)
        {
            this.UpdateNormalizationRegion();
            this.OnPropertyChanged(() => this.AnalysisExpanderIsExpanded);
            this.OnPropertyChanged(() => this.IsEnabled);
        }

        /// <summary>
        /// A region value set through the controller (e.g. by dragging it in the graph) is shown here too.
        /// </summary>
        /// <param name="arguments">The changed objects.</param>
        private void OnAnalysisParameterDataChanged(DataChangedEventArgs arguments)
        {
            if (this.NormalizationRegion == null)
            {
                return;
            }

            foreach (var changedObject in arguments.DataChangedObjects.Where(c => ReferenceEquals(c.Entity, this.NormalizationRegion.NormalizationRegion)))
            {
                var isValidPropertyName = PropertyHelper.GetPropertyName((NormalizationRegionContainer n) => n.IsNormalizationRegionValid);
                this.NormalizationRegion.RaisePropertiesChanged(changedObject.Parameters.Concat(new[] { isValidPropertyName }).ToList());
            }
        }

        /// <summary>
        /// Wraps the region of the selected target for editing.
        /// </summary>
        private void UpdateNormalizationRegion()
        {
            var analysis = this.analysisController.HRMPluginAnalysis;
            NormalizationRegionGroup group = analysis == null || this.selectedTarget == null
                ? null
                : analysis.NormalizationRegionGroup.FirstOrDefault(g => g.Target.Equals(this.selectedTarget));

            if (group == null)
            {
                this.NormalizationRegion = null;
            }
            else if (this.NormalizationRegion == null || !ReferenceEquals(this.NormalizationRegion.NormalizationRegion, group.NormalizationRegion))
            {
                this.NormalizationRegion = new NormalizationRegionContainer(group.NormalizationRegion, this.analysisController);
            }
        }
    }
}
