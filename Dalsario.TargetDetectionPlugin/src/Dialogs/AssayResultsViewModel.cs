/*
 * Keeps a list of rule results for the assays selected in the view, for one analysis controller.
 * Results come from the controller's analysis, filtered by assay id and assay validity, and are
 * sorted by tube position and then assay name. While the view model is active, selection changes
 * apply only the added or removed assays. A results-changed event for this controller rebuilds the
 * whole list. The event subscription lives from OnPrepare to OnRelease; the selection handler
 * lives from OnActivate to OnDeactivate.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold;
using Dalsario.TargetDetectionPlugin.Common.Extensions;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    public class AssayResultsViewModel : ViewModelBase, IAssayResultsViewModel
    {
        #region private fields

        private readonly IEventAggregator _eventAggregator;
        private readonly ObservableCollection<Assay> _selectedAssays;
        /// <summary>
        /// Supplies both the analysis whose results are listed and the UniqueId used to filter
        /// incoming events.
        /// </summary>
        private readonly ITargetDetectionAnalysisController _analysisController;
        private readonly ObservableCollection<AssayRuleResult> _assayRuleResults;
        private readonly IConstantsService _constantsService;

        #endregion
        #region constructor

        public AssayResultsViewModel(IUnityContainer container,
                                     IEventAggregator eventAggregator,
                                     IConstantsService constantsService,
                                     ITargetDetectionAnalysisController analysisController)
            : base(container)
        {
            DisplayName = "Assay Results";
            _eventAggregator = eventAggregator;
            _constantsService = constantsService;
            _analysisController = analysisController;
            _selectedAssays = new ObservableCollection<Assay>();
            _assayRuleResults = new ObservableCollection<AssayRuleResult>();
        }

        #endregion
        #region base class overrides

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The filter passes only events whose AnalysisControllerId matches this controller.
            // PublisherThread runs the rebuild on whatever thread publishes. false keeps only a
            // weak reference to the handler, and OnRelease unsubscribes it explicitly.
            _eventAggregator.GetEvent<TargetDetectionDataInResultsChanged>().Subscribe(
                OnTargetDetectionDataInResultsChanged,
                ThreadOption.PublisherThread,
                false,
               (args) => args.AnalysisControllerId == _analysisController.UniqueId);
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // The handler is attached before the rebuild so later selection changes are tracked.
            // The rebuild covers any changes made while the handler was detached.
            SelectedAssays.CollectionChanged += OnSelectedAssaysChanged;
            UpdateAssayResults();
        }

        protected override void OnDeactivate()
        {
            // While inactive, selection changes are not tracked; the full rebuild in the next
            // OnActivate catches up on them.
            SelectedAssays.CollectionChanged -= OnSelectedAssaysChanged;
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            _eventAggregator.GetEvent<TargetDetectionDataInResultsChanged>().Unsubscribe(OnTargetDetectionDataInResultsChanged);
            base.OnRelease();
        }

        #endregion
        #region data properties

        public ObservableCollection<Assay> SelectedAssays
        {
            get { return _selectedAssays; }
        }

        public ObservableCollection<AssayRuleResult> AssayRuleResults
        {
            get { return _assayRuleResults; }
        }

        #endregion
        #region private methods

        /// <summary>
        /// Applies only the delta of a selection change, then re-sorts, instead of rebuilding every
        /// result; a Reset carries no delta and rebuilds every result.
        /// </summary>
        private void OnSelectedAssaysChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                UpdateAssayResults();
                return;
            }
            // handle removed Assays
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var removedAssay = item as Assay;
                    if (removedAssay == null)
                    {
                        continue;
                    }
                    // ToList copies the matches before removing, because removing from
                    // AssayRuleResults while enumerating it would throw. For example, deselecting
                    // an assay with three results removes all three.
                    foreach (var resultToRemove in AssayRuleResults.Where(result => result.Assay.Id.Equals(removedAssay.Id)).ToList())
                    {
                        AssayRuleResults.Remove(resultToRemove);
                    }
                }
            }
            // handle added Assays
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var assay = item as Assay;
                    AddResults(assay);
                }
            }
            // Sort
            SortResults();
        }

        private void UpdateAssayResults()
        {
            // Clearing first drops the results of assays that are no longer selected before the
            // current selection is added back.
            AssayRuleResults.Clear();
            foreach (var assay in SelectedAssays)
            {
                AddResults(assay);
            }
            SortResults();
        }

        private void AddResults(Assay assay)
        {
            // A result is taken only if its assay has the same Id and IsValid() is true, so
            // results of invalid assays are never shown.
            foreach (var resultContainer in _analysisController.TargetDetectionAnalysis.AssayRuleResults.Where(result => (result.Assay.Id.Equals(assay.Id)) && result.Assay.IsValid()).ToList())
            {
                AssayRuleResults.Add(resultContainer);
            }
        }

        private void SortResults()
        {
            // Tube position is the primary key and assay name breaks ties: tube 2 comes before
            // tube 3, and within tube 2 assay "A" comes before "B".
            AssayRuleResults.Sort(
                resultContainer => resultContainer.TubePosition,
                resultContainer => resultContainer.Assay.Name);
        }

        private void OnTargetDetectionDataInResultsChanged(Dalsario.AnalysisLibrary.Events.Analysis.AnalysisControllerArgs obj)
        {
            // The event arguments are not used; any matching event rebuilds the whole list from
            // the current selection.
            UpdateAssayResults();
        }

        #endregion
    }
}
