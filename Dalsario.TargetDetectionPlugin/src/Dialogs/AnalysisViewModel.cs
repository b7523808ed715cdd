/*
 * A wizard page for a target detection analysis, which hosts a summary tab, a details tab and an
 * image screen drawer. OnPrepare resolves those three child view models from Container and
 * subscribes to property changes of the analysis and to run, analysis-start and result events. It
 * must run before activation, because activation, validity updates and release all rely on the
 * tabs and the drawer being present. Activation selects a tab and starts the quantification and
 * melt analyses once the run has finished with enough fluorescence. While an analysis runs, a
 * dispatcher timer animates the step label, and OnRelease undoes the subscriptions and releases
 * the children.
 */
namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.MVVM;
    using Dalsario.TargetDetectionPlugin.Controller;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.TargetDetectionPlugin.Common.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.Infrastructure.Interfaces;
    using System.Collections.ObjectModel;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using System.ComponentModel;
    using Dalsario.ObjectModel.Experiment;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// View model of the Analysis page in the wizard.
    /// </summary>
    public partial class AnalysisViewModel : AsyncWizardPageViewModelBase, IAnalysisViewModel
    {
        /// <summary>
        /// Source of the run-finished, analysis-started and results-changed events that OnPrepare
        /// subscribes to.
        /// </summary>
        private readonly Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator;
        private ObservableCollection<AnalysisResult> analysisResults;
        private bool isRightScreenPartVisible;
        /// <summary>
        /// Remembers whether the right pane was open before the summary tab hid it, so that
        /// choosing another tab can reopen it.
        /// </summary>
        private bool isRightScreenPartVisibleHistory;
        private bool isRightScreenTogggleButtonVisible;

        /// <summary>
        /// Holds the Image screen which will be displayed in case enough fluorescence is existing.
        /// </summary>
        private IAnalysisScreenDrawerViewModel analysisScreenDrawerViewModel;

        /// <summary>
        /// Holds the current experiment controller.
        /// </summary>
        private IExperimentController experimentController;

        /// <summary>
        /// Holds the current analysis controller.
        /// </summary>
        private IAnalysisController analysisController;
        /// <summary>
        /// Filled by OnPrepare with the summary tab first and the details tab second; the validity
        /// updates and the run-finished handler find tabs in it by type.
        /// </summary>
        private readonly ObservableCollection<IViewModel> tabItems;
        private IViewModel selectedTabViewModel;
        
        /// <summary>
        /// The defined label for the current page.
        /// </summary>
        private string standardLabel;
        /// <summary>
        /// Number of dots for the next progress label; TimerOnTick keeps it in the range 0 to 4.
        /// </summary>
        private int m_sIntAnalysisTime;
        /// <summary>
        /// Started when a matching quantification analysis starts and stopped when any
        /// quantification results change.
        /// </summary>
        private readonly DispatcherTimer dispTimer;
        /// <summary>
        /// Copy of the analysis settings' AreAnalysisParameterValid, kept current by
        /// UpdateIsDetailsTabValid.
        /// </summary>
        bool areAnalysisParametersValid;

        /// <summary>
        /// Builds the animated progress text. With the counter at 3 the label becomes the analyzing
        /// text plus "..." and the counter moves to 4; at 4 it gets four dots and the counter wraps
        /// to 0, so the next call shows no dots.
        /// </summary>
        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            string progress = string.Empty;
            for (int i = 0; i < this.m_sIntAnalysisTime; i++)
            {
                progress += ".";
            }

            progress = Labels.AnalysisViewModel_Analyzing + progress;
            this.m_sIntAnalysisTime++;
            // The modulo gives the repeating cycle of zero to four dots.
            this.m_sIntAnalysisTime %= 5;
            this.StandardLabel = progress;
        }

        /// <inheritdoc />
        public override bool CanNavigateDirectlyToPage { get { return true; } }

        /// <inheritdoc />
        public override string StepLabel
        {
            // The wizard sees either the page display name or the animated progress text,
            // whichever StandardLabel holds right now.
            get { return this.StandardLabel; }
        }

        /// <summary>
        /// Gets or sets the label shown for the current page.
        /// </summary>
        private string StandardLabel
        {
            get
            {
                return this.standardLabel;
            }

            set
            {
                if (this.standardLabel != value)
                {
                    this.standardLabel = value;
                    // The notification is raised for StepLabel because StandardLabel is private
                    // and bindings read StepLabel.
                    this.OnPropertyChanged("StepLabel");
                }
            }
        }

        /// <inheritdoc />
        public IAnalysisScreenDrawerViewModel AnalysisScreenDrawerViewModel
        {
            get { return this.analysisScreenDrawerViewModel; }
        }

        /// <inheritdoc />
        public IExperimentController ExperimentController
        {
            get
            {
                return this.experimentController;
            }

            set
            {
                if (this.experimentController != value)
                {
                    this.experimentController = value;
                    this.OnPropertyChanged("ExperimentController");
                }
            }
        }

        /// <inheritdoc />
        public IAnalysisController AnalysisController
        {
            get
            {
                return this.analysisController;
            }

            set
            {
                if (this.analysisController != value)
                {
                    this.analysisController = value;
                    this.OnPropertyChanged("AnalysisController");
                }
            }
        }

        /// <inheritdoc />
        public ITargetDetectionAnalysisController TargetDetectionAnalysisController
        {
            get
            {
                // The result is null if the controller does not implement this interface; the
                // preparation and validity code uses it without a check, so that controller must
                // implement it.
                return this.AnalysisController as ITargetDetectionAnalysisController;
            }
        }

        /// <inheritdoc />
        public bool IsRunFinished
        {
            get
            {
                // Only the first run is looked at, so at least one run is required; OnPrepare and
                // OnRelease check Runs.Count before reading this.
                return this.ExperimentController.Experiment.Runs[0].IsRunFinished;
            }
        }

        /// <inheritdoc />
        public bool RunFinishedAndEnoughFluorescence
        {
            get
            {
                // The controller's own flag is also false when every tube is marked as not in use.
                return this.AnalysisController.RunFinishedAndEnoughFluorescence && this.AnyTubeInUse;
            }
        }

        /// <inheritdoc />
        public bool AnyTubeInUse
        {
            get
            {
                ObservableCollection<Tube> tubs = this.AnalysisController.Experiment.Runs[0].Tubes;
                // True when at least one tube holds a sample whose type is not NotInUse; an empty
                // tube list gives false.
                return tubs.Any(x => x.Sample.SampleType != SampleType.NotInUse);
            }
        }

        /// <inheritdoc />
        public bool TargetsDefined
        {
            get
            {
                // Read from the experiment controller's experiment, while AnyTubeInUse reads the
                // experiment of the analysis controller.
                return this.ExperimentController.Experiment.Targets.Count > 0;
            }
        }

        /// <inheritdoc />
        public ObservableCollection<AnalysisResult> AnalysisResults
        {
            get
            {
                return this.analysisResults;
            }

            set
            {
                if (this.analysisResults != value)
                {
                    this.analysisResults = value;
                    this.OnPropertyChanged("AnalysisResults");
                }
            }
        }

        /// <inheritdoc />
        public bool IsRightScreenPartVisible
        {
            get
            {
                return this.isRightScreenPartVisible;
            }

            set
            {
                if (this.isRightScreenPartVisible != value)
                {
                    this.isRightScreenPartVisible = value;
                    this.OnPropertyChanged("IsRightScreenPartVisible");
                }
            }
        }

        /// <inheritdoc />
        public bool IsRightScreenPartVisibleHistory
        {
            get
            {
                return this.isRightScreenPartVisibleHistory;
            }

            set
            {
                if (this.isRightScreenPartVisibleHistory != value)
                {
                    this.isRightScreenPartVisibleHistory = value;
                    this.OnPropertyChanged("IsRightScreenPartVisibleHistory");
                }
            }
        }

        /// <inheritdoc />
        public bool IsRightScreenToggleButtonVisible
        {
            get
            {
                return this.isRightScreenTogggleButtonVisible;
            }

            set
            {
                if (this.isRightScreenTogggleButtonVisible != value)
                {
                    this.isRightScreenTogggleButtonVisible = value;
                    this.OnPropertyChanged("IsRightScreenToggleButtonVisible");
                }
            }
        }

        /// <inheritdoc />
        public bool AreAnalysisParametersValid
        {
            get
            {
                return this.areAnalysisParametersValid;
            }

            set
            {
                if (this.areAnalysisParametersValid != value)
                {
                    this.areAnalysisParametersValid = value;
                    this.OnPropertyChanged("AreAnalysisParametersValid");
                }
            }
        }

        public ObservableCollection<IViewModel> TabItems
        {
            get
            {
                return this.tabItems;
            }
        }

        public IViewModel SelectedTabViewModel
        {
            get
            {
                return this.selectedTabViewModel;
            }

            // The old tab is deactivated before the new one is activated, and only then is the
            // right pane adjusted. For example, with the right pane open, choosing the summary tab
            // stores true in the history and hides the pane and its toggle; choosing the details
            // tab then reopens the pane. If the pane was closed before the summary tab, it stays
            // closed.
            set
            {
                if (this.selectedTabViewModel != value)
                {
                    if (this.selectedTabViewModel != null)
                    {
                        this.selectedTabViewModel.Deactivate();
                    }

                    this.selectedTabViewModel = value;

                    if (this.selectedTabViewModel != null)
                    {
                        this.selectedTabViewModel.Activate();
                    }

                    if (this.selectedTabViewModel is IAnalysisSummaryTabViewModel)
                    {
                        // The backing field is set directly, so no change notification is raised
                        // for the history value.
                        this.isRightScreenPartVisibleHistory = this.IsRightScreenPartVisible;
                        this.IsRightScreenPartVisible = false;
                        this.IsRightScreenToggleButtonVisible = false;
                    }
                    else 
                    {
                        if (this.IsRightScreenPartVisibleHistory)
                        {
                            this.IsRightScreenPartVisible = true;
                        }

                        this.IsRightScreenToggleButtonVisible = true;
                    }

                    this.OnPropertyChanged("SelectedTabViewModel");
                }
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "We need to prepare many things here!")]
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // Unity fills the constructor parameter named "analysisController" with the target
            // detection controller, so the drawer's constructor parameter must keep that name.
            this.analysisScreenDrawerViewModel = this.Container.Resolve<IAnalysisScreenDrawerViewModel>(new ResolverOverride[] 
            { 
                new ParameterOverrides 
                { 
                    { "analysisController", this.TargetDetectionAnalysisController } 
                } 
            });
            ((PropertyChangedBase)this.analysisController.Analysis).PropertyChanged += new PropertyChangedEventHandler(this.OnAnalysisPropertyChanged);
            // The summary tab is prepared first, so it comes first in tabItems and is the one
            // FirstOrDefault selects on the first activation.
            this.PrepareAnalysisSummaryTabViewModel();
            this.PrepareAnalysisDetailsTabViewModel();

            this.analysisScreenDrawerViewModel.Prepare(this.ScopedRegionManager);

            // The run count is checked before IsRunFinished, so an experiment with no runs skips
            // the subscription.
            if (this.ExperimentController.Experiment.Runs.Count > 0 && !this.IsRunFinished)
            {
                // The subscription is made only while the run is unfinished, and only events for
                // this page's experiment controller get through. The false argument keeps a weak
                // reference to the handler, so the subscription alone does not keep the page
                // alive.
                this.eventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(
                    new Action<ControllerIdArgument>(this.OnIsRunFinishedChanged),
                    ThreadOption.PublisherThread,
                    false,
                    (args => args.ControllerId == this.analysisController.ExperimentControllerId));
            }

            // Starts the progress animation only for analyses of this page's own analysis
            // controller.
            this.eventAggregator.GetEvent<QuantificationAnalysisStartedEvent>().Subscribe(
                new Action<AnalysisControllerArgs>(this.OnAnalysisStarted),
                ThreadOption.PublisherThread,
                false,
                (args => args.AnalysisControllerId == this.analysisController.UniqueId));

            // This subscription has no filter, so a results change from any analysis controller
            // stops the timer and resets the label.
            this.eventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>().Subscribe(
                new Action<AnalysisControllerArgs>(this.OnAnalysisFinished));

            // The validity is set only after both tabs are in tabItems; if this ran earlier, the
            // tab lookups would find nothing and leave the tab flags unset.
            this.UpdateIsPageAndSummaryTabValid();
            this.UpdateIsDetailsTabValid();
            this.StandardLabel = this.DisplayName;
        }

        private void OnAnalysisFinished(AnalysisControllerArgs analysisControllerArgs)
        {
            // Putting the display name back ends the dot animation, and stopping the timer keeps
            // TimerOnTick from overwriting it.
            this.StandardLabel = this.DisplayName;
            this.dispTimer.Stop();
        }

        private void OnAnalysisStarted(AnalysisControllerArgs analysisControllerArgs)
        {
            this.dispTimer.Start();
        }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "We need to process the current RunFinished state here.")]
        protected override async Task OnActivateAsync()
        {
            // Set first because PerformInitialisationForRunFinishedAsync does nothing while the
            // page is inactive.
            this.IsPageActive = true;
            this.analysisScreenDrawerViewModel.Activate();
            // On the first activation the summary tab is chosen through the setter, which
            // activates it and hides the right pane. Later activations reactivate the tab chosen
            // before.
            if (this.selectedTabViewModel == null)
            {
                this.SelectedTabViewModel = this.tabItems.FirstOrDefault(vm => vm is IAnalysisSummaryTabViewModel);
            }
            else
            {
                this.SelectedTabViewModel.Activate();
            }

            await this.PerformInitialisationForRunFinishedAsync();
        }
        
        /// <inheritdoc />
        protected override async Task OnDeactivateAsync()
        {
            // Reverses OnActivateAsync: the tab is deactivated first, then the drawer, and the
            // page is marked inactive last.
            this.SelectedTabViewModel.Deactivate();
            this.analysisScreenDrawerViewModel.Deactivate();
            this.IsPageActive = false;
            // The empty Task.Run only gives the method something to await.
            await Task.Run(() =>
            {
                //Nothing to do 
            });
        }

        /// <inheritdoc />
        protected override void OnRelease()
        {
            ((PropertyChangedBase)this.analysisController.Analysis).PropertyChanged -= new PropertyChangedEventHandler(this.OnAnalysisPropertyChanged);
            // Uses the same check as the subscription in OnPrepare. If the run finished in the
            // meantime, OnIsRunFinishedChanged has already unsubscribed itself.
            if (this.ExperimentController.Experiment.Runs.Count > 0 && !this.IsRunFinished)
            {
                this.eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(this.OnIsRunFinishedChanged);
            }

            // Each tab created in OnPrepare is released before the drawer and the base class.
            foreach (var vm in this.tabItems)
            {
                vm.Release();
            }

            this.analysisScreenDrawerViewModel.Release();
            base.OnRelease();
        }

        /// <summary>
        /// Performs some asynchronous analysis steps.
        /// </summary>
        /// <returns>A awaitable task.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We need to catch all exceptions here to not cause an infinitely busy state.")]
        private async Task PerformInitialisationForRunFinishedAsync()
        {
            // Nothing happens unless the run has finished with enough fluorescence and the page is
            // active; the run-finished handler calls this again later for pages prepared before
            // the run ended.
            if (this.AnalysisController.RunFinishedAndEnoughFluorescence && this.IsPageActive)
            {
                // Quantification is skipped once it has been performed for all settings, so
                // repeated activations do not start it again.
                if (!this.TargetDetectionAnalysisController.QuantificationAnalysisForAllSettingsPerformed)
                {
                    await this.TargetDetectionAnalysisController.PerformQuantificationAnalysisAsync();
                }

                // The melt analysis runs only when melt phases exist and not all settings have a
                // melt result yet.
                if (this.TargetDetectionAnalysisController.AreMeltPhasesPresent() && (!this.TargetDetectionAnalysisController.MeltAnalysisForAllSettingsPerformed))
                {
                    await this.TargetDetectionAnalysisController.PerformMeltAnalysisAsync();
                }
            }
        }

        /// <summary>
        /// Prepares the analysis details tab view model.
        /// </summary>
        private void PrepareAnalysisDetailsTabViewModel()
        {
            var tabViewModel = this.Container.Resolve<IAnalysisDetailsTabViewModel>(new ResolverOverride[] 
            { 
                new ParameterOverrides 
                { 
                    { "experimentController", this.ExperimentController }, 
                    { "analysisController", this.AnalysisController } 
                } 
            });

            tabViewModel.Prepare(this.ScopedRegionManager);
            this.tabItems.Add(tabViewModel);
        }

        /// <summary>
        /// Prepares the analysis summary tab view model.
        /// </summary>
        private void PrepareAnalysisSummaryTabViewModel()
        {
            var tabViewModel = this.Container.Resolve<IAnalysisSummaryTabViewModel>(new ResolverOverride[] 
            { 
                new ParameterOverrides 
                { 
                    { "analysisController", this.AnalysisController } 
                } 
            });

            tabViewModel.Prepare(this.ScopedRegionManager);
            this.tabItems.Add(tabViewModel);
        }

        private void OnAnalysisPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two property names are handled; changes to any other property of the
            // analysis are ignored.
            if (e.PropertyName.Equals("AnalysisSettings"))
            {
                this.UpdateIsDetailsTabValid();
            }
            else if (e.PropertyName.Equals("IsAnalysisValid"))
            {
                this.UpdateIsPageAndSummaryTabValid();
            }
        }

        private void UpdateIsPageAndSummaryTabValid()
        {
            // The page validity comes from the analysis itself, while the summary tab's flag comes
            // from the validity of its target detection settings.
            this.IsPageValid = this.AnalysisController.Analysis.IsAnalysisValid;

            // FirstOrDefault returns null before OnPrepare has added the summary tab; the update
            // is then skipped.
            var tabViewModel = this.tabItems.FirstOrDefault(vm => vm is IAnalysisSummaryTabViewModel) as IAnalysisSummaryTabViewModel;
            if (tabViewModel != null)
            {
                tabViewModel.IsTabValid = this.TargetDetectionAnalysisController.TargetDetectionAnalysis.TargetDetectionSettings.IsValid();
            }
        }

        private void UpdateIsDetailsTabValid()
        {
            var settings = this.TargetDetectionAnalysisController.TargetDetectionAnalysis;
            // The same flag drives both the page property and the details tab, so the two stay in
            // step.
            this.AreAnalysisParametersValid = settings.AreAnalysisParameterValid;
            var tabViewModel = this.tabItems.FirstOrDefault(vm => vm is IAnalysisDetailsTabViewModel) as IAnalysisDetailsTabViewModel;
            if (tabViewModel != null)
            {
                tabViewModel.IsTabValid = settings.AreAnalysisParameterValid;
            }
        }

        /// <summary>
        /// Called when the RunFinished property of the ExperimentController has changed.
        /// </summary>
        /// <param name="controllerId">The unique ID of the experiment controller.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We need to catch all exceptions here to not cause an infinitely busy state.")]
        private async void OnIsRunFinishedChanged(ControllerIdArgument controllerId)
        {
            // First finds the details tab that OnPrepare adds; that tab is told to prepare its
            // details view now that the run has finished.
            var finishedTabViewModel = this.tabItems.First(vm => vm is IAnalysisDetailsTabViewModel) as IAnalysisDetailsTabViewModel;
            if (finishedTabViewModel != null)
            {
                finishedTabViewModel.PrepareAnalysisDetailsViewModel();
            }

            // The handler unsubscribes only after the analyses are awaited. It is an async void
            // event handler, so exceptions from the analyses are caught and traced here rather
            // than left to surface on the publisher's context.
            try
            {
                await this.PerformInitialisationForRunFinishedAsync();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }

            this.eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(this.OnIsRunFinishedChanged);
        }

        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// The explicit IViewModel members pass straight through to the base class's Activate,
        /// Deactivate and Release.
        /// </summary>
        void IViewModel.Activate()
        {
            base.Activate();
        }

        void IViewModel.Deactivate()
        {
            base.Deactivate();
        }

        void IViewModel.Release()
        {
            base.Release();
        }
    }
}
