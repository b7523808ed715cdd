/*
 * Presents the samples table of a gene expression analysis by holding the analysis's replicates,
 * exposing a filtered view of them, and rerunning the relative quantity calculation when tube
 * selection changes. Selection changes arrive one sample at a time through the results unions'
 * SelectedState notifications, or in bulk through UpdateTubesSelectedState, which wraps its work
 * in started and finished events on the event aggregator. While prepared, this view model also
 * handles that finished event and starts another calculation. While active, it handles the
 * calculation-performed event by refiltering the replicates.
 */
namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;

    using GeneExpressionPlugin.Controller;
    using GeneExpressionPlugin.DataTypes;
    using GeneExpressionPlugin.ContainerObject;
    using GeneExpressionPlugin.Events;
    using GeneExpressionPlugin.Services;
    using GeneExpressionPlugin.Resources;
    using GeneExpressionPlugin.Common.Extensions;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Dialogs;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    public sealed partial class GeneExpressionSamplesTableViewModel : ResultsTablesSamplesViewModelBase, IGeneExpressionSamplesTableViewModel
    {
        /// <summary>
        /// Used for every subscribe, unsubscribe and publish call made in this class.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Awaited from three places: the finished-event handler, the SelectedState handler and the
        /// bulk selection update.
        /// </summary>
        private readonly IRelativeQuantityCalculationService quantityCalculationService;
        private readonly GeneExpressionAnalysis geneExpressionAnalysis;
        private readonly IConstantsService constantsService;

        /// <summary>
        /// Backing field for QuantificationAnalysisController, also read directly by
        /// ExperimentAcquisitions, which needs it to be non-null.
        /// </summary>
        private IGeneExpressionAnalysisController geneExpressionAnalysisController;
        private ObservableCollection<Replicate> replicates;
        private ObservableCollection<Replicate> filteredReplicates;
        private IResultsAggregationService resultsAggregationService;
        /// <summary>
        /// Created empty in the constructor; the private setter raises no change notification.
        /// </summary>
        private ObservableCollection<ReplicateContainer> replicatesContainer;

        public GeneExpressionSamplesTableViewModel(IUnityContainer container, IEventAggregator eventAggregator, IResultsAggregationService resultsAggregationService, IRelativeQuantityCalculationService quantityCalculationService, GeneExpressionAnalysis geneExpressionAnalysis, IGeneExpressionAnalysisController geneExpressionAnalysisController, IConstantsService constantsService)
            : base(eventAggregator, container)
        {
            // Fields and base properties are assigned before Replicates, whose setter runs
            // FilterRepliactes, so that call finds the controller, Experiment, aggregation service
            // and analysis already set.
            this.CreateLocalCommands();
            this.ReplicatesContainer = new ObservableCollection<ReplicateContainer>();

            this.DisplayName = Labels.ResultsTablesContainerView_SamplesHeader;

            this.eventAggregator = eventAggregator;
            this.geneExpressionAnalysis = geneExpressionAnalysis;
            this.quantityCalculationService = quantityCalculationService;
            this.constantsService = constantsService;
            this.SampleGroupAggregationService = resultsAggregationService;
            // Goes through the property so that Experiment is copied from the controller. A null
            // controller matches the field's starting null, so the setter returns early and raises
            // no notification.
            this.QuantificationAnalysisController = geneExpressionAnalysisController;
            this.BasicAnalysisBase = geneExpressionAnalysis;
            this.Replicates = geneExpressionAnalysis.Replicates;
        }

        public event EventHandler ReplicatesContainerUpdated;

        public override ISamplesDynamicColumnsBuilder DynamicColumnBuilder
        {
            get { return null; }
        }

        public override string EmptySign
        {
            // Resolved from the container on every read rather than taken from the
            // constantsService field.
            get { return this.Container.Resolve<IConstantsService>().EmptySymbol; }
        }

        public System.Collections.Generic.IList<Acquisition> ExperimentAcquisitions
        {
            get
            {
                // Reads through to the controller each time, so no copy of the list is kept here.
                return this.geneExpressionAnalysisController.ExperimentAcquisitions;
            }
        }

        public FloatingNumberFormat FloatingNumberFormat
        {
            // Fixed display settings: decimal notation with two decimal places.
            get { return FloatingNumberFormat.Decimal; }
        }

        public int NumberOfDecimals
        {
            get { return 2; }
        }

        public IGeneExpressionAnalysisController QuantificationAnalysisController
        {
            get { return this.geneExpressionAnalysisController; }
            set
            {
                // Reference check, so assigning the same controller again neither refreshes
                // Experiment nor raises a notification.
                if (this.geneExpressionAnalysisController == value)
                {
                    return;
                }

                this.geneExpressionAnalysisController = value;
                if (this.geneExpressionAnalysisController != null)
                {
                    this.Experiment = this.geneExpressionAnalysisController.Experiment;
                }
                this.OnPropertyChanged("QuantificationAnalysisController");
            }
        }

        public GeneExpressionAnalysis GeneExpressionAnalysis
        {
            get { return this.geneExpressionAnalysis; }
        }

        public ObservableCollection<Replicate> Replicates
        {
            get
            {
                return this.replicates;
            }
            set
            {
                // Same-instance assignments return early, so OnBasicAnalysisBasePropertyChanged
                // refilters only when the analysis supplies a different collection object.
                if (this.replicates == value)
                {
                    return;
                }

                this.replicates = value;
                // A null collection clears the filtered view instead of filtering. In both cases
                // FilteredReplicates notifies before Replicates does.
                if (this.replicates != null)
                {
                    this.FilterRepliactes();
                }
                else
                {
                    this.FilteredReplicates = null;
                }

                this.OnPropertyChanged("Replicates");
            }
        }

        public override IResultsAggregationService SampleGroupAggregationService
        {
            get { return this.resultsAggregationService; }
            set { this.resultsAggregationService = value; }
        }

        public ObservableCollection<Replicate> FilteredReplicates
        {
            get
            {
                return this.filteredReplicates;
            }
            // Changed only by filtering and by the Replicates setter; the reference check avoids
            // duplicate notifications.
            private set
            {
                if (this.filteredReplicates == value)
                {
                    return;
                }

                this.filteredReplicates = value;
                this.OnPropertyChanged("FilteredReplicates");
            }
        }

        public ObservableCollection<ReplicateContainer> ReplicatesContainer
        {
            get { return this.replicatesContainer; }
            private set { this.replicatesContainer = value; }
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Filters on every activation, because calculations that completed while inactive went
            // unheard. It then listens for new ones until OnDeactivate.
            this.FilterRepliactes();
            this.eventAggregator.GetEvent<RelativeQuantityCalculationPerformed>()
                .Subscribe(this.OnRelativeQuantityCalculationPerformed);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            this.eventAggregator.GetEvent<RelativeQuantityCalculationPerformed>().Unsubscribe(this.OnRelativeQuantityCalculationPerformed);
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // This subscription is tied to OnPrepare and OnRelease rather than to activation.
            this.eventAggregator.GetEvent<Dalsario.Infrastructure.Events.Process.UpdateTubeSelectionFinishedEvent>()
                .Subscribe(this.OnTubeUpdateFinishedAsync);
        }

        protected override void OnRelease()
        {
            this.eventAggregator.GetEvent<Dalsario.Infrastructure.Events.Process.UpdateTubeSelectionFinishedEvent>()
                .Unsubscribe(this.OnTubeUpdateFinishedAsync);

            base.OnRelease();
        }

        /// <summary>
        /// Being async void, the publish returns at the first await and the calculation finishes
        /// later. While prepared, this also runs after each bulk UpdateTubesSelectedState, which
        /// has already calculated once if FilteredReplicates was non-null.
        /// </summary>
        private async void OnTubeUpdateFinishedAsync(EmptyEventArgument obj)
        {
            await this.quantityCalculationService.AnalyzeRelativeQuantityAsync(this.Experiment, this.GeneExpressionAnalysis);
        }

        private void OnRelativeQuantityCalculationPerformed(EmptyEventArgument obj)
        {
            // Refilters after each completed calculation, but only while active.
            this.FilterRepliactes();
        }

        private void SubscribeForResultsUnionChanged()
        {
            // Attaches the handler to the unions currently in SamplesResultsUnion. It is paired
            // with the detach below around bulk updates, so each union's SelectedState change does
            // not start a calculation of its own.
            foreach (SampleResultsUnion<SampleResults> sampleResultsUnion in this.SamplesResultsUnion)
            {
                sampleResultsUnion.PropertyChanged += this.ResultsUnion_PropertyChanged;
            }
        }

        private void UnsubscribeForResultsUnionChanged()
        {
            foreach (SampleResultsUnion<SampleResults> sampleResultsUnion in this.SamplesResultsUnion)
            {
                sampleResultsUnion.PropertyChanged -= this.ResultsUnion_PropertyChanged;
            }
        }

        protected override async void ResultsUnion_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ResultsUnion_PropertyChanged(sender, e);

            // Only a SelectedState change starts a recalculation; all other property changes go to
            // the base handler alone. The name comes from an expression, so it follows a rename of
            // SelectedState.
            if (e.PropertyName == Ralsatra.ApplicationFramework.Foundation.Utility.PropertyHelper.GetPropertyName<TubesAggregationResults>(x => x.SelectedState))
            {
                await this.quantityCalculationService.AnalyzeRelativeQuantityAsync(this.Experiment, this.GeneExpressionAnalysis);
            }
        }

        protected override void OnBasicAnalysisBasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnBasicAnalysisBasePropertyChanged(sender, e);

            // Only the Replicates property is mirrored, and the setter's reference check decides
            // whether to refilter.
            if (e.PropertyName == "Replicates")
            {
                this.Replicates = this.GeneExpressionAnalysis.Replicates;
            }
        }

        protected override async void UpdateTubesSelectedState(bool selectedState)
        {
            // Order: detach handlers, run the base update, publish started, update each replicate,
            // calculate once, reattach, publish finished. For example, three filtered replicates
            // give three union lookups, up to three aggregation updates and one
            // AnalyzeRelativeQuantityAsync call, not one per SelectedState notification.
            this.UnsubscribeForResultsUnionChanged();
            base.UpdateTubesSelectedState(selectedState);

            this.eventAggregator.GetEvent<Dalsario.Infrastructure.Events.Process.UpdateTubeSelectionStartedEvent>()
                .Publish(EmptyEventArgument.Empty);

            // With no filtered replicates nothing is recalculated, but the handlers are attached
            // again and the finished event still follows the started one.
            if (this.FilteredReplicates != null)
            {
                // Each replicate's SampleResults must be a TubesAggregationResults, or the cast
                // below throws InvalidCastException.
                foreach (var replicate in FilteredReplicates)
                {
                    // Matched by Sample equality. With no match, aggregation is skipped but the
                    // replicate's state is still set.
                    var union = this.SamplesResultsUnion.FirstOrDefault(u => u.Sample.Equals(replicate.SampleResults.Sample));

                    if (union != null)
                    {
                        this.SampleGroupAggregationService.UpdateAggregatedSampleResults(union, this.BasicAnalysisBase);
                    }

                    ((TubesAggregationResults)replicate.SampleResults).SelectedState = selectedState;
                }

                // Awaited before the handlers are reattached and finished is published, so
                // listeners see finished only after this calculation has completed.
                await this.quantityCalculationService.AnalyzeRelativeQuantityAsync(this.Experiment, this.GeneExpressionAnalysis);
            }

            // Reattaches to the unions present at this point, which may differ from those detached
            // earlier.
            this.SubscribeForResultsUnionChanged();

            this.eventAggregator.GetEvent<Dalsario.Infrastructure.Events.Process.UpdateTubeSelectionFinishedEvent>()
                .Publish(EmptyEventArgument.Empty);
        }

        private void CreateLocalCommands()
        {
        }

        private void OnReplicatesContainerUpdated()
        {
            // Copied to a local so that an unsubscribe between the null check and the call cannot
            // leave a null delegate to invoke.
            EventHandler handler = this.ReplicatesContainerUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
