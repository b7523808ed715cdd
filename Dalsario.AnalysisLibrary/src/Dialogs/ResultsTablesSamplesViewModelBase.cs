/*
 * Presents quantitative analysis results as a selectable table, with one row per sample and
 * results grouped by acquisition. Assigning BasicAnalysisBase sets SampleResults, which rebuilds
 * SamplesResultsUnion and Acquisitions through the aggregation service that subclasses supply. The
 * view model watches the analysis object, the results collection and every union row, so that
 * changes in any of them reach the table and the tri-state AllRecordsSelected flag. Activation
 * forces a rebuild, deactivation clears the pending-change flags, and release detaches the
 * handlers from the rows.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// Base ViewModel class for tabular views with sample selection capabilities.
    /// </summary>
    public abstract class ResultsTablesSamplesViewModelBase : ViewModelBase, IResultsTablesSamplesViewModelBase
    {
        #region Fields

        /// <summary>
        /// Publishes the start and finish events that bracket a bulk change of the selected state.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// A basic quantitative analysis results wrapper.
        /// </summary>
        private BasicQuantificationAnalysisBase _basicAnalysisBase;

        /// <summary>
        /// A collection of all samples data.
        /// </summary>
        private ObservableCollection<SampleResults> _sampleResults;

        /// <summary>
        /// Is model a caller enabled
        /// </summary>
        private bool _isViewModelEnabled;

        /// <summary>
        /// Is sample results changed
        /// </summary>
        private bool _isSampleResultChanged;

        /// <summary>
        /// Experiment reference.
        /// </summary>
        private Experiment _experiment;

        /// <summary>
        /// Tri-state flag shared by the bulk-select setter and every handler that recomputes it
        /// from the rows; it starts as null before any rows exist.
        /// </summary>
        private bool? _allRecordsSelected;

        private List<Acquisition> _acquisitions;

        /// <summary>
        /// Rows shown by the table, filled only by UnionSampleResults and read by the filtered,
        /// sorted view.
        /// </summary>
        private ObservableCollection<SampleResultsUnion<SampleResults>> _sampleResultsUnion;

        /// <summary>
        /// Set once a row has been subscribed in UnionSampleResults, so DeregisterUnionResults only
        /// walks the rows when handlers may be attached.
        /// </summary>
        private bool _isUnionTracked;

        /// <summary>
        /// True while AllRecordsSelected pushes one value to every row, so
        /// ResultsUnion_PropertyChanged ignores the per-row notifications this causes.
        /// </summary>
        private bool _updating;

        #endregion

        #region Properties

        /// <summary>
        /// Supplied by the subclass; turns flat sample results into union rows plus their
        /// acquisitions, and recomputes aggregates when a row's selection changes.
        /// </summary>
        public abstract IResultsAggregationService SampleGroupAggregationService { get; set; }
        public abstract ISamplesDynamicColumnsBuilder DynamicColumnBuilder { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsTablesSamplesViewModelBase"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator class used for subscribing to published events.</param>
        /// <param name="container">A Unity container.</param>
        protected ResultsTablesSamplesViewModelBase(IEventAggregator eventAggregator, IUnityContainer container)
            : base(container)
        {
            _eventAggregator = eventAggregator;
            _allRecordsSelected = null;
            // The constructor assigns the fields directly, so
            // SamplesResultsUnion_CollectionChanged is not attached to this initial collection;
            // UnionSampleResults subscribes each row it adds itself.
            _acquisitions = new List<Acquisition>();
            _sampleResultsUnion = new ObservableCollection<SampleResultsUnion<SampleResults>>();
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Marks the view model enabled before the rebuild, so UpdateSampleResults passes its
            // gate even when no change is pending.
            _isViewModelEnabled = true;
            UpdateSampleResults();

            // The filtered view is a deferred query and has no collection event of its own, so the
            // view is told to query it again.
            OnPropertyChanged("FilteredSamplesResultsUnion");
        }

        protected override void OnDeactivate()
        {
            _isViewModelEnabled = false;
            // Drops any pending change; the next activation rebuilds anyway.
            _isSampleResultChanged = false;

            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // Detaches this view model from every row, so rows that live on no longer call back
            // into it.
            DeregisterUnionResults();

            base.OnRelease();
        }

        public Experiment Experiment
        {
            get { return _experiment; }
            protected set
            {
                if (_experiment != value)
                {
                    _experiment = value;
                    OnPropertyChanged("Experiment");
                }
            }
        }

        /// <summary>
        /// Gets the empty symbol for the undefined values.
        /// </summary>
        public virtual string EmptySign
        {
            get
            {
                return ConstantValues.EmptySymbol;
            }
        }

        public virtual bool? AllRecordsSelected
        {
            get { return _allRecordsSelected; }
            set
            {
                if (_allRecordsSelected != value)
                {
                    // Null, for example from a tri-state check box cycling to its indeterminate
                    // state, counts as deselect all. The comparison above uses the raw value, so
                    // going from false to null still runs the update and stores false.
                    var nonNullableValue = value ?? false;
                    _allRecordsSelected = nonNullableValue;

                    try
                    {
                        // With the flag raised, each row's SelectedState change is ignored by
                        // ResultsUnion_PropertyChanged, so the aggregate is not recalculated once
                        // per row. The finally block lowers the flag even if a row throws.
                        _updating = true;
                        UpdateTubesSelectedState(nonNullableValue);
                    }
                    finally
                    {
                        _updating = false;
                    }
                    OnPropertyChanged("AllRecordsSelected");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "This list should not be made read only because it will change several time and this changes need to be notified.")]
        public virtual List<Acquisition> Acquisitions
        {
            get { return _acquisitions; }
            set
            {
                if (_acquisitions != null)
                {
                    _acquisitions = value;
                    OnPropertyChanged("Acquisitions");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "This collection should not be made read only because it will change several time and this changes need to be notified.")]
        public ObservableCollection<SampleResultsUnion<SampleResults>> SamplesResultsUnion
        {
            get
            {
                return _sampleResultsUnion;
            }
            set
            {
                if (_sampleResultsUnion != value)
                {
                    if (_sampleResultsUnion != null)
                    {
                        _sampleResultsUnion.CollectionChanged -= SamplesResultsUnion_CollectionChanged;
                    }

                    _sampleResultsUnion = value;

                    if (_sampleResultsUnion != null)
                    {
                        _sampleResultsUnion.CollectionChanged += SamplesResultsUnion_CollectionChanged;
                    }

                    OnPropertyChanged("SamplesResultsUnion");
                    OnPropertyChanged("FilteredSamplesResultsUnion");
                }
            }
        }

        public IEnumerable<SampleResultsUnion<SampleResults>> FilteredSamplesResultsUnion
        {
            get
            {
                // Drops quantification standards, then orders rows by the lowest tube position
                // found in any of their acquisition groups. Example: groups holding positions {5,
                // 3} and no tubes give min(3, int.MaxValue) = 3, so that row sorts before a row
                // whose lowest position is 4. A row whose groups all hold no tubes sorts last, and
                // Min throws if a row has no acquisition groups at all.
                var changes = SamplesResultsUnion.Where(sru => sru.Sample.SampleType != SampleType.QuantificationStandard).OrderBy(sampleResultsUnion =>
                    sampleResultsUnion.AcquisitionGroupResults.Min(
                        x =>
                        {
                            return x.Value.GroupedTubes.Count > 0 ? x.Value.GroupedTubes.Min(t => t.Position) : int.MaxValue;
                        })
                    );

                // The query is lazy and runs again each time the view enumerates it.
                return changes;
            }
        }


        /// <summary>
        /// Gets or sets a <see cref="BasicQuantificationAnalysisBase"/> data container.
        /// </summary>
        public virtual BasicQuantificationAnalysisBase BasicAnalysisBase
        {
            get
            {
                return _basicAnalysisBase;
            }

            set
            {
                if (_basicAnalysisBase != value)
                {
                    // The handler is moved from the old analysis object to the new one, so only
                    // the current object can replace SampleResults.
                    if (_basicAnalysisBase != null)
                    {
                        _basicAnalysisBase.PropertyChanged -= OnBasicAnalysisBasePropertyChanged;
                    }

                    _basicAnalysisBase = value;
                    // Runs before the handler is attached, so a null analysis clears the results
                    // while the rows built from the old results remain.
                    SampleResults = _basicAnalysisBase == null ? null : _basicAnalysisBase.AnalysisSampleResults;

                    if (_basicAnalysisBase != null)
                    {
                        _basicAnalysisBase.PropertyChanged += OnBasicAnalysisBasePropertyChanged;
                    }

                    OnPropertyChanged("BasicAnalysisBase");
                }
            }
        }

        /// <summary>
        /// Gets or sets a samples data.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification =
                "This collection should not be made read only because it will change several time and this changes need to be notified.")]
        public ObservableCollection<SampleResults> SampleResults
        {
            get
            {
                return _sampleResults;
            }

            set
            {
                if (_sampleResults != value)
                {
                    if (_sampleResults != null)
                    {
                        // The collection-changed handler follows the current collection only, so
                        // edits to a replaced collection no longer cause rebuilds.
                        _sampleResults.CollectionChanged -= OnSampleResultsCollectionChanged;
                    }

                    _sampleResults = value;

                    if (_sampleResults != null)
                    {
                        _sampleResults.CollectionChanged += OnSampleResultsCollectionChanged;
                        // Marks the results as changed, then rebuilds at once whether or not the
                        // view is active. The flag stays set until the next UpdateSampleResults,
                        // which rebuilds again.
                        _isSampleResultChanged = true;

                        UnionSampleResults(_sampleResults);
                    }

                    // Assigning null skips the rebuild, so the rows and acquisitions built from
                    // the previous results remain.
                    OnPropertyChanged("SampleResults");
                }
            }
        }

        /// <summary>
        /// Reacts on sample results collection change.
        /// </summary>
        /// <param name="sender">An event source.</param>
        /// <param name="e">Event data containing index and quantification data.</param>
        protected virtual void OnSampleResultsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Setting the flag first lets UpdateSampleResults rebuild even while the view model is
            // deactivated.
            _isSampleResultChanged = true;

            UpdateSampleResults();
        }

        /// <summary>
        /// Reacts on basic analysis base changing. Mainly recreated to react on sample results changing.
        /// </summary>
        /// <param name="sender">A sender object.</param>
        /// <param name="e">Event arguments containing property name.</param>
        protected virtual void OnBasicAnalysisBasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to AnalysisSampleResults matters; the SampleResults setter then swaps
            // the collection subscription and rebuilds.
            if (e.PropertyName == "AnalysisSampleResults")
            {
                SampleResults = _basicAnalysisBase == null ? null : _basicAnalysisBase.AnalysisSampleResults;
            }
        }

        /// <summary>
        /// Updates the sample result data container.
        /// </summary>
        protected virtual void UpdateSampleResults()
        {
            // Skips the rebuild only when the view is inactive and nothing changed; either
            // condition alone is enough to rebuild.
            if (!_isViewModelEnabled && !_isSampleResultChanged)
            {
                return;
            }

            UnionSampleResults(SampleResults);

            // Cleared after the rebuild, so a later activation with no new change still rebuilds
            // through the enabled flag.
            _isSampleResultChanged = false;
        }

        /// <summary>
        /// Organize samples data representation by sample and acquisition group.
        /// </summary>
        /// <param name="results">Results to organize.</param>
        protected virtual void UnionSampleResults(ObservableCollection<SampleResults> results)
        {
            // Handlers come off the old rows before Clear, since clearing the collection raises
            // Reset with no old items.
            DeregisterUnionResults();
            SamplesResultsUnion.Clear();
            Acquisitions.Clear();

            if (results == null)
            {
                return;
            }
            List<Acquisition> acquisitions;
            // The service returns the rows and fills the acquisition list through the out
            // parameter; if either is null the table stays empty and the select-all flag keeps its
            // old value.
            var unionedResults = SampleGroupAggregationService.UnionSampleResults(results, out acquisitions);
            if (acquisitions != null && unionedResults != null)
            {
                Acquisitions.AddRange(acquisitions);

                foreach (var union in unionedResults)
                {
                    SamplesResultsUnion.Add(union);
                    union.PropertyChanged += ResultsUnion_PropertyChanged;
                    // Records that at least one row holds this view model's handler, which lets
                    // DeregisterUnionResults detach it later.
                    _isUnionTracked = true;
                }
                var selected = SamplesResultsUnion.Select(resultsUnion => resultsUnion.SelectedState).ToList();
                // Recomputed from the rows directly because _allRecordsSelected is written without
                // its setter, which would otherwise push the value back onto every row.
                _allRecordsSelected = EnumerableExtension.AllTrueOrFalse(selected);
                OnPropertyChanged("AllRecordsSelected");
            }
        }

        /// <summary>
        /// Unregister results union deregisters all property change event handlers from each results union.
        /// </summary>
        protected virtual void DeregisterUnionResults()
        {
            // The flag is tested once before the loop, so clearing it inside the loop still lets
            // every row be unsubscribed.
            if (_isUnionTracked)
            {
                foreach (var resultsUnion in SamplesResultsUnion)
                {
                    if (resultsUnion != null)
                    {
                        resultsUnion.PropertyChanged -= ResultsUnion_PropertyChanged;
                        _isUnionTracked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles properties change of each results union. 
        /// </summary>
        /// <param name="sender">A sender of a properties changed event.</param>
        /// <param name="e">A arguments of property that is changing.</param>
        protected virtual void ResultsUnion_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores notifications raised while AllRecordsSelected pushes a value to every row,
            // which avoids one aggregate update per row.
            if (_updating)
            {
                return;
            }
            if (e.PropertyName == "SelectedState")
            {
                // Null rows are skipped here, while the other recomputations in this class read
                // SelectedState on every row.
                var items = SamplesResultsUnion.Where(sampleResultsUnion => sampleResultsUnion != null).Select(sampleResultsUnion => sampleResultsUnion.SelectedState).ToList();
                _allRecordsSelected = EnumerableExtension.AllTrueOrFalse(items);
                // Hands the service the row that changed and the current analysis object so it can
                // recompute aggregated results for that row. A sender that is not a
                // SampleResultsUnion<SampleResults> arrives as null.
                SampleGroupAggregationService.UpdateAggregatedSampleResults(sender as SampleResultsUnion<SampleResults>, BasicAnalysisBase);
                OnPropertyChanged("AllRecordsSelected");
            }
        }

        /// <summary>
        /// Keeps row subscriptions in step with the collection when it is replaced through the
        /// property setter. Only items that are ResultsUnion&lt;SampleResults&gt; gain or lose the
        /// handler.
        /// </summary>
        private void SamplesResultsUnion_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var newUnion in e.NewItems)
                    {
                        var item = newUnion as ResultsUnion<SampleResults>;
                        if (item != null)
                        {
                            item.PropertyChanged += ResultsUnion_PropertyChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var newUnion in e.OldItems)
                    {
                        var item = newUnion as ResultsUnion<SampleResults>;
                        if (item != null)
                        {
                            item.PropertyChanged -= ResultsUnion_PropertyChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // For a replace, old items are unsubscribed before new ones are subscribed, so
                    // an item that is both removed and added keeps one handler.
                    foreach (var newUnion in e.OldItems)
                    {
                        var item = newUnion as ResultsUnion<SampleResults>;
                        if (item != null)
                        {
                            item.PropertyChanged -= ResultsUnion_PropertyChanged;
                        }
                    }

                    foreach (var newUnion in e.NewItems)
                    {
                        var item = newUnion as ResultsUnion<SampleResults>;
                        if (item != null)
                        {
                            item.PropertyChanged += ResultsUnion_PropertyChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // ObservableCollection.Clear raises Reset with OldItems set to null, so in
                    // that case this branch unsubscribes nothing.
                    if (e.OldItems != null)
                    {
                        foreach (var newUnion in e.OldItems)
                        {
                            var item = newUnion as ResultsUnion<SampleResults>;
                            if (item != null)
                            {
                                item.PropertyChanged -= ResultsUnion_PropertyChanged;
                            }
                        }
                    }
                    break;
            }
            // Every collection change ends by recomputing the select-all flag from all rows and
            // notifying the view.
            var selected = SamplesResultsUnion.Select(resultsUnion => resultsUnion.SelectedState).ToList();
            _allRecordsSelected = EnumerableExtension.AllTrueOrFalse(selected);
            OnPropertyChanged("AllRecordsSelected");
        }

        /// <summary>
        /// Updates states of a union sample results and a list of tubes.
        /// </summary>
        /// <param name="selectedState">A current selected state of the combined elements, Null means not all elements are 
        /// in the correct state true or false.</param>
        protected virtual void UpdateTubesSelectedState(bool selectedState)
        {
            try
            {
                // The start and finish events let listeners treat the following per-row changes as
                // one batch. The finally block publishes the finish event even if setting a row
                // throws.
                _eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
                foreach (var samplesResultsUnion in SamplesResultsUnion)
                {
                    // Each assignment raises the row's own change notification; when called from
                    // AllRecordsSelected the _updating flag makes this view model ignore them.
                    samplesResultsUnion.SelectedState = selectedState;
                }
            }
            finally
            {
                _eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
            }
        }
        #endregion
    }
}
