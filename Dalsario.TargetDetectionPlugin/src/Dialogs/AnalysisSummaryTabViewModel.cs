/*
 * Drives the summary tab of the target detection analysis wizard. It keeps a sorted, selectable
 * list of the assays assigned to the first run's tubes and mirrors the user's selection into the
 * nested assay results view model. It also shows a status message and a wizard button style that
 * reflect run state and settings validity. OnPrepare resolves the results view model, subscribes
 * to three aggregator events filtered to this controller and fills the list, and OnRelease removes
 * those subscriptions. The results view model must exist before the list is filled, because adding
 * or removing assays edits its SelectedAssays.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Utility;
using Dalsario.TargetDetectionPlugin.Common.Extensions;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Wizard;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>
    /// Summary tab for Analysis expander wizard
    /// </summary>
    public class AnalysisSummaryTabViewModel : ViewModelBase, IAnalysisSummaryTabViewModel
    {
        #region fields

        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Supplies the ids that filter every event subscription, the experiment whose first run
        /// provides tubes and run state, and the strongly typed controller view.
        /// </summary>
        private readonly IAnalysisController _analysisController;
        private readonly IAssayAssignmentInformationService _assayAssignmentInformationService;

        private bool _isTabValid;
        private string _summaryMessage;
        private bool _isSummaryMessageVisible;
        /// <summary>
        /// Readonly so that the CollectionChanged handler attached in the constructor stays
        /// attached to the one instance the view binds to.
        /// </summary>
        private readonly ObservableCollection<SelectableAssayContainer> _availableAssays;
        private bool _assaysWithNoResultsSelected;
        private string _toolTipForSelectedAssaysWithNoResults;
        private IAssayResultsViewModel _assayResultsViewModel;
        private Ralsatra.ApplicationFramework.Presentation.Commands.RalsatraCommand _openTargetDetectionWizardCommand;
        /// <summary>
        /// Starts as true and is recomputed only when a results-data event arrives.
        /// </summary>
        private bool _canAllRulesBeApplied;
        private ToolTip _wizardButtonToolTip;

        #endregion fields

        #region C-tor

        /// <summary>
        /// Default c-tor
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="analysisController">The target analysis controller</param>
        /// <param name="assayAssignmentInformationService">Assay assignment information service</param>
        public AnalysisSummaryTabViewModel(IUnityContainer container,
                                           IEventAggregator eventAggregator,
                                           IAnalysisController analysisController,
                                           IAssayAssignmentInformationService assayAssignmentInformationService) : base(container)
        {
            DisplayName = Labels.Analysis_Summary;
            _container = container;
            _eventAggregator = eventAggregator;
            _analysisController = analysisController;
            _assayAssignmentInformationService = assayAssignmentInformationService;
            // Starts disabled with empty content; each read of WizardButtonStyle later sets its
            // Visibility and Content.
            WizardButtonToolTip = new ToolTip {IsEnabled = false, Content = string.Empty};
            _availableAssays = new ObservableCollection<SelectableAssayContainer>();
            // Hooked before any item is added, so every assay added later gets the per-item
            // handler and triggers a summary message refresh.
            _availableAssays.CollectionChanged += AvailableAssays_CollectionChanged;
            _canAllRulesBeApplied = true;
            CreateLocalCommands();          
        }
        #endregion C-tor

        #region override ViewModelBase

        /// <summary>
        /// Initialize the tab, executed as first method call by the framework
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            
            // Unity fills the constructor parameter with that name with this tab's controller, so
            // both view models share one controller.
            AssayResultsViewModel = _container.Resolve<IAssayResultsViewModel>(new ParameterOverride(TargetDetectionWizardConstants.AnalysisControllerParameterName, _analysisController));
            AssayResultsViewModel.Prepare(ScopedRegionManager);

            // The filter drops events raised for other analysis controllers. PublisherThread runs
            // the handler on the raising thread, and false keeps only a weak reference to this
            // subscriber.
            _eventAggregator.GetEvent<TargetDetectionSettingsValidationChangedEvent>()
                        .Subscribe(OnTargetDetectionSettingsChanged, ThreadOption.PublisherThread, false, args => args.AnalysisControllerId == _analysisController.UniqueId);
            // Run-finished events are matched against the experiment controller id, not the
            // analysis controller id used by the other two subscriptions.
            _eventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(OnIsRunFinishedChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == _analysisController.ExperimentControllerId);
            
            //if data in results changed then perhaps there is new assay with results available for analysis 
            _eventAggregator.GetEvent<Events.TargetDetectionDataInResultsChanged>().Subscribe(OnTargetDetectionDataInResultsChanged, ThreadOption.PublisherThread, false, args => args.AnalysisControllerId == _analysisController.UniqueId);
            // Fills the list first, so the summary message and the IsEnabled notification below
            // see the current assays.
            UpdateAvailableAssay();
            UpdateSummaryMessage();
            // Sets the initial validity here; afterwards OnTargetDetectionSettingsChanged keeps it
            // in sync.
            IsTabValid = TargetDetectionAnalysisController.AreTargetDetectionSettingsValid();
            // Tells bindings to re-read IsEnabled now that preparation is complete.
            OnPropertyChanged("IsEnabled");
        }

        /// <summary>
        /// Called when this view model get the activate event from the event aggregator
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // The nested view model is activated after the base and deactivated before it,
            // mirroring the lifetime of this tab.
            AssayResultsViewModel.Activate();
        }

        protected override void OnDeactivate()
        {
            AssayResultsViewModel.Deactivate();
            base.OnDeactivate();
        }

        /// <summary>
        /// Release this tab, executed as last method call by the framework
        /// </summary>
        protected override void OnRelease()
        {
            // Unsubscribes with the same delegates used in OnPrepare, so the handlers stop running
            // after release.
            _eventAggregator.GetEvent<TargetDetectionSettingsValidationChangedEvent>().Unsubscribe(OnTargetDetectionSettingsChanged);
            _eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(OnIsRunFinishedChanged);
            _eventAggregator.GetEvent<Events.TargetDetectionDataInResultsChanged>().Unsubscribe(OnTargetDetectionDataInResultsChanged);
            AssayResultsViewModel.Release();
            base.OnRelease();
        }

        /// <summary>
        /// A finished run can change both IsEnabled and which message applies, so both are
        /// refreshed.
        /// </summary>
        private void OnIsRunFinishedChanged(ControllerIdArgument obj)
        {
            OnPropertyChanged("IsEnabled");
            UpdateSummaryMessage();
        }

        #endregion override ViewModelBase

        #region properties

        /// <summary>
        /// The datagrid availableAssay results
        /// </summary>
        public IAssayResultsViewModel AssayResultsViewModel
        {
            get { return _assayResultsViewModel; }
            private set { _assayResultsViewModel = value; }
        }

        /// <summary>
        /// Exposes the backing instance itself, so bindings see every add, remove and sort made by
        /// UpdateAvailableAssay.
        /// </summary>
        public ObservableCollection<SelectableAssayContainer> AvailableAssays
        {
            get { return _availableAssays; }
        }
        public bool AssaysWithNoResultsSelected
        {
            get { return _assaysWithNoResultsSelected; }
            set
            {
                if (_assaysWithNoResultsSelected != value)
                {
                    _assaysWithNoResultsSelected = value;
                    OnPropertyChanged("AssaysWithNoResultsSelected");
                }
            }
        }
        public bool CanAllRulesBeApplied
        {
            get { return _canAllRulesBeApplied; }
            private set
            {
                if (_canAllRulesBeApplied != value)
                {
                    _canAllRulesBeApplied = value;
                    OnPropertyChanged("CanAllRulesBeApplied");
                }
            }
        }

        public string ToolTipForSelectedAssaysWithNoResults
        {
            get { return _toolTipForSelectedAssaysWithNoResults; }
            set
            {
                if (_toolTipForSelectedAssaysWithNoResults != value)
                {
                    _toolTipForSelectedAssaysWithNoResults = value;
                    OnPropertyChanged("ToolTipForSelectedAssaysWithNoResults");
                }
            }
        }

        /// <summary>
        /// Has no backing field, so UpdateAvailableAssay and OnAssaySelectionChanged raise its
        /// change notification explicitly. Example: with A, B and C listed and A and C selected, it
        /// returns A and C joined by the comma separator label; with nothing selected, it returns
        /// the "none selected" label.
        /// </summary>
        public string SelectedAssayNames
        {
            get
            {
                if (AvailableAssays.Any(assay => assay.IsSelected))
                {
                    return string.Join(Labels.CommaSeparator, AvailableAssays.Where(assay => assay.IsSelected).Select(a => a.Assay.Name));
                }
                else
                {
                    return Labels.Analysis_Summary_NoneAssaySelected_lbl;
                }
            }
        }

        /// <summary>
        /// Computed on each read and never raised by this class, so bindings see a change only when
        /// they re-read it.
        /// </summary>
        public bool WizardIsEnabled { get { return !TargetDetectionAnalysisController.AreSettingsAndParametersReadOnly; } }

        /// <summary>
        /// Indicates whether this tab is valid or not and thus should be enabled o disabled,
        /// has to be set by the implementing tab
        /// </summary>
        public bool IsTabValid
        {
            get { return _isTabValid; }
            set
            {
                if (value!=_isTabValid)
                {                    
                    _isTabValid = value;
                    OnPropertyChanged("IsTabValid");
                }
            }
        }

        /// <summary>
        /// the target detection analysis controller, strongly typed.
        /// </summary>
        protected ITargetDetectionAnalysisController TargetDetectionAnalysisController
        {
            get
            {
                // Yields null when the controller does not implement
                // ITargetDetectionAnalysisController.
                return _analysisController as ITargetDetectionAnalysisController;
            }
        }


        /// <summary>
        /// Each read also updates WizardButtonToolTip. Read-only settings take priority over
        /// invalid ones. For example, a read-only controller with invalid settings still gets the
        /// borderless style and the non-admin tooltip. Invalid settings get the validation error
        /// style, with the settings' Error text as the tooltip. Otherwise the tooltip is collapsed
        /// and the borderless style is returned. Styles are looked up in the application resources
        /// on every read.
        /// </summary>
        public Style WizardButtonStyle
        {
            get
            {
                if (TargetDetectionAnalysisController.AreSettingsAndParametersReadOnly)
                {
                    WizardButtonToolTip.Visibility = Visibility.Visible;
                    WizardButtonToolTip.Content = Errors.Wizard_Tooltip_NonAdmin;
                    OnPropertyChanged("Visibility");
                    return Application.Current.FindResource(ApplicationResources.BorderlessIconButtonStyleKey) as Style;
                }
                else if (!TargetDetectionAnalysisController.AreTargetDetectionSettingsValid())
                {
                    WizardButtonToolTip.Visibility = Visibility.Visible;
                    WizardButtonToolTip.Content = TargetDetectionAnalysisController.TargetDetectionAnalysis.TargetDetectionSettings.Error;
                    OnPropertyChanged("Visibility");
                    return Application.Current.FindResource(ApplicationResources.ValidationErrorIconButtonStyleKey) as Style;
                }
                else
                {
                    WizardButtonToolTip.Visibility = Visibility.Collapsed;
                    WizardButtonToolTip.Content = null;
                    OnPropertyChanged("Visibility");
                    return Application.Current.FindResource(ApplicationResources.BorderlessIconButtonStyleKey) as Style;
                }
            }
        }

        public ToolTip WizardButtonToolTip
        {
            get { return _wizardButtonToolTip; }
            private set { _wizardButtonToolTip = value; }
        }

        /// <summary>
        /// False when the list is empty, because Any over no items is false.
        /// </summary>
        public bool AnyAssayValid
        {
            get { return AvailableAssays.Any(x => x.Assay.IsValid()); }
        }

        /// <summary>
        /// Negates the controller's combined flag, so it is true when the run is unfinished or has
        /// too little fluorescence data.
        /// </summary>
        public bool RunNotFinishedOrNotEnoughFluorescenceData
        {
            get { return !TargetDetectionAnalysisController.RunFinishedAndEnoughFluorescence; }
        }


        /// <summary>
        /// Return whether the summary message should be displayed or not
        /// </summary>
        public bool IsSummaryMessageVisible
        {
            get { return _isSummaryMessageVisible; }
            set
            {
                if (value != _isSummaryMessageVisible)
                {
                    _isSummaryMessageVisible = value;
                    OnPropertyChanged("IsSummaryMessageVisible");
                }
            }
        }

        /// <summary>
        /// The summary message containing the statistical results
        /// </summary>
        public string SummaryMessage
        {
            get { return _summaryMessage; }
            set
            {
                // Compares through the new value's Equals, so repeating the same text raises no
                // notification.
                if (!value.Equals(_summaryMessage))
                {
                    _summaryMessage = value;
                    OnPropertyChanged("SummaryMessage");
                }
            }
        }

        #endregion properties

        #region private methods

        /// <summary>
        /// Recomputes the rule flag first, then rebuilds the list, then re-checks selected assays
        /// against the assays available for analysis, which may have changed together with the
        /// results data.
        /// </summary>
        private void OnTargetDetectionDataInResultsChanged(AnalysisControllerArgs obj)
        {
            CanAllRulesBeApplied = TargetDetectionAnalysisController.CanAllRulesBeApplied();
            UpdateAvailableAssay();
            UpdateAssaysWithNoResults();
        }

        private void UpdateAvailableAssay()
        {
            // Takes the tubes of only the first run, so the experiment must contain at least one
            // run.
            var assignedAssays = _assayAssignmentInformationService.GetAssignedAssays(TargetDetectionAnalysisController.TargetDetectionAnalysis.TargetDetectionSettings,
                                                                                      _analysisController.Experiment.Runs[0].Tubes);
            // Existing entries are updated before new ones are added. Unassigned assays are
            // dropped and kept ones get fresh Assay instances, and then AddNewAssays skips every
            // id already present.
            UpdateExistingAssays(assignedAssays);
            AddNewAssays(assignedAssays);
            // sort them by name
            AvailableAssays.Sort(selectableAssay => selectableAssay.Assay.Name);
            // Sorting and adding can change the joined names, so SelectedAssayNames is
            // re-announced.
            OnPropertyChanged(PropertyHelper<AnalysisSummaryTabViewModel>.GetProperty(a => a.SelectedAssayNames).Name);
        }

        /// <summary>
        /// Updates the summary dialog tooltip that informs the currently selected assays that has no analysis parameters which is
        /// invalid and always hides results.
        /// </summary>
        private void UpdateAssaysWithNoResults()
        {
            // Each selected assay is checked by Id against the assays the controller offers for
            // analysis.
            var validAssays = TargetDetectionAnalysisController.GetAssaysAvailableForAnalysis();

            var assaysWithNoResults = AvailableAssays.Where(selectableAssay => selectableAssay.IsSelected && 
                !validAssays.Any(x=>x.Id.Equals(selectableAssay.Assay.Id))).ToList();

            // Example: A, B and C are selected and only A is available for analysis. The flag
            // becomes true and the tooltip lists B and C. If every selected assay is available,
            // the flag is false and the message is formatted with an empty list.
            AssaysWithNoResultsSelected = assaysWithNoResults.Any();
            ToolTipForSelectedAssaysWithNoResults = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                                Errors.Analysis_Summary_InvalidAssayParameters,
                                                                string.Join(Labels.CommaSeparator_WithoutSpace,
                                                                            assaysWithNoResults.Select(a=>a.Assay.Name)));
        }

        private void UpdateExistingAssays(IList<Assay> assignedAssays)
        {
            // Iterates over a copy because the loop removes items from AvailableAssays, which
            // would break enumeration of the live collection.
            foreach (var availableAssay in AvailableAssays.ToList())
            {
                if (!assignedAssays.Any(assignedAssay => availableAssay.Assay.Id.Equals(assignedAssay.Id)))
                {
                    AvailableAssays.Remove(availableAssay);
                    // Removing the item already unhooks AvailableAssay_PropertyChanged through
                    // CollectionChanged; this unhooks the selection handler that AddNewAssays
                    // attached.
                    availableAssay.PropertyChanged -= OnAssaySelectionChanged;

                    //remove the assay from the Selected assays
                    if (availableAssay.IsSelected)
                    {
                        // Single requires exactly one selected assay with this Id and throws on
                        // zero or more than one, so SelectedAssays must hold each selected assay
                        // once.
                        AssayResultsViewModel.SelectedAssays.Remove(AssayResultsViewModel.SelectedAssays.Single(x => x.Id == availableAssay.Assay.Id));
                    }
                }
                else
                {
                    // Swaps in the freshly assigned Assay with the same Id while keeping the
                    // container, so the container's selection state survives the refresh.
                    availableAssay.Assay = assignedAssays.First(assay => assay.Id.Equals(availableAssay.Assay.Id));
                }
            }
            // Raises a change named after AssayResultsViewModel.SelectedAssays on this view model,
            // not on the nested one.
            OnPropertyChanged(PropertyHelper<AssayResultsViewModel>.GetProperty(arvm => arvm.SelectedAssays).Name);
        }

        /// <summary>
        /// Adds new Assays not available in the datagrid to the datagrid
        /// </summary>
        private void AddNewAssays(IEnumerable<Assay> assignedAssays)
        {
            //add new assays
            foreach (var assay in assignedAssays)
            {
                // Matching is by Id, so duplicate ids in the assigned list produce only one entry.
                if (!AvailableAssays.Any(availableAssay => availableAssay.Assay.Id.Equals(assay.Id)))
                {
                    var selectableAssay = new SelectableAssayContainer(assay);
                    // This handler keeps SelectedAssays in step with the checkbox; it is separate
                    // from the summary handler attached through CollectionChanged.
                    selectableAssay.PropertyChanged += OnAssaySelectionChanged;
                    AvailableAssays.Add(selectableAssay);
                    // Each newly listed assay is also placed into the results view model's
                    // SelectedAssays, whatever the container's IsSelected value is.
                    AssayResultsViewModel.SelectedAssays.Add(assay);
                }
            }
            OnPropertyChanged(PropertyHelper<AssayResultsViewModel>.GetProperty(arvm => arvm.SelectedAssays).Name);
        }

        /// <summary>
        /// The button style, tab validity and message all depend on the settings validity, so all
        /// three are refreshed together.
        /// </summary>
        private void OnTargetDetectionSettingsChanged(AnalysisControllerArgs obj)
        {
            OnPropertyChanged("WizardButtonStyle");
            IsTabValid = TargetDetectionAnalysisController.AreTargetDetectionSettingsValid();
            UpdateSummaryMessage();
        }

        /// <summary>
        /// Reacts only to IsSelected changes; AvailableAssay_PropertyChanged handles every property
        /// for the summary message.
        /// </summary>
        private void OnAssaySelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(PropertyHelper<SelectableAssayContainer>.GetProperty(x => x.IsSelected).Name))
            {
                // If the sender is not a SelectableAssayContainer, SelectedAssays is left alone,
                // but the names and the no-results tooltip are still refreshed.
                var selectableAssay = sender as SelectableAssayContainer;
                if (selectableAssay != null)
                {
                    if (selectableAssay.IsSelected)
                    {
                        AssayResultsViewModel.SelectedAssays.Add(selectableAssay.Assay);
                    }
                    else
                    {
                        // Deselecting looks the assay up by Id with Single, which throws unless
                        // exactly one match is present.
                        AssayResultsViewModel.SelectedAssays.Remove(AssayResultsViewModel.SelectedAssays.Single(a => a.Id.Equals(selectableAssay.Assay.Id)));
                    }
                }
                OnPropertyChanged(PropertyHelper<AnalysisSummaryTabViewModel>.GetProperty(x => x.SelectedAssayNames).Name);
                UpdateAssaysWithNoResults();
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first match sets the message. An unfinished run
        /// always shows the run-not-finished text, even if fluorescence data is also short. The
        /// message is hidden only when the run is finished with enough data and analysable assays
        /// exist.
        /// </summary>
        private void UpdateSummaryMessage()
        {
            OnPropertyChanged("WizardButtonStyle");
            IsSummaryMessageVisible = true;
            // Reads the first run, so this needs at least one run just like UpdateAvailableAssay.
            if (!_analysisController.Experiment.Runs[0].IsRunFinished)
            {
                SummaryMessage = Labels.Analysis_RunNotFinished;
            }
            else if (RunNotFinishedOrNotEnoughFluorescenceData)
            {
                // The run is known to be finished at this point, so this branch means there is not
                // enough fluorescence data.
                SummaryMessage = Messages.Analysis_Summary_NotEnoughFluorescenceData;
            }
            else if (TargetDetectionAnalysisController.PropertiesValidationForTargets.Values.All(x => !x.AnyParameterInvalid) &&
                        AvailableAssays.Count <= 0)
            {
                // Applies only when no target has an invalid parameter and the list is empty.
                // Invalid parameters with an empty list fall through to the next check.
                SummaryMessage = Messages.Analysis_Summary_AssignAtLeastOneAssayToViewResults;
            }
            else if (!TargetDetectionAnalysisController.GetAssaysAvailableForAnalysis().Any())
            {
                // Reached when assays exist but the controller offers none for analysis, for
                // example when no assay has analysis parameters yet.
                SummaryMessage = Messages.Analysis_Summary_DefineAnalysisParametersToViewResults;
            }
            else
            {
                // Reached only when none of the conditions above hold.
                IsSummaryMessageVisible = false;
            }
        }

        /// <summary>
        /// Keeps the per-item summary handler attached only to items currently in the list; a
        /// removed item stops refreshing the message.
        /// </summary>
        private void AvailableAssays_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (SelectableAssayContainer assay in e.NewItems)
                {
                    assay.PropertyChanged += AvailableAssay_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (SelectableAssayContainer assay in e.OldItems)
                {
                    assay.PropertyChanged -= AvailableAssay_PropertyChanged;
                }
            }
            // Runs once for each add, remove or other collection change, so filling the list
            // during OnPrepare refreshes the message once per assay.
            UpdateSummaryMessage();
        }

        /// <summary>
        /// Any property change on any listed assay, including IsSelected, refreshes the message and
        /// button style.
        /// </summary>
        private void AvailableAssay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateSummaryMessage();
        }
        #endregion

        #region Commands and CommandHandler

        /// <summary>
        /// Opens the target detection wizard.
        /// </summary>
        public Ralsatra.ApplicationFramework.Presentation.Commands.RalsatraCommand OpenTargetDetectionWizardCommand
        {
            get { return _openTargetDetectionWizardCommand; }
            private set { _openTargetDetectionWizardCommand = value; }
        }

        /// <summary>
        /// Creates all local commands of the tab
        /// </summary>
        private void CreateLocalCommands()
        {
            // Called from the constructor, so the command exists before any binding reads it.
            OpenTargetDetectionWizardCommand = new Ralsatra.ApplicationFramework.Presentation.Commands.RalsatraCommand(this, OnOpenTargetDetectionWizardCommand, OnCanOpenTargetDetectionWizardCommand);
        }

        private void OnOpenTargetDetectionWizardCommand(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument args)
        {
            // Resolves the registered wizard dialog view model. If it does not implement the
            // target detection interface, the command does nothing.
            var viewModel = _container.Resolve<Dalsario.Infrastructure.Interfaces.IModalDialogForWizardsViewModel>() as ITargetDetectionModalForWizardViewModel;
            if (viewModel != null)
            {
                // Opens the wizard on this tab's existing experiment and controller instead of
                // starting a new one.
                viewModel.UseExistingExperiment = true;
                viewModel.AnalysisController = TargetDetectionAnalysisController;
                viewModel.ShowDialog();
            }
        }

        /// <summary>
        /// Always returns true; the button's enabled state comes from WizardIsEnabled instead.
        /// </summary>
        private bool OnCanOpenTargetDetectionWizardCommand(Ralsatra.ApplicationFramework.Presentation.Commands.EmptyCommandArgument arg)
        {
            return true;
        }

        #endregion Commands and CommandHandler
    }
}
