namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System.Linq;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Controller;
    using Dalsario.TargetDetectionPlugin.Resources;

    /// <summary>
    /// View model of the details tab of the analysis page: the state of the run it shows and the
    /// analysis details, made once the run has data to show.
    /// </summary>
    public class AnalysisDetailsTabViewModel : ViewModelBase, IAnalysisDetailsTabViewModel
    {
        /// <summary>
        /// The name of the details view model's constructor parameter that takes the analysis controller.
        /// </summary>
        private const string AnalysisControllerParameterName = "analysisController";

        /// <summary>
        /// The experiment controller of the analysed experiment.
        /// </summary>
        private readonly IExperimentController experimentController;

        /// <summary>
        /// The analysis controller of the tab.
        /// </summary>
        private readonly IAnalysisController analysisController;

        /// <summary>
        /// The details view model, made by <see cref="PrepareAnalysisDetailsViewModel"/>.
        /// </summary>
        private IAnalysisDetailsViewModel analysisDetailsViewModel;

        /// <summary>
        /// Whether the tab is valid.
        /// </summary>
        private bool isTabValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisDetailsTabViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="experimentController">The experiment controller.</param>
        /// <param name="analysisController">The analysis controller.</param>
        public AnalysisDetailsTabViewModel(IUnityContainer container, IExperimentController experimentController, IAnalysisController analysisController)
            : base(container)
        {
            this.experimentController = experimentController;
            this.analysisController = analysisController;
            this.DisplayName = Labels.Analysis_Detailed;
        }

        /// <summary>
        /// Gets the analysis details (null until prepared).
        /// </summary>
        public IAnalysisDetailsViewModel AnalysisDetailsViewModel
        {
            get { return this.analysisDetailsViewModel; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab is valid.
        /// </summary>
        public bool IsTabValid
        {
            get
            {
                return this.isTabValid;
            }

            set
            {
                if (this.isTabValid != value)
                {
                    this.isTabValid = value;
                    this.OnPropertyChanged("IsTabValid");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the run of the experiment has finished.
        /// </summary>
        public bool IsRunFinished
        {
            get
            {
                var experiment = this.analysisController.Experiment;
                return experiment != null && experiment.Runs.Count > 0 && experiment.Runs[0].IsRunFinished;
            }
        }

        /// <summary>
        /// Gets a value indicating whether any tube of the run holds a sample in use.
        /// </summary>
        public bool AnyTubeInUse
        {
            get
            {
                var experiment = this.analysisController.Experiment;
                return experiment != null && experiment.Runs.Count > 0 &&
                    experiment.Runs[0].Tubes.Any(tube => tube.Sample != null && tube.Sample.SampleType != SampleType.NotInUse);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the run finished with enough fluorescence and a tube in use.
        /// </summary>
        public bool RunFinishedHasEnoughFluorescenceAndAnyTubeInUse
        {
            get { return this.analysisController.RunFinishedAndEnoughFluorescence && this.AnyTubeInUse; }
        }

        /// <summary>
        /// Gets a value indicating whether, in addition, the analysis results are available.
        /// </summary>
        public bool IsRunFinishedAndAllDataAvailable
        {
            get { return this.RunFinishedHasEnoughFluorescenceAndAnyTubeInUse && this.analysisController.IsAnalysisResultsAvailable; }
        }

        /// <summary>
        /// Makes and prepares the analysis details once; later calls only refresh the run state.
        /// Details made while the tab is active are activated at once.
        /// </summary>
        public void PrepareAnalysisDetailsViewModel()
        {
            if (this.analysisDetailsViewModel == null)
            {
                this.analysisDetailsViewModel = this.Container.Resolve<IAnalysisDetailsViewModel>(
                    new ParameterOverride(AnalysisControllerParameterName, this.analysisController as ITargetDetectionAnalysisController));
                this.analysisDetailsViewModel.Prepare(this.ScopedRegionManager);
                if (this.IsActive)
                {
                    this.analysisDetailsViewModel.Activate();
                }

                this.OnPropertyChanged("AnalysisDetailsViewModel");
            }

            this.OnPropertyChanged("IsRunFinished");
            this.OnPropertyChanged("IsRunFinishedAndAllDataAvailable");
        }

        /// <summary>
        /// Makes the analysis details at once when the run has already finished (the page's
        /// run-finished handler makes them otherwise).
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            if (this.IsRunFinished)
            {
                this.PrepareAnalysisDetailsViewModel();
            }
        }

        /// <summary>
        /// Activates the analysis details, once made.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            if (this.analysisDetailsViewModel != null)
            {
                this.analysisDetailsViewModel.Activate();
            }
        }

        /// <summary>
        /// Deactivates the analysis details, once made.
        /// </summary>
        protected override void OnDeactivate()
        {
            if (this.analysisDetailsViewModel != null)
            {
                this.analysisDetailsViewModel.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        /// Releases the analysis details, once made.
        /// </summary>
        protected override void OnRelease()
        {
            if (this.analysisDetailsViewModel != null)
            {
                this.analysisDetailsViewModel.Release();
            }

            base.OnRelease();
        }
    }
}
