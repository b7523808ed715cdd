/*
 * Presents the genotype result rows of an HRM analysis for a tube table and keeps an all-tubes
 * selection checkbox in step with the tubes' own IsSelected flags. Rows and tubes are both read
 * from the analysis controller, skipping samples of type NotInUse; tubes come only from the
 * experiment's first run. While active, the view model listens to those tubes' PropertyChanged
 * events, to analysis-finished events and to genotype-changed events for its own controller. Each
 * of these leads to re-raised property notifications, a refresh of the rows' genotype data, or a
 * new analysis run.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.Common.Extensions;
using Dalsario.Common.Events;
using Dalsario.HRMPlugin.Controller;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.ObjectModel.Experiment;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Dalsario.HRMPlugin.Events;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// This class has all properties which are needed for MRM Tube Results Table view.
    /// </summary>
    public class HRMGenotypesTubeTableResultViewModel : ViewModelBase, IHRMGenotypesTubeTableResultViewModel
    {
        #region Members

        private readonly IHRMPluginAnalysisController _analysisController;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Set only while the AllTubesSelected setter changes every tube, so the per-tube handler
        /// stays quiet and a single selection-finished event is published instead of one per tube.
        /// </summary>
        private bool _disableTubeSelectionChangeNotification;
        /// <summary>
        /// Set as a side effect each time the row list is built, to whether it had any rows;
        /// OnAnalysisFinised reloads all bindings only while this is false.
        /// </summary>
        private bool _isPopulated;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for HRMGenotypesTubeTableResultViewModel.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="analysisController"></param>
        public HRMGenotypesTubeTableResultViewModel(IUnityContainer container, IEventAggregator eventAggregator, IHRMPluginAnalysisController analysisController)
            : base(container)
        {
            _eventAggregator = eventAggregator;
            _analysisController = analysisController;
            _isPopulated = false;
        }

        #endregion

        #region Properties

        public Dalsario.ObjectModel.Experiment.Experiment Experiment
        {
            get
            {
                return null == _analysisController ? null : _analysisController.Experiment;
            }
        }

        /// <summary>
        /// Each read builds a new collection from the analysis, so bindings see current data only
        /// after a change notification for this property, and adding to or removing from the
        /// returned collection does not alter the analysis.
        /// </summary>
        public ObservableCollection<Dalsario.HRMPlugin.ObjectModel.HRMGenotypesTubeResult> HRMGenotypesTubeResults
        {
            get
            {
                return GetTubeResultExceptNotInUse();
            }
        }

        /// <summary>
        /// Reacts only to IsSelected changes: the checkbox state is recomputed and a
        /// selection-finished event is published once per tube change.
        /// </summary>
        private void OnTubeResultsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (_disableTubeSelectionChangeNotification) return; // in case change of each selection
            if (propertyChangedEventArgs.PropertyName.Equals("IsSelected"))
            {
                RaisePropertyChanged(PropertyHelper.GetPropertyName<HRMGenotypesTubeTableResultViewModel>(vm => vm.AllTubesSelected));
                _eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
            }
        }

        /// <summary>
        /// True - IF SampleType is NOT "NotInUse", AND there is at least ONE entry in BiologicalGroups
        /// </summary>
        public bool IsSampleGroupColumnVisible
        {
            get
            {
                return _analysisController.Experiment.Samples.Any(sample => sample.SampleType != SampleType.NotInUse && sample.BiologicalGroups != null && sample.BiologicalGroups.Count != 0);    
            }
        }

        /// <summary>
        /// Select/Unselect all Tubes
        /// </summary>
        public bool? AllTubesSelected
        {
            get
            {
                // Tristate result: with three tubes of which two are selected, neither All check
                // passes and null (indeterminate) is returned; an empty tube list also gives null.
                List<Tube> tubes = GetTubes();
                if (tubes.Count == 0) return null;

                if (tubes.All(t => t.IsSelected)) return true; //All have been selected
                if (tubes.All(t => !t.IsSelected)) return false;
                return null; //Indeterminate
            }
            set
            {
                // A null value, the checkbox's third state, changes nothing.
                if (value != null)
                {
                    var isSelected = value.Value;
                    var tubes = GetTubes();
                    _disableTubeSelectionChangeNotification = true;
                    tubes.ForEach(tube => tube.IsSelected = isSelected);
                    _eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                    // Cleared only after publishing, so the tube changes made above do not each
                    // publish their own event.
                    _disableTubeSelectionChangeNotification = false;
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Public method to reload tube summary results to display in the UI.
        /// </summary>
        public void ReloadTubeResult()
        {
            // Because HRMGenotypesTubeResults is rebuilt on every read, raising its notification
            // makes the view fetch a fresh list from the analysis.
            RaisePropertyChanged(PropertyHelper.GetPropertyName<HRMGenotypesTubeTableResultViewModel>(vm => vm.AllTubesSelected));
            RaisePropertyChanged(PropertyHelper.GetPropertyName<HRMGenotypesTubeTableResultViewModel>(vm => vm.HRMGenotypesTubeResults));
            RaisePropertyChanged(PropertyHelper.GetPropertyName<HRMGenotypesTubeTableResultViewModel>(vm => vm.IsSampleGroupColumnVisible));
        }

        /// <summary>
        /// Get the filtered acquisitions of the analysis.
        /// </summary>
        /// <returns></returns>
        public List<Acquisition> GetAcquisitions()
        {
            return _analysisController.GetFilteredAcquisitions();
        }

        #endregion

        #region Private method

        /// <summary>
        /// Create list of HRMMRMTubeResult
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<Dalsario.HRMPlugin.ObjectModel.HRMGenotypesTubeResult> GetTubeResultExceptNotInUse()
        {
            var tubeResult = new ObservableCollection<Dalsario.HRMPlugin.ObjectModel.HRMGenotypesTubeResult>();
            // With no controller or no analysis yet, an empty collection is returned and
            // _isPopulated is left unchanged.
            if (_analysisController == null || _analysisController.HRMPluginAnalysis == null) return tubeResult;

            foreach (var t in _analysisController.HRMPluginAnalysis.GenotypesTubeResults.Where(t => t.Tube.Sample.SampleType != SampleType.NotInUse))
            {
                tubeResult.Add(t);
            }
            // A list with only NotInUse samples counts as not populated, just like an empty one.
            _isPopulated = tubeResult.Count > 0;
            return tubeResult;
        }

        /// <summary>
        /// Get collection of tube for Array run
        /// </summary>
        /// <returns></returns>
        private List<Tube> GetTubes()
        {
            var runs = _analysisController.Experiment.Runs;
            // No runs, or a first run without tubes, yields an empty list; callers then subscribe
            // nothing and AllTubesSelected reports null.
            if (runs == null || runs.Count == 0 || runs[0].Tubes == null)
            {
                return new List<Tube>();
            }

            var tubes = runs[0].Tubes;
            return tubes.Where(t => t.Sample.SampleType != SampleType.NotInUse).ToList();
        }

        /// <summary>
        /// Every caller here passes an explicit name; without one, the compiler supplies the
        /// caller's member name.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Subscribe tube related event
        /// </summary>
        private void SubscribeForTubeChanges()
        {
            // Only the tubes present at this moment are hooked, so tubes added to the run later do
            // not update the checkbox.
            var tubes = GetTubes();
            foreach (var tube in tubes)
            {
                tube.PropertyChanged += OnTubeResultsPropertyChanged;
            }
        }

        /// <summary>
        /// Unsubcribe tube related event
        /// </summary>
        private void UnSubscribeForTubeChanges()
        {
            var tubes = GetTubes();
            foreach (var tube in tubes)
            {
                // Removes the handler from the tubes returned at call time; removing a handler
                // that was never attached has no effect.
                tube.PropertyChanged -= OnTubeResultsPropertyChanged;
            }
        }

        private void OnAnalysisFinised(AnalysisControllerArgs obj)
        {
            // The first analysis result to arrive while no rows exist triggers a full rebind;
            // after that, only the per-row genotype data is refreshed.
            if (!_isPopulated)
            {
                ReloadTubeResult();
                _isPopulated = true;
            }
            // This reads HRMGenotypesTubeResults again, which resets _isPopulated to whether the
            // rebuilt list has rows.
            RefreshGenotypeProperties();
        }

        /// <summary>
        /// Every deleted Genotype in the change set is removed from all rows, and a new analysis is
        /// then started once, whether or not anything was removed.
        /// </summary>
        private void OnGenotypeChanges(DataChangedEventArgs obj)
        {
            foreach (var info in obj.DataChangedObjects)
            {
                if (info.Operation == DataChangedOperation.Deleted)
                {
                    var genotype = info.Entity as Dalsario.HRMPlugin.ObjectModel.Genotype;
                    if (genotype == null) continue;

                    // The first change parameter is used as the acquisition point id that selects
                    // each row's per-target result.
                    RemoveGenotype(genotype, info.Parameters[0]);

                }
            }
            _analysisController.PerformAnalysisAsync();
        }

        private void RefreshGenotypeProperties()
        {
            foreach (var tubeResult in HRMGenotypesTubeResults)
            {
                tubeResult.ReloadGenotypeProperties();
            }
        }

        private void RemoveGenotype(Dalsario.HRMPlugin.ObjectModel.Genotype genotype, string acquisitionPointId)
        {
            foreach (var tubeResult in HRMGenotypesTubeResults)
            {
                var gcResult = tubeResult.GenotypesConfidencePerTargetResults[acquisitionPointId];
                // Only the first entry equal to the deleted genotype is removed from each row.
                var gc = gcResult.GenotypesConfidence.FirstOrDefault(g => g.Genotype.Equals(genotype));
                if (gc != null)
                {
                    gcResult.GenotypesConfidence.Remove(gc);
                }
            }
        }
        #endregion

        #region Overrides

        protected override void OnActivate()
        {
            base.OnActivate();

            SubscribeForTubeChanges();
            _eventAggregator.GetEvent<AnalysisFinishedEvent>().Subscribe(OnAnalysisFinised);
            // Delivered on the UI thread, with a weak subscriber reference, and filtered so only
            // changes raised for this view model's controller are handled.
            _eventAggregator.GetEvent<Events.GenotypeChangedEvent>().Subscribe(OnGenotypeChanges,
                ThreadOption.UIThread, false, args => args.ControllerId == _analysisController.UniqueId);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();

            // Mirrors OnActivate so that deactivated views stop reacting to tube, analysis and
            // genotype events.
            UnSubscribeForTubeChanges();
            _eventAggregator.GetEvent<AnalysisFinishedEvent>().Unsubscribe(OnAnalysisFinised);
            _eventAggregator.GetEvent<Events.GenotypeChangedEvent>().Unsubscribe(OnGenotypeChanges);
        }

        #endregion
    }
}
