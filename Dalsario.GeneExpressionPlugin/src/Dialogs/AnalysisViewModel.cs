using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.MVVM;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public class AnalysisViewModel : AsyncWizardPageViewModelBase, IAnalysisViewModel
    {
        #region private data members

        private readonly IEventAggregator _eventAggregator;

        private readonly bool _analysisDetailsRegionIsAvailable;

        private readonly DispatcherTimer _analysisProgressTimer;

        private ObservableCollection<AnalysisResult> _analysisResults = new ObservableCollection<AnalysisResult>();

        // Property used for Visibility of right part of analysis screen
        private bool _isRightScreenPartVisible = true;

        private IExperimentController _experimentController;

        private IAnalysisController _analysisController;

        private int _index;

        #endregion

        #region constructor

        /// <summary>
        ///   Instantiates a new instance of <see cref = "AnalysisViewModel" />.
        /// </summary>
        /// <param name = "container">The unity container.</param>
        /// <param name = "eventAggregator">The event aggregator.</param>
        /// <param name = "analysisController">The analysis controller</param>
        public AnalysisViewModel(IUnityContainer container, IEventAggregator eventAggregator, IAnalysisController analysisController)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = Labels.StepMarker_Analysis;
            _eventAggregator = eventAggregator;
            AnalysisController = analysisController;
            IsRightScreenPartVisible = true;
            AnalysisResults = new ObservableCollection<AnalysisResult>();
            _analysisDetailsRegionIsAvailable = false;

            // A DispatcherTimer raises Tick on the dispatcher thread it was created on, so the
            // label updates from TimerOnTick reach the UI thread without marshalling.
            _analysisProgressTimer = new DispatcherTimer();
            _analysisProgressTimer.Tick += TimerOnTick;
            // Ticks every 200 ms, so one full cycle of the five dot states takes one second.
            _analysisProgressTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
        }

        #endregion

        #region protected member overrides

        /// <summary>
        /// Template method to handle custom initialization.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The drawer receives the controller cast to IGeneExpressionAnalysisController; if the
            // cast fails, it receives null.
            AnalysisScreenDrawerViewModel = Container.Resolve<IAnalysisScreenDrawerViewModel>(new ParameterOverride("analysisController", QuantificationAnalysisController));
            // Delivered on the UI thread and filtered to this page's analysis controller, because
            // the handler updates IsPageValid, which is bound to the view.
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(OnAnalysisParameterDataChangedEvent, ThreadOption.UIThread, false, args => args.ControllerId == AnalysisController.UniqueId);

            PrepareAnalysisDetailsViewModel();

            if (AnalysisScreenDrawerViewModel.CanPrepare)
                AnalysisScreenDrawerViewModel.Prepare(ScopedRegionManager);

            // Subscribes only while the first run is still in progress. Runs.Count is checked
            // before Runs[0] is read, so an experiment without runs skips the subscription.
            if (ExperimentController.Experiment.Runs.Count > 0 && !IsRunFinished)
                _eventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(OnIsRunFinishedChangedAsync, ThreadOption.PublisherThread, false, args => args.ControllerId == AnalysisController.ExperimentControllerId);

            // Subscribed on the publisher thread; starting the DispatcherTimer from a non-UI
            // publisher thread is only valid if the event is raised on the UI thread.
            _eventAggregator.GetEvent<QuantificationAnalysisStartedEvent>().Subscribe(OnAnalysisStarted, ThreadOption.PublisherThread, false, args => args.AnalysisControllerId == AnalysisController.UniqueId);
            // Subscribed without a filter, so any QuantificationDataInResultsChangedEvent stops
            // the animation, including ones published for other controllers.
            _eventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>().Subscribe(OnAnalysisFinished);

            // Prepare the Header
            NavigationStepLabel = DisplayName;

            // Initial validity; afterwards it is kept in sync by
            // OnAnalysisParameterDataChangedEvent.
            IsPageValid = AnalysisController.Analysis.IsAnalysisValid;
        }

        /// <summary>
        /// Template method to handle custom activation.
        /// </summary>
        protected override async Task OnActivateAsync()
        {
            IsPageActive = true;

            if (AnalysisScreenDrawerViewModel.CanActivate)
                AnalysisScreenDrawerViewModel.Activate();

            // Covers the case where the run had already finished before the page was shown.
            await PerformInitialisationForRunFinishedAsync();
        }

        /// <summary>
        /// Template method to handle custom deactivation.
        /// </summary>
        protected override async Task OnDeactivateAsync()
        {
            if (AnalysisDetailsViewModel != null)
                AnalysisDetailsViewModel.Deactivate();

            IsPageActive = false;

            // Drawer deactivation runs on a thread pool thread, so its work must not touch
            // UI-thread objects directly.
            await Task.Run(() => AnalysisScreenDrawerViewModel.Deactivate());
        }

        /// <summary>
        /// Template method to handle custom releasing.
        /// </summary>
        protected override void OnRelease()
        {
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(OnAnalysisParameterDataChangedEvent);

            // Mirrors the condition used for subscribing in OnPrepare. Once the run has finished,
            // IsRunFinished is true, so this block does not run; the handler has then already
            // unsubscribed itself.
            if (ExperimentController.Experiment.Runs.Count > 0 && !IsRunFinished)
                _eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(OnIsRunFinishedChangedAsync);

            // _analysisDetailsRegionIsAvailable is only ever set to false, so this Release call is
            // never reached.
            if (_analysisDetailsRegionIsAvailable)
                AnalysisDetailsViewModel.Release();

            AnalysisScreenDrawerViewModel.Release();

            base.OnRelease();
        }

        #endregion

        #region IWizardPageViewModel members

        #region properties

        /// <summary>
        /// Determines whether it is allowed to directly navigate to this page.
        /// </summary>
        public override bool CanNavigateDirectlyToPage => true;

        /// <summary>
        /// Determines the step label to be displayed in the wizard step marker control.
        /// </summary>
        public override string StepLabel => NavigationStepLabel;

        #endregion
        #region private data members

        private string _navigationStepLabel;

        #endregion

        /// <summary>
        /// Gets or sets the step label shown in the wizard step marker control.
        /// </summary>
        private string NavigationStepLabel
        {
            get { return _navigationStepLabel; }
            set
            {
                if (_navigationStepLabel != value)
                {
                    _navigationStepLabel = value;
                    // StepLabel reads this field, so the change notification is raised for
                    // StepLabel instead of for this private property.
                    OnPropertyChanged("StepLabel");
                }
            }
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets the analysisDetails view model.
        /// </summary>
        public IAnalysisDetailsViewModel AnalysisDetailsViewModel { get; private set; }

        /// <summary>
        /// Gets the analysis screen drawer view model.
        /// </summary>
        public IAnalysisScreenDrawerViewModel AnalysisScreenDrawerViewModel { get; private set; }

        /// <summary>
        ///   Gets or sets the experiment controller.
        /// </summary>
        public IExperimentController ExperimentController
        {
            get { return _experimentController; }
            set
            {
                if (_experimentController != value)
                {
                    _experimentController = value;
                    OnPropertyChanged("ExperimentController");
                }
            }
        }

        /// <summary>
        /// Gets or sets the analysisController.
        /// </summary>
        public IAnalysisController AnalysisController
        {
            get { return _analysisController; }
            set
            {
                if (_analysisController != value)
                {
                    _analysisController = value;
                    OnPropertyChanged("AnalysisController");
                }
            }
        }

        /// <summary>
        /// Gets a IGeneExpressionAnalysisController.
        /// </summary>
        public IGeneExpressionAnalysisController QuantificationAnalysisController => AnalysisController as IGeneExpressionAnalysisController;

        /// <summary>
        /// Gets a boolean value indicating whether run of the current experiment was finished.
        /// </summary>
        public bool IsRunFinished => ExperimentController.Experiment.Runs[0].IsRunFinished;

        /// <summary>
        /// Gets a value indicating whether the run finished and enough fluorescence captured.
        /// </summary>
        public bool RunFinishedAndEnoughFluorescence => AnalysisController.RunFinishedAndEnoughFluorescence && AnyTubeInUse;

        /// <summary>
        /// Gets a value indicating whether exists any tube in use.
        /// </summary>
        public bool AnyTubeInUse => AnalysisController.Experiment.Runs[0].Tubes.Any(x => x.Sample.SampleType != Dalsario.ObjectModel.Experiment.SampleType.NonTemplateControl);

        /// <summary>
        /// Gets a boolean value which indicates if targets are defined.
        /// </summary>
        public bool TargetsDefined => ExperimentController.Experiment.Targets.Count > 0;

        /// <summary>
        /// Gets a the analysis results.
        /// </summary>
        public ObservableCollection<AnalysisResult> AnalysisResults
        {
            get { return _analysisResults; }
            set
            {
                if (_analysisResults != value)
                {
                    _analysisResults = value;
                    OnPropertyChanged("AnalysisResults");
                }
            }
        }

        /// <summary>
        /// Gets a Value indication the Visibility of AnalyseResult and AxonEditor
        /// </summary>
        public bool IsRightScreenPartVisible
        {
            get { return _isRightScreenPartVisible; }

            set
            {
                if (_isRightScreenPartVisible != value)
                {
                    _isRightScreenPartVisible = value;
                    OnPropertyChanged("IsRightScreenPartVisible");
                }
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether the run finished without enough fluorescence.
        /// </summary>
        public bool NotEnoughFluorescenceAndRunFinished => IsRunFinished && !RunFinishedAndEnoughFluorescence;

        #endregion

        #region private member functions

        /// <summary>
        /// Called when [analysis finished].
        /// </summary>
        /// <param name="analysisControllerArgs">
        /// The analysis controller args.
        /// </param>
        private void OnAnalysisFinished(AnalysisControllerArgs analysisControllerArgs)
        {
            // Restores the plain step label and stops the timer; without Stop the next tick would
            // overwrite the label with the "analyzing" text again.
            NavigationStepLabel = DisplayName;
            _analysisProgressTimer.Stop();
        }

        /// <summary>
        /// Called when [analysis started].
        /// </summary>
        /// <param name="analysisControllerArgs">
        /// The analysis controller args.
        /// </param>
        private void OnAnalysisStarted(AnalysisControllerArgs analysisControllerArgs)
        {
            _analysisProgressTimer.Start();
        }

        /// <summary>
        /// Shows that analysis is started in progress bar.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="eventArgs">
        /// The event args.
        /// </param>
        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            string indicator = string.Empty;
            // Builds "analyzing" plus _index dots; _index cycles 0..4, so successive ticks show
            // zero, one, two, three, four dots and then start again with none.
            for (var index = 0; index < _index; index++)
            {
                indicator += ".";
            }

            indicator = Labels.AnalysisViewModel_Analyzing + indicator;
            _index++;
            // Keeps _index in the range 0..4; after the tick that shows four dots it wraps back to
            // 0.
            _index %= 5;

            NavigationStepLabel = indicator;
        }

        /// <summary>
        /// Performs the initialization.
        /// </summary>
        private async Task PerformInitialisationForRunFinishedAsync()
        {
            // These three properties are computed from the run state, so the bindings are
            // refreshed explicitly whenever initialisation runs.
            OnPropertyChanged("IsRunFinished");
            OnPropertyChanged("NotEnoughFluorescenceAndRunFinished");
            OnPropertyChanged("RunFinishedAndEnoughFluorescence");

            // Requires the page to be active, because activating the details view and starting
            // analyses while the page is hidden is not intended. AnalysisDetailsViewModel is not
            // null here, since it is created under the same controller condition.
            if (AnalysisController.RunFinishedAndEnoughFluorescence && IsPageActive)
            {
                AnalysisDetailsViewModel.Activate();

                // Skips the quantification analysis when results for all settings already exist,
                // so re-entering the page does not recompute them.
                if (!QuantificationAnalysisController.QuantificationAnalysisForAllSettingsPerformed)
                    await QuantificationAnalysisController.PerformQuantificationAnalysisAsync();

                // Melt analysis runs only when the experiment contains melt phases and has not yet
                // been done for all settings; it starts after quantification has finished.
                if (QuantificationAnalysisController.AreMeltPhasesPresent() && !QuantificationAnalysisController.MeltAnalysisForAllSettingsPerformed)
                    await QuantificationAnalysisController.PerformMeltAnalysisAsync(null);
            }
        }

        /// <summary>
        /// Creates the analysis details view model.
        /// </summary>
        private void PrepareAnalysisDetailsViewModel()
        {
            // Creates the details view model at most once, and only when the controller reports a
            // finished run with enough fluorescence; otherwise AnalysisDetailsViewModel stays
            // null.
            if ((AnalysisDetailsViewModel == null) && AnalysisController.RunFinishedAndEnoughFluorescence)
            {
                AnalysisDetailsViewModel = Container.Resolve<IAnalysisDetailsViewModel>(new ParameterOverride("experimentController", ExperimentController),
                                                                                            new ParameterOverride("analysisController", QuantificationAnalysisController));
                AnalysisDetailsViewModel.Prepare(ScopedRegionManager);
                OnPropertyChanged("AnalysisDetailsViewModel");
            }
        }

        /// <summary>
        /// Called when [analysis parameter data changed event].
        /// </summary>
        private void OnAnalysisParameterDataChangedEvent(DataChangedEventArgs dataChangedEventArgs)
        {
            // Reacts only when IsAnalysisValid is among the changed parameters; the null check
            // covers events that carry no changed objects.
            if (dataChangedEventArgs.DataChangedObjects != null && dataChangedEventArgs.DataChangedObjects.Any(x => x.Parameters.Contains(PropertyHelper.GetPropertyName<Analysis>(a => a.IsAnalysisValid))))
            {
                IsPageValid = AnalysisController.Analysis.IsAnalysisValid;
            }
        }

        /// <summary>
        /// Updates the data.
        /// </summary>
        /// <param name="controllerId">The controller id.</param>
        private async void OnIsRunFinishedChangedAsync(ControllerIdArgument controllerId)
        {
            // The details view model is created only after a run finishes with enough
            // fluorescence. It may not exist at prepare time, so it has to be created here before
            // initialisation activates it.
            PrepareAnalysisDetailsViewModel();

            // An async void event handler: exceptions from the analyses are caught and traced here
            // rather than left to surface on the publisher's context.
            try
            {
                await PerformInitialisationForRunFinishedAsync();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }

            // Unsubscribes after the first run-finished notification, so the details view model is
            // prepared and the analyses started only once.
            _eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(OnIsRunFinishedChangedAsync);
        }

        /// <summary>
        /// Initializes the commands
        /// </summary>
        private void CreateLocalCommands()
        {
        }
        #endregion

        #region IViewModel members

        #region methods

        /// <summary>
        /// Does the necessary activation, with support for custom code.
        /// </summary>
        void IViewModel.Activate()
        {
            Activate();
        }

        /// <summary>
        /// Does the necessary deactivation, with support for custom code.
        /// </summary>
        void IViewModel.Deactivate()
        {
            Deactivate();
        }

        /// <summary>
        /// Does the necessary releasing, with support for custom code.
        /// </summary>
        void IViewModel.Release()
        {
            Release();
        }

        #endregion
        #endregion
    }

}
