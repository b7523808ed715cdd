/*
 * Manages a parameters page that lists the targets offered by an analysis controller, keeps one
 * selected target and publishes each change of it, and mirrors the analysis validity flag. During
 * OnPrepare it resolves two child expander view models with the controller, subscribes to
 * controller-filtered events and picks a first target. It then forwards activate, deactivate and
 * release calls to those children. AnalysisController must be assigned before OnPrepare, because
 * the children are built from _analysisController and the event filters read its ids. The
 * _initializationDone flag gates both target selection and target-list syncing, and OnActivate
 * clears it for a short window.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.Common.AnalysisControllerExtensions;
using Dalsario.Common.Events;
using Dalsario.Common.Extensions;
using Dalsario.Common.ViewModel;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.Events;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Resources;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalsario.HRMPlugin.Dialogs
{
    public class HRMPluginAnalysisParametersViewModel : DalsarioViewModelBase, IHRMPluginAnalysisParametersViewModel
    {
        #region Variables

        private readonly IConstantsService _constantsService;
        private Target _selectedTarget;
        private string _targetName;
        private IHRMPluginAnalysisController _analysisController;
        private HRMPluginAnalysis _analysis;
        private bool _isRunFinished;
        private ObservableCollection<Target> _targets;
        private ObservableCollection<Target> _availableTargets;
        private readonly ObservableCollection<IViewModel> _analysisParametersSubViewModels;
        /// <summary>
        /// Holds the name of HRMPluginAnalysis.IsAnalysisValid. It is used both to match incoming
        /// change notifications on the analysis entity and to raise PropertyChanged for this
        /// class's same-named property.
        /// </summary>
        private readonly string _isAnalysisValidPropertyName;
        private bool _isAnalysisValid;
        /// <summary>
        /// While false, SelectedTarget assignments are dropped (not deferred) and
        /// UpdateAvailableTargets does nothing. It is false only inside OnActivate while the
        /// children activate.
        /// </summary>
        private bool _initializationDone;
        #endregion

        #region .ctor

        public HRMPluginAnalysisParametersViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IConstantsService constantsService)
            : base(container, eventAggregator)
        {
            // Set before OnPrepare runs so that InitializeDataStructures can assign
            // SelectedTarget.
            _initializationDone = true;

            CreateLocalCommands();
            DisplayName = @"QPCR";
            _constantsService = constantsService;

            _analysisParametersSubViewModels = new ObservableCollection<IViewModel>();
            _availableTargets = new ObservableCollection<Target>();

            // Taken from a lambda, so the string follows the model property name rather than being
            // typed by hand.
            _isAnalysisValidPropertyName = PropertyHelper.GetPropertyName<HRMPluginAnalysis>(a => a.IsAnalysisValid);
        }

        #endregion

        #region Base Iterations

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The children receive whatever _analysisController holds at this point, so the
            // controller must already be set. Call order fixes their order in
            // AnalysisParametersSubViewModels: normalization region first, then confidence limit.
            InitializeNormalizationRegionExpanderView();
            InitializeConfidenceLimitExpanderView();

            // Only data changes from this page's own controller reach the handler, and they are
            // delivered on the UI thread.
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(
                OnAnalysisParameterDataChangedEvent,
                ThreadOption.UIThread,
                false,
                args => args.ControllerId == AnalysisController.UniqueId);

            EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Subscribe(
                OnTargetSettingsChangedByController,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == AnalysisController.UniqueId);

            // This event is filtered by the experiment controller's id rather than the analysis
            // controller's id, so target edits made at the experiment level also trigger a resync.
            EventAggregator.GetEvent<TargetCollectionChangedEvent>().Subscribe(OnTargetCollectionChanged,
                 ThreadOption.PublisherThread,
                 false,
                 args => args.ControllerId == AnalysisController.ExperimentControllerId);

            // All views must be prepared at once as no one guarantees that all views will be initialized at once.
            foreach (var subViewModel in AnalysisParametersSubViewModels)
            {
                subViewModel.Prepare(ScopedRegionManager);
            }

            // Runs after every child is prepared, so the first SelectedTargetChangedEvent is
            // published once they exist.
            InitializeDataStructures();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Any SelectedTarget assignment made while the children activate is ignored by the
            // setter.
            _initializationDone = false;

            UpdateIsAnalysisValid();

            foreach (var subViewModel in AnalysisParametersSubViewModels)
            {
                subViewModel.Activate();
            }

            // After the window closes, the current selection is published once, so the freshly
            // activated children see it even though no change occurred.
            _initializationDone = true;
            RaiseSelectedTargetChanged();
            // The target count may have changed while the page was inactive, so Back/Next
            // enablement is re-evaluated.
            BackAndNextCommand.RaiseCanExecuteChanged();
        }

        protected override void OnDeactivate()
        {
            // Children are deactivated before the base class deactivates this view model.
            foreach (var subViewModel in AnalysisParametersSubViewModels)
            {
                subViewModel.Deactivate();
            }
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Unsubscribe(
                OnTargetSettingsChangedByController);

            EventAggregator.GetEvent<TargetCollectionChangedEvent>().Unsubscribe(OnTargetCollectionChanged);

            foreach (var viewModel in AnalysisParametersSubViewModels)
            {
                viewModel.Release();
            }

            base.OnRelease();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [is analysis valid].
        /// </summary>
        /// <value><c>true</c> if [is analysis valid]; otherwise, <c>false</c>.</value>
        public virtual bool IsAnalysisValid
        {
            get
            {
                return _isAnalysisValid;
            }
            set
            {
                // Equal values raise no notification.
                if (_isAnalysisValid != value)
                {
                    _isAnalysisValid = value;
                    OnPropertyChanged(_isAnalysisValidPropertyName);
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether run is finished.
        /// </summary>
        /// <value><c>true</c> if run is finished; otherwise, <c>false</c>.</value>
        public virtual bool IsRunFinished
        {
            get
            {
                return _isRunFinished;
            }
            set
            {
                if (_isRunFinished != value)
                {
                    _isRunFinished = value;
                    OnPropertyChanged("IsRunFinished");
                }
            }
        }

        /// <summary>
        /// Gets or sets the targets.
        /// </summary>
        /// <value>The targets.</value>
        public virtual ObservableCollection<Target> Targets
        {
            get
            {
                return _targets;
            }
            set
            {
                if (_targets != value)
                {
                    _targets = value;
                    OnPropertyChanged("Targets");
                }
            }
        }

        /// <summary>
        /// Gets or sets the available targets.
        /// </summary>
        /// <value>The available targets.</value>
        public virtual ObservableCollection<Target> AvailableTargets
        {
            get
            {
                return _availableTargets;
            }
            set
            {
                if (_availableTargets != value)
                {
                    _availableTargets = value;
                    OnPropertyChanged("AvailableTargets");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected target.
        /// </summary>
        /// <value>The selected target.</value>
        public virtual Target SelectedTarget
        {
            get
            {
                return _selectedTarget;
            }
            set
            {
                // Assignments made while the flag is false are discarded, not queued, so a
                // caller's selection during activation is lost.
                if (_initializationDone)
                {
                    if (_selectedTarget != value)
                    {
                        _selectedTarget = value;
                        OnPropertyChanged("SelectedTarget");
                        // SelectedTargetsName is derived from SelectedTarget, so it is notified
                        // together with it.
                        OnPropertyChanged("SelectedTargetsName");
                        if (_initializationDone)
                        {
                            // Every real change, including a change to null, publishes
                            // SelectedTargetChangedEvent on the calling thread.
                            RaiseSelectedTargetChanged();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the selected targets name.
        /// </summary>
        /// <value>
        /// The selected targets name.
        /// </value>
        public virtual string SelectedTargetsName
        {
            // A null selection shows the constants service's empty symbol instead of a name.
            get { return (SelectedTarget == null) ? _constantsService.EmptySymbol : SelectedTarget.Name; }
        }

        /// <summary>
        /// Gets or sets the analysis controller.
        /// </summary>
        /// <value>The analysis controller.</value>
        public IHRMPluginAnalysisController AnalysisController
        {
            get
            {
                return _analysisController;
            }
            set
            {
                if (_analysisController != value)
                {
                    _analysisController = value;

                    // Replacing the controller also replaces Analysis and builds a new
                    // AvailableTargets instance from the filtered targets. SelectedTarget is left
                    // as it was, even if it is no longer in the new list.
                    Analysis = _analysisController.HRMPluginAnalysis;
                    AvailableTargets = new ObservableCollection<Target>(_analysisController.GetFilteredTargets());

                    OnPropertyChanged("AnalysisController");
                }
            }
        }

        /// <summary>
        /// Gets or sets the analysis.
        /// </summary>
        /// <value>The analysis.</value>
        public HRMPluginAnalysis Analysis
        {
            get
            {
                return _analysis;
            }
            set
            {
                if (_analysis != value)
                {
                    _analysis = value;
                    OnPropertyChanged("Analysis");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the target.
        /// </summary>
        /// <value>The name of the target.</value>
        public virtual string TargetName
        {
            get
            {
                return _targetName;
            }
            set
            {
                if (_targetName != value)
                {
                    _targetName = value;
                    OnPropertyChanged("TargetName");
                }
            }
        }

        /// <summary>
        /// Gets the invalid targets text.
        /// The corresponding property in the Analysis model does not convey an
        /// extended list of reasons. As the only place the information is required
        /// is here in this method, it is retrieved directly from the Analysis controller.
        /// </summary>
        /// <value>
        /// The invalid targets text.
        /// </value>
        public virtual string InvalidTargetsText
        {
            get
            {
                // Computed from the controller on every read. Bindings only refresh it when
                // UpdateIsAnalysisValid raises its notification.
                return _analysisController.GetInvalidTargetsText();
            }
        }

        /// <summary>
        /// Gets the analysis parameters sub view models.
        /// </summary>
        /// <value>The analysis parameters sub view models.</value>
        public virtual ObservableCollection<IViewModel> AnalysisParametersSubViewModels
        {
            get
            {
                return _analysisParametersSubViewModels;
            }
        }

        public bool IsHrmTargetPresent
        {
            get
            {
                // Read from the controller each time, and no change notification is raised for it.
                return AnalysisController.IsHrmPhasePresent();
            }
        }

        /// <summary>
        /// Gets the list of objects with validation errors.
        /// </summary>
        /// <value>
        /// The  validation errors.
        /// </value>
        protected override IReadOnlyCollection<ValidationBase> InterestedObjects
        {
            // A new empty list on every read, so this view model contributes no objects to
            // validation.
            get { return new List<ValidationBase>(); }
        }

        #endregion

        #region Methods

        private void OnTargetCollectionChanged(TargetCollectionChangedEventArgument obj)
        {
            // Syncs the list in place and then refreshes Back/Next, because the number of targets
            // may have crossed two.
            UpdateAvailableTargets();
            BackAndNextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Called when On Target Settings Changed
        /// </summary>
        protected virtual void OnTargetSettingsChangedByController(ControllerIdArgument obj)
        {
            UpdateAvailableTargets();
            // A target's name may have changed without a change of selection, so the displayed
            // name is re-notified.
            OnPropertyChanged(()=>SelectedTargetsName);
            BackAndNextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Called when [analysis parameter data changed].
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnAnalysisParameterDataChangedEvent(DataChangedEventArgs args)
        {
            foreach (var dataChangedObject in args.DataChangedObjects)
            {
                // Only entities of type HRMPluginAnalysis that report a change to IsAnalysisValid
                // trigger a refresh. Several matching objects in one event refresh several times,
                // each reading the same controller state.
                if ((dataChangedObject.Entity is HRMPluginAnalysis)
                    && dataChangedObject.Parameters.Contains(_isAnalysisValidPropertyName))
                {
                    UpdateIsAnalysisValid();
                }
            }
        }

        private void RaiseSelectedTargetChanged()
        {
            // Published on the calling thread, so subscribers receive selections in the order
            // they were made.
            EventAggregator.GetEvent<SelectedTargetChangedEvent>().Publish(new SelectedTargetChangedEventArgument(SelectedTarget));
        }

        /// <summary>
        /// Initializes this data structures.
        /// </summary>
        protected virtual void InitializeDataStructures()
        {
            // With no available targets the selection stays as it was.
            if (AvailableTargets.Any())
            {
                SelectedTarget = AvailableTargets.First();
            }
        }

        private void UpdateAvailableTargets()
        {
            // Skipped entirely while OnActivate has the flag cleared. A controller event arriving
            // in that window leaves the list stale until the next event.
            if(_initializationDone)
            {
           
            // The list is merged in place rather than replaced, so the collection instance and the
            // surviving Target objects keep their identity for bindings. Example: existing
            // [A,B,C], filtered [B,D]: D is appended, giving [A,B,C,D], and the leftovers copy
            // shrinks to [A,C]. Removing them leaves [B,D]. Surviving targets keep their order and
            // new ones go to the end.
            var existingTargets = AvailableTargets.ToList();
            var allTargets = _analysisController.GetFilteredTargets();
            foreach (var assignedTarget in allTargets)
            {
                
                if (!AvailableTargets.Any(t => t.Equals(assignedTarget)))
                {
                    AvailableTargets.Add(assignedTarget);
                }
                if (existingTargets.Any(t => t.Equals(assignedTarget)))
                {
                    // Matching uses Equals, and one leftover entry is removed per filtered item.
                    existingTargets.Remove(existingTargets.First(t => t.Equals(assignedTarget)));
                }
            }
            if (existingTargets.Any())
            {
                foreach (var target in existingTargets)
                {
                    AvailableTargets.Remove(target);
                }
            }

            // A new selection is made only when none exists. If the selected target was just
            // removed from the list, SelectedTarget still refers to it.
            if (SelectedTarget == null && AvailableTargets.Any())
            {
                SelectedTarget = AvailableTargets.First();
            }
            }
        }

        private void OnBackAndNextCommand(BackAndNext backOrNextAction)
        {
            int index;

            if (SelectedTarget != null)
            {
                // IndexOf returns -1 when the selection is not in the list.
                var indexOfSelectedItem = AvailableTargets.IndexOf(SelectedTarget);
                var direction = (backOrNextAction == BackAndNext.Back) ? -1 : +1;

                // Adding Count before the modulo keeps the index non-negative and wraps around
                // both ends. With 3 targets: Back from 0 gives (0-1+3)%3=2, and Next from 2 gives
                // (2+1+3)%3=0. A selection missing from the list (index -1) moves to 0 on Next and
                // to 1 on Back.
                index = (indexOfSelectedItem + direction + AvailableTargets.Count) % AvailableTargets.Count;
            }
            else
            {
                // With no selection, Back starts at the last target and Next at the first.
                index = (backOrNextAction == BackAndNext.Back) ? AvailableTargets.Count - 1 : 0;
            }

            // Goes through the SelectedTarget setter, so the move is ignored while
            // _initializationDone is false.
            SelectedTarget = AvailableTargets.ElementAt(index);
        }

        private bool OnBackAndNextCommandCanExecute(BackAndNext backOrNextAction)
        {
            // Enabled only when there are at least two targets. With one target, cycling would
            // just reselect it.
            return AvailableTargets.Any()
                   && AvailableTargets.Count > 1;
        }

        /// <summary>
        /// Updates Property IsAnalysisValid
        /// </summary>
        private void UpdateIsAnalysisValid()
        {
            // Reads the controller's current analysis rather than the Analysis property.
            // InvalidTargetsText is re-notified alongside, because its reasons come from the same
            // controller state.
            IsAnalysisValid = _analysisController.HRMPluginAnalysis.IsAnalysisValid;
            OnPropertyChanged(() => InvalidTargetsText);
        }

        /// <summary>
        /// Initializes the analysis parameter expander view.
        /// </summary>
        private void InitializeConfidenceLimitExpanderView()
        {
            // The child is resolved with the current controller, so it is tied to the controller
            // assigned before OnPrepare.
            var confidenceLimitExpanderViewModel = Container.ResolveWithController<IConfidenceLimitExpanderViewModel, IPluginAnalysisControllerBase>(_analysisController);
            AnalysisParametersSubViewModels.Add(confidenceLimitExpanderViewModel);
        }

        /// <summary>
        /// Initializes the analysis parameter expander view.
        /// </summary>
        private void InitializeNormalizationRegionExpanderView()
        {
            var normalizationRegionExpanderViewModel = Container.ResolveWithController<INormalizationRegionExpanderViewModel, IPluginAnalysisControllerBase>(_analysisController);
            AnalysisParametersSubViewModels.Add(normalizationRegionExpanderViewModel);
        }

        private void CreateLocalCommands()
        {
            // Created in the constructor, so the command exists before OnActivate and the event
            // handlers call RaiseCanExecuteChanged on it.
            BackAndNextCommand = new RalsatraParameterCommand<BackAndNext>(this, OnBackAndNextCommand, OnBackAndNextCommandCanExecute);
        }

        /// <summary>
        /// The parameter chooses the direction, Back or Next, and the page's state decides whether
        /// the command can execute.
        /// </summary>
        public RalsatraParameterCommand<BackAndNext> BackAndNextCommand { get; private set; }

        #endregion
    }
}
