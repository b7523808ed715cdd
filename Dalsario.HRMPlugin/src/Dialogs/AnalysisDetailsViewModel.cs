using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.Controller;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.Common.Extensions;
using System.Reflection;
using Dalsario.HRMPlugin.Services;
using Microsoft.Practices.Composite.Presentation.Events;
using Dalsario.Common.Events;
using Dalsario.HRMPlugin.Events;
using Dalsario.Infrastructure.Interfaces;
using System.Collections.ObjectModel;
using Dalsario.AnalysisLibrary.DataTypes;
using Microsoft.Practices.Composite.Events;
using Dalsario.Common.DataTypes;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// View model for the analysis details screen. It owns four child panes (raw graph selector,
    /// normalized graph selector, genotype table, results tables container), creates them once in
    /// OnPrepare and passes every later lifecycle step on to them.
    /// </summary>
    public class AnalysisDetailsViewModel : ViewModelBase, IAnalysisDetailsViewModel
    {
        #region private fields

        /// <summary>
        /// HRM Graph selector view model.
        /// </summary>
        private IHRMPluginGraphSelectorViewModel _graphSelectorVM;

        /// <summary>
        /// HRM normalized Graph selector view model.
        /// </summary>
        private IHRMPluginGraphSelectorViewModel _normGraphSelectorVM;

        /// <summary>
        /// HRM Genotype Table view model.
        /// </summary>
        private IGenotypeTableViewModel _genotypeTableVM;

        /// <summary>
        /// HRM Results Table Container Section View Model
        /// </summary>
        private IResultsTablesContainerViewModel _resultsTableContainer;

        /// <summary>
        /// Holds a reference to the AnalysisController
        /// </summary>
        private IHRMPluginAnalysisController _analysisController;

        /// <summary>
        /// Shell-Instance wide aggregated catalog of events for communication between shell and parts.
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// boolean to whether maximize the Graph Left Area
        /// </summary>
        private bool _isGraphLeftToggleChecked;

        /// <summary>
        /// boolean to whether maximize the Graph Right Area
        /// </summary>
        private bool _isGraphRightToggleChecked;

        /// <summary>
        /// boolean to whether maximize the top table Area
        /// </summary>
        private bool _isTableToggleChecked;

        /// <summary>
        /// boolean to whether maximize the Genotype Table  Area
        /// </summary>
        private bool _isGenotypeTableToggleChecked;

        #endregion private fields

        #region constructor

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Dalsario.HRMPlugin.Dialogs.AnalysisDetailsViewModel">AnalysisDetailsViewModel</see> class.
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="analysisController">
        /// AnalysisController containing the LPShellAnalysisResult.
        /// </param>
        /// <param name="eventAggregator">Shell-instance wide EventAggregator.</param>
        public AnalysisDetailsViewModel(
            IUnityContainer container,
            IHRMPluginAnalysisController analysisController,
            IEventAggregator eventAggregator)
            : base(container)
        {
            CreateLocalCommands();

            // The child panes are not created here but in OnPrepare, so every member that touches
            // them assumes OnPrepare has already run.
            DisplayName = Resources.Labels.AnalysisDetailsViewModel_DisplayName;
            _eventAggregator = eventAggregator;
            _analysisController = analysisController;
        }

        #endregion constructor

        #region Override Methods
        /// <summary>
        /// see base class
        /// </summary>
        protected override void OnPrepare()
        {
            // Prepare may be requested more than once. Without this guard a second call would
            // resolve a new set of child view models and drop the prepared ones without releasing
            // them.
            if (this.State == ViewModelState.Prepared || this.State == ViewModelState.Active)
            {
                return;
            }

            base.OnPrepare();

            // Both graph selectors get the same three curve types, so either pane can show any of
            // them. They differ only in the tab that is active at first.
            List<CurveDataType> curveDataType = new List<CurveDataType>
                {
                   HRMCurveDataType.HRMData,
                   HRMCurveDataType.HRMNormData,
                   HRMCurveDataType.HRMDiffData
                };

            // Create the data points graph view model.
            _graphSelectorVM = Container.ResolveWithController<IHRMPluginGraphSelectorViewModel, IHRMPluginAnalysisController>(_analysisController,
                         new ParameterOverrides
                             {
                                                     { "graphCurveDataType", curveDataType },
                                                     { "activeTab", HRMCurveDataType.HRMData }
                             });

            // Resolved with the same curve list as the left pane but opens on the normalized data
            // tab.
            _normGraphSelectorVM = Container.ResolveWithController<IHRMPluginGraphSelectorViewModel, IHRMPluginAnalysisController>(_analysisController,
                new ParameterOverrides
                {
                    { "graphCurveDataType", curveDataType },
                    { "activeTab", HRMCurveDataType.HRMNormData }
                });

            // Overrides hand the genotype table the same event aggregator and controller this
            // screen uses, so both work on one analysis.
            _genotypeTableVM = Container.Resolve<IGenotypeTableViewModel>(new ParameterOverrides
                                            {
                                                { "eventAggregator", _eventAggregator },
                                                { "analysisController", _analysisController }
                                            }
                                            );
            // Instantiate the single Results Intable Container
            _resultsTableContainer = Container.Resolve<IResultsTablesContainerViewModel>(new ParameterOverrides
                                            {
                                                { "analysisController", _analysisController }
                                            }
                                            );



            // Prepare all view models.
            if (_graphSelectorVM.CanPrepare)
            {
                // Children are prepared against this screen's scoped region manager, so their
                // regions stay inside this details view.
                _graphSelectorVM.Prepare(ScopedRegionManager);
            }
            if (_normGraphSelectorVM.CanPrepare)
            {
                _normGraphSelectorVM.Prepare(ScopedRegionManager);
            }
            if (_genotypeTableVM.CanPrepare)
            {
                _genotypeTableVM.Prepare(ScopedRegionManager);
            }
            if (_resultsTableContainer.CanPrepare)
            {
                _resultsTableContainer.Prepare(ScopedRegionManager);
            }
        }

        /// <summary>
        /// see base class
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            // Target validation is refreshed before the children activate, so they read current
            // validation state when they first show.
            _analysisController.RefreshValidationForTargets();

            // Activate all view models.
            if (_graphSelectorVM.CanActivate)
            {
                _graphSelectorVM.Activate();
            }
            if (_normGraphSelectorVM.CanActivate)
            {
                _normGraphSelectorVM.Activate();
            }
            if (_genotypeTableVM.CanActivate)
            {
                _genotypeTableVM.Activate();
            }
            if (_resultsTableContainer.CanActivate)
            {
                _resultsTableContainer.Activate();
            }

            // When neither graph is selected after activation, the left graph is selected by
            // default. This only happens if the left pane actually became active; an existing
            // selection in either pane is kept.
            if (!_graphSelectorVM.IsGraphSelected
                && !_normGraphSelectorVM.IsGraphSelected
                && _graphSelectorVM.IsActive)
            {
                _graphSelectorVM.IsGraphSelected = true;
            }
        }

        /// <summary>
        /// see base class
        /// </summary>
        protected override void OnDeactivate()
        {
            //deactivate all view models.
            _graphSelectorVM.Deactivate();
            // Unlike activation, deactivation is not gated by a CanDeactivate check. Every child
            // is told to deactivate before the base class.
            _normGraphSelectorVM.Deactivate();
            _genotypeTableVM.Deactivate();
            _resultsTableContainer.Deactivate();
            base.OnDeactivate();
        }

        /// <summary>
        /// see base class
        /// </summary>
        protected override void OnRelease()
        {
            //release all view models.
            _graphSelectorVM.Release();
            // Children are released before the base release so their cleanup still runs while this
            // screen is intact.
            _normGraphSelectorVM.Release();
            _genotypeTableVM.Release();
            _resultsTableContainer.Release();
            base.OnRelease();
        }


        #endregion Override methods

        #region public Properties
        /// <summary>
        /// Gets the HRM Graph selector view model.
        /// </summary>
        public IViewModel GraphSelectorViewModelLeft
        {
            get { return _graphSelectorVM; }
        }

        /// <summary>
        /// Gets the HRM normalized Graph selector view model.
        /// </summary>
        public IViewModel GraphSelectorViewModelRight
        {
            get { return _normGraphSelectorVM; }
        }
        /// <summary>
        /// Gets the HRM Genotype Table view model.
        /// </summary>
        public IViewModel GenotypeTableViewModel
        {
            get { return _genotypeTableVM; }
        }

        /// <summary>
        /// Returns null while no controller or no HRM plugin analysis is present, so bindings must
        /// tolerate a null collection.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get
            {
                return
                    ((_analysisController == null) || (_analysisController.HRMPluginAnalysis == null))
                        ? null
                        : _analysisController.HRMPluginAnalysis.AnalysisTubeResults;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the [is left graph toggle checked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is left graph toggle checked]; otherwise, <c>false</c>.
        /// </value>
        public bool IsGraphLeftToggleChecked
        {
            get { return _isGraphLeftToggleChecked; }
            set
            {
                // Setting the same value again neither raises PropertyChanged nor publishes a
                // maximized event.
                if (_isGraphLeftToggleChecked != value)
                {
                    _isGraphLeftToggleChecked = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AnalysisDetailsViewModel>(x => x.IsGraphLeftToggleChecked));
                    // Called after the field is updated so the combined state below already
                    // includes this toggle.
                    RefreshWindowsMaxmalizedState();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the [is right graph toggle checked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is right graph toggle checked]; otherwise, <c>false</c>.
        /// </value>
        public bool IsGraphRightToggleChecked
        {
            get { return _isGraphRightToggleChecked; }
            set
            {
                if (_isGraphRightToggleChecked != value)
                {
                    _isGraphRightToggleChecked = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AnalysisDetailsViewModel>(x => x.IsGraphRightToggleChecked));
                    RefreshWindowsMaxmalizedState();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the [is table toggle checked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is table toggle checked]; otherwise, <c>false</c>.
        /// </value>
        public bool IsTableToggleChecked
        {
            get { return _isTableToggleChecked; }
            set
            {
                if (_isTableToggleChecked != value)
                {
                    _isTableToggleChecked = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AnalysisDetailsViewModel>(x => x.IsTableToggleChecked));
                    RefreshWindowsMaxmalizedState();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is genotype table toggle checked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is genotype table toggle checked]; otherwise, <c>false</c>.
        /// </value>
        public bool IsGenotypeTableToggleChecked
        {
            get { return _isGenotypeTableToggleChecked; }
            set
            {
                if (_isGenotypeTableToggleChecked != value)
                {
                    _isGenotypeTableToggleChecked = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName<AnalysisDetailsViewModel>(x => x.IsGenotypeTableToggleChecked));
                    RefreshWindowsMaxmalizedState();
                }
            }
        }

        /// <summary>
        /// Result tables parts container view model
        /// </summary>
        public IViewModel ResultsTablesContainerViewModel
        {
            get
            {
                return this._resultsTableContainer;
            }
        }

        #endregion public Properties

        #region private methods
        /// <summary>
        /// Creates commands.
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// Reevaluates the Commnad CanExecute Status
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Publishes one maximized flag for the whole screen. It is true when any of the four panes
        /// is maximized, e.g. left graph off, right graph off, genotype table on, results table off
        /// gives true. The flag is tagged with the controller's UniqueId so listeners can tell
        /// which analysis it belongs to.
        /// </summary>
        private void RefreshWindowsMaxmalizedState()
        {
            var isMaximized = IsGraphLeftToggleChecked || IsGraphRightToggleChecked || IsGenotypeTableToggleChecked || IsTableToggleChecked;
            // The maximized state is sent as a single changed object marked Updated, both when a
            // pane is maximized and when it is restored.
            var changedObj = new ChangedObject(isMaximized, DataChangedOperation.Updated);
            _eventAggregator.GetEvent<MaximizedChangedEvent>().Publish(
                new DataChangedEventArgs(new List<ChangedObject>() { changedObj }, _analysisController.UniqueId));
        }
        #endregion private methods

    }
}
