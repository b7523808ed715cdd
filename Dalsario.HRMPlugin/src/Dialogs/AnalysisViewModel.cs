/*
 * Runs the analysis step of an HRM wizard: it shows one of several view states depending on the
 * run and its data, and hosts two child view models in the scoped region manager. OnPrepare
 * resolves the screen drawer child and, once the run has finished with enough fluorescence, the
 * details child. It also hooks the analysis's property changes and aggregator events that are
 * filtered by controller id. Activate, deactivate and release are passed down to the children. A
 * run-finished event builds the details child late, and analysis started/finished events drive a
 * timer that animates the step label. ExperimentController and AnalysisController must be assigned
 * before OnPrepare runs, because every lifecycle method reads them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.Common;
using Dalsario.Common.Events;
using Dalsario.Common.Extensions;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.Events;
using Dalsario.HRMPlugin.ObjectModel.Enums;
using Dalsario.HRMPlugin.Resources;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Dialogs
{
    public class AnalysisViewModel : WizardPageViewModelBase, IAnalysisViewModel
    {
        #region Fields
        /// <summary>
        /// The EventAggregator field.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// The AnalysisDetailsViewModel field.
        /// </summary>
        private IAnalysisDetailsViewModel _analysisDetailsViewModel;

        /// <summary>
        /// The AnalysisScreenDrawerViewModel field.
        /// </summary>
        private IAnalysisScreenDrawerViewModel _analysisScreenDrawerViewModel;

        /// <summary>
        /// The ExperimentController field
        /// </summary>
        private IExperimentController _experimentController;

        /// <summary>
        /// The AnalysisController field
        /// </summary>
        private IAnalysisController _analysisController;

        /// <summary>
        /// The IsRightScreenPartVisible field.
        /// </summary>
        private bool _isRightScreenPartVisible;

        /// <summary>
        /// The AnalysisDetailsViewModelInitialised field
        /// </summary>
        private bool _analysisDetailsViewModelInitialised;

        /// <summary>
        /// Number of dots the next timer tick appends to the analyzing label; it cycles through 0
        /// to 4.
        /// </summary>
        private int _analyzingAnimationIndex;
        /// <summary>
        /// Backing value for StepLabel, written only through SetStepLabel so that change
        /// notification fires only on a real change.
        /// </summary>
        private string _stepLabel;

        /// <summary>
        /// Timer for "Analysing..." animation
        /// </summary>
        private readonly DispatcherTimer _analysisTimer;
        #endregion 

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="eventAggregator">The EventAggregator instance.</param>
        public AnalysisViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            DisplayName = Labels.StepMarker_Analysis;

            _eventAggregator = eventAggregator;

            // OnPrepare and OnAnalysisPropertyChanged later replace this initial value with the
            // analysis's IsAnalysisValid.
            IsPageValid = true; // on "Analysis" page the "Forward" button must always be enabled several seconds before analysing finished, when "Cancel" button appears
            _isRightScreenPartVisible = true;
            _analysisDetailsViewModelInitialised = false;
            // A DispatcherTimer ticks on the dispatcher thread, so TimerOnTick can update the
            // bound label directly; at 200 ms per tick, one five-step dot cycle takes one second.
            _analysisTimer = new DispatcherTimer();
            _analysisTimer.Tick += TimerOnTick;
            _analysisTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
        }
        #endregion 

        #region Methods
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The drawer is resolved with the HRM-typed controller supplied as its
            // "analysisController" constructor argument.
            _analysisScreenDrawerViewModel = base.Container.Resolve<IAnalysisScreenDrawerViewModel>(new ParameterOverride("analysisController", this.QuantificationAnalysisController));
            // This handler is removed in OnRelease; the subscribe and unsubscribe must stay
            // paired.
            this.AnalysisController.Analysis.PropertyChanged += OnAnalysisPropertyChanged;
            // Builds the details child only if the run already finished with enough fluorescence;
            // otherwise it stays null until OnIsRunFinishedChanged.
            this.PrepareAnalysisDetailsViewModel();

            if (this._analysisScreenDrawerViewModel.CanPrepare)
                this._analysisScreenDrawerViewModel.Prepare(this.ScopedRegionManager);

            // Runs.Count is tested first because IsRunFinished reads Runs[0]; the filter accepts
            // only events from this page's experiment controller, and false for
            // keepSubscriberReferenceAlive makes the subscription hold this page weakly.
            if (this.ExperimentController.Experiment.Runs.Count > 0 && !this.IsRunFinished)
                this._eventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(this.OnIsRunFinishedChanged, ThreadOption.PublisherThread, false, (args) => args.ControllerId == this.AnalysisController.ExperimentControllerId);

            // Filtering on UniqueId means only this analysis controller's runs animate this page's
            // label; PublisherThread runs the handlers on whatever thread publishes.
            this._eventAggregator.GetEvent<AnalysisStartedEvent>().Subscribe(this.OnAnalysisStarted, ThreadOption.PublisherThread, false, (args) => args.AnalysisControllerId == this.AnalysisController.UniqueId);
            this._eventAggregator.GetEvent<AnalysisFinishedEvent>().Subscribe(this.OnAnalysisFinished, ThreadOption.PublisherThread, false, (args) => args.AnalysisControllerId == this.AnalysisController.UniqueId);

            // Starts from the plain display name, clearing any leftover animation text.
            this.SetStepLabel(this.DisplayName);
            IsPageValid = AnalysisController.Analysis.IsAnalysisValid;
        }

        protected override void OnActivate()
        {
            IsPageActive = true;
            // Re-raises the visibility and layout properties so that bindings re-read run state,
            // which may have changed while the page was inactive.
            PerformInitialisationForRunFinished();

            if (AnalysisScreenDrawerViewModel.CanActivate)
                AnalysisScreenDrawerViewModel.Activate();
        }

        protected override void OnDeactivate()
        {
            // The details child is null when the run had not finished with enough fluorescence.
            if (AnalysisDetailsViewModel != null)
                AnalysisDetailsViewModel.Deactivate();

            AnalysisScreenDrawerViewModel.Deactivate();
            IsPageActive = false;
        }

        protected override void OnRelease()
        {
            AnalysisController.Analysis.PropertyChanged -= OnAnalysisPropertyChanged;

            // If the run finished after OnPrepare, this condition is now false, and
            // OnIsRunFinishedChanged has already unsubscribed itself.
            if (ExperimentController.Experiment.Runs.Count > 0 && !IsRunFinished)
                _eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(OnIsRunFinishedChanged);

            // Set only once PrepareAnalysisDetailsViewModel has created and prepared the details
            // child.
            if (_analysisDetailsViewModelInitialised)
                AnalysisDetailsViewModel.Release();
            AnalysisScreenDrawerViewModel.Release();
            base.OnRelease();
        }
        #endregion 

        #region Properties
        /// <summary>
        /// Gets a value indicating whether current WizardStep can be directly navigated to from wizard step list.
        /// </summary>
        /// <value>
        ///  <c>true</c> if can navigate directly to page; otherwise, <c>false</c>.
        /// </value>
        public override bool CanNavigateDirectlyToPage
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the step label, text that appears on top of wizard dialog.
        /// </summary>
        /// <value>
        /// The step label.
        /// </value>
        public override string StepLabel
        {
            get { return _stepLabel; }
        }

        /// <summary>
        /// Raises StepLabel change only when the text actually differs.
        /// </summary>
        private void SetStepLabel(string value)
        {
            if (_stepLabel != value)
            {
                _stepLabel = value;
                OnPropertyChanged("StepLabel");
            }
        }

        /// <summary>
        /// Gets the AnalysisDetailsViewModel.
        /// </summary>
        /// <value>The AnalysisDetailsViewModel.</value>
        public IAnalysisDetailsViewModel AnalysisDetailsViewModel
        {
            get { return _analysisDetailsViewModel; }
        }

        /// <summary>
        /// Gets the AnalysisScreenDrawerViewModel.
        /// </summary>
        /// <value>The AnalysisScreenDrawerViewModel.</value>
        public IAnalysisScreenDrawerViewModel AnalysisScreenDrawerViewModel
        {
            get { return _analysisScreenDrawerViewModel; }
        }

        /// <summary>
        /// Gets or sets the ExperimentController.
        /// </summary>
        /// <value>The ExperimentController.</value>
        public IExperimentController ExperimentController
        {
            get { return _experimentController; }
            set
            {
                if (_experimentController != value)
                {
                    _experimentController = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName(() => ExperimentController));
                }
            }
        }

        /// <summary>
        /// Gets or sets the AnalysisController.
        /// </summary>
        /// <value>The AnalysisController.</value>
        public IAnalysisController AnalysisController
        {
            get { return _analysisController; }
            set
            {
                if (_analysisController != value)
                {
                    _analysisController = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName(() => AnalysisController));
                }
            }
        }

        /// <summary>
        /// Gets the actual HRM AnalysisController which implements IHRMPluginAnalysisController interface.
        /// </summary>
        /// <value>The HRM's analysis controller. </value>
        public IHRMPluginAnalysisController QuantificationAnalysisController
        {
            // The 'as' cast yields null when the assigned controller is not the HRM type.
            get { return this.AnalysisController as IHRMPluginAnalysisController; }
        }

        /// <summary>
        /// Gets the IsRunFinished property from ExperimentController.
        /// </summary>
        /// <value>The IsRunFinished.</value>
        public bool IsRunFinished
        {
            // Only the first run is consulted.
            get { return this.ExperimentController.Experiment.Runs[0].IsRunFinished; }
        }

        /// <summary>
        /// Gets a value indicating whether any of the tubes are defined to be used (is not "unused").
        /// </summary>
        /// <value><c>true</c> if any of the tubes are defined to be used; otherwise, <c>false</c>.</value>
        public bool AnyTubeInUse
        {
            // Reads the AnalysisController's experiment; true as soon as one tube's sample is not
            // NotInUse, false when there are no tubes.
            get { return this.AnalysisController.Experiment.Runs[0].Tubes.Any(x => x.Sample.SampleType != SampleType.NotInUse); }
        }

        public bool TargetsDefined
        {
            // True when the experiment controller's experiment has at least one target.
            get { return ExperimentController.Experiment.Targets.Count > 0; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsRightScreenPartVisible.
        /// </summary>
        /// <value><c>true</c> if IsRightScreenPartVisible; otherwise, <c>false</c>.</value>
        public bool IsRightScreenPartVisible
        {
            get { return this._isRightScreenPartVisible; }
            set
            {
                if (this._isRightScreenPartVisible != value)
                {
                    this._isRightScreenPartVisible = value;
                    OnPropertyChanged(PropertyHelper.GetPropertyName(() => this.IsRightScreenPartVisible));
                }
            }
        }

        /// <summary>
        /// Gets the AnalysisViewVisibility.
        /// </summary>
        /// <value>The AnalysisViewVisibility.</value>
        public AnalysisViewVisibility AnalysisViewVisibilityValue
        {
            get
            {
                // Checks run in order and the first failing one decides; for example, a finished
                // run with enough fluorescence and used tubes but no HRM phase gives NoHrmTarget
                // without the layout being checked.
                if (!this.IsRunFinished)
                    return AnalysisViewVisibility.RunNotFinished;

                // Both too little fluorescence and no tube in use map to the same
                // NotEnoughFluorescence state.
                if (!(this.AnalysisController .RunFinishedAndEnoughFluorescence && this.AnyTubeInUse))
                    return AnalysisViewVisibility.NotEnoughFluorescence;

                if (!this.QuantificationAnalysisController.IsHrmPhasePresent())
                    return AnalysisViewVisibility.NoHrmTarget;

                if (!this.IsSampleLayoutValid)
                    return AnalysisViewVisibility.InvalidSampleLayout;
                
                return AnalysisViewVisibility.AnalysisView;
            }
        }

        /// <summary>
        /// Gets a value indicating whether SampleLayoutValid.
        /// </summary>
        /// <value><c>true</c> if SampleLayoutValid; otherwise, <c>false</c>.</value>
        public bool IsSampleLayoutValid
        {
            get
            {
                var groups = this.AnalysisController.Experiment.Targets;
                // Any target with a null or empty name makes the layout invalid outright.
                if (groups.All(t => !String.IsNullOrEmpty(t.Name)))
                {
                    // Names must be unique: targets "A", "B", "A" form group "A" with count 2, so
                    // the result is false; an empty target list passes.
                    var sampleLayoutValid = groups.GroupBy(t => t.Name).All(g => g.Count() == 1);

                    // Repeats the earlier visibility checks, so the layout reports invalid
                    // whenever an earlier visibility state applies.
                    if (this.IsRunFinished &&
                        this.AnalysisController.RunFinishedAndEnoughFluorescence &&
                        this.AnyTubeInUse &&
                        this.QuantificationAnalysisController.IsHrmPhasePresent())
                        return sampleLayoutValid;

                    return false;
                }
                
                return false;
            }
        }
        #endregion

        #region Event Handler

        private void OnAnalysisFinished(AnalysisControllerArgs analysisControllerArgs)
        {
            // Restores the plain label and stops the animation; _analyzingAnimationIndex is not
            // reset, so the next animation resumes at its current dot count.
            SetStepLabel(DisplayName);
            _analysisTimer.Stop();
        }

        private void OnAnalysisStarted(AnalysisControllerArgs analysisControllerArgs)
        {
            // Only the timer starts here; the label changes on the first tick, 200 ms later.
            _analysisTimer.Start();
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            // Builds the dot suffix from the current index: index 3 gives the analyzing label
            // followed by three dots.
            string analyzingText = String.Empty;
            for (int i = 0; i < _analyzingAnimationIndex; i++)
            {
                analyzingText += ".";
            }
            analyzingText = Labels.AnalysisViewModel_Analyzing + analyzingText;

            _analyzingAnimationIndex++;
            // Wraps after 4, so the index runs 0, 1, 2, 3, 4, 0 and the suffix goes from no dots
            // up to four.
            _analyzingAnimationIndex %= 5;

            SetStepLabel(analyzingText);
        }
        #endregion 

        #region Private Methods
        /// <summary>
        /// Performs the Initialisation for RunFinished.
        /// </summary>
        private void PerformInitialisationForRunFinished()
        {
            // Notifies both computed properties because neither raises its own change when run
            // state changes.
            OnPropertyChanged(PropertyHelper.GetPropertyName(() => AnalysisViewVisibilityValue));
            OnPropertyChanged(PropertyHelper.GetPropertyName(() => IsSampleLayoutValid));
            // Activates the details child only when fluorescence is sufficient and the page is
            // showing; this relies on PrepareAnalysisDetailsViewModel having created it under the
            // same fluorescence condition.
            if (this.AnalysisController.RunFinishedAndEnoughFluorescence && this.IsPageActive)
                this._analysisDetailsViewModel.Activate();
        }

        private void PrepareAnalysisDetailsViewModel()
        {
            // The null check makes this idempotent: it is called from OnPrepare and again on run
            // finished, but builds the child at most once.
            if (this._analysisDetailsViewModel == null && this.AnalysisController.RunFinishedAndEnoughFluorescence)
            {
                // Resolves the details child with the HRM-typed controller, then prepares it into
                // the page's scoped region manager.
                this._analysisDetailsViewModel = this.Container.ResolveWithController<IAnalysisDetailsViewModel, IHRMPluginAnalysisController>(this.QuantificationAnalysisController);
                this._analysisDetailsViewModel.Prepare(this.ScopedRegionManager);
                this._analysisDetailsViewModelInitialised = true;
                // Notifies so the view binds to the newly created child.
                OnPropertyChanged(PropertyHelper.GetPropertyName(() => AnalysisDetailsViewModel));
            }
        }
        #endregion 

        #region Event Receiver Methods

        private void OnAnalysisPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Compares against the name taken from the IsAnalysisValid expression, so changes to
            // other analysis properties are ignored.
            if (e.PropertyName.Equals(PropertyHelper.GetPropertyName<Dalsario.ObjectModel.Analysis.Analysis>(x => x.IsAnalysisValid)))
            {
                IsPageValid = AnalysisController.Analysis.IsAnalysisValid;
            }
        }

        /// <summary>
        /// Builds the details child first so that the activation in
        /// PerformInitialisationForRunFinished has an instance to work on.
        /// </summary>
        private void OnIsRunFinishedChanged(ControllerIdArgument controllerId)
        {
            this.PrepareAnalysisDetailsViewModel();
            this.PerformInitialisationForRunFinished();

            // One-shot: after the first matching run-finished event the page stops listening,
            // which also matches the skipped unsubscribe in OnRelease.
            this._eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(this.OnIsRunFinishedChanged);
        }

        #endregion event receiver methods
    }
}
