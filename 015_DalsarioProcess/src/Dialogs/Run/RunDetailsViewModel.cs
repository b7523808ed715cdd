namespace Dalsario.Process.Dialogs.Run
{
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// The run page's main part: shows the run's information and its temperature chart; its start
    /// and stop buttons run the experiment's own commands (ExperimentViewModel).
    /// </summary>
    public class RunDetailsViewModel : ViewModelBase, IRunDetailsViewModel
    {
        private IExperimentController experimentController;

        private bool isTemperatureChartToggleChecked;

        private bool isAutogainFinished;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunDetailsViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public RunDetailsViewModel(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets or sets the controller of the experiment run.
        /// </summary>
        public IExperimentController ExperimentController
        {
            get
            {
                return this.experimentController;
            }

            set
            {
                this.experimentController = value;
                this.OnPropertyChanged("ExperimentController");
            }
        }

        /// <summary>
        /// Gets the information on the run (operator, cycler, times, cycles).
        /// </summary>
        public IRunInfoViewModel RunInfoViewModel { get; private set; }

        /// <summary>
        /// Gets the temperature chart of the run.
        /// </summary>
        public ITemperatureCurveViewModel TemperatureCurveViewModel { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the temperature chart fills the page.
        /// </summary>
        public bool IsTemperatureChartToggleChecked
        {
            get
            {
                return this.isTemperatureChartToggleChecked;
            }

            set
            {
                if (this.isTemperatureChartToggleChecked != value)
                {
                    this.isTemperatureChartToggleChecked = value;
                    this.OnPropertyChanged("IsTemperatureChartToggleChecked");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the automatic gain optimisation of the run has finished.
        /// </summary>
        public bool IsAutogainFinished
        {
            get { return this.isAutogainFinished; }
        }

        /// <summary>
        /// Adapts the temperature scale of the chart to its size.
        /// </summary>
        public void UpdateTemperatureScale()
        {
            if (this.TemperatureCurveViewModel != null)
            {
                this.TemperatureCurveViewModel.UpdateAllowedChartTemperatureRange(this.IsTemperatureChartToggleChecked);
                this.TemperatureCurveViewModel.UpdateTemperatureInterval(this.IsTemperatureChartToggleChecked);
            }
        }

        /// <summary>
        /// Tells that the automatic gain optimisation of the run has finished.
        /// </summary>
        public void UpdateAutogainFinished()
        {
            this.isAutogainFinished = true;
            this.OnPropertyChanged("IsAutogainFinished");
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.RunInfoViewModel = this.Container.Resolve<IRunInfoViewModel>();
            this.TemperatureCurveViewModel = this.Container.Resolve<ITemperatureCurveViewModel>();
            if (this.experimentController != null)
            {
                this.RunInfoViewModel.Experiment = this.experimentController.Experiment;
                this.TemperatureCurveViewModel.ExperimentController = this.experimentController;
            }

            if (this.RunInfoViewModel.CanPrepare)
            {
                this.RunInfoViewModel.Prepare(this.ScopedRegionManager);
            }

            if (this.TemperatureCurveViewModel.CanPrepare)
            {
                this.TemperatureCurveViewModel.Prepare(this.ScopedRegionManager);
            }

            this.OnPropertyChanged("RunInfoViewModel");
            this.OnPropertyChanged("TemperatureCurveViewModel");
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.ActivateChild(this.RunInfoViewModel);
            this.ActivateChild(this.TemperatureCurveViewModel);
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnDeactivate()
        {
            if (this.RunInfoViewModel != null && this.RunInfoViewModel.CanDeactivate)
            {
                this.RunInfoViewModel.Deactivate();
            }

            if (this.TemperatureCurveViewModel != null && this.TemperatureCurveViewModel.CanDeactivate)
            {
                this.TemperatureCurveViewModel.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnRelease()
        {
            this.ExperimentController = null;
            if (this.RunInfoViewModel != null && this.RunInfoViewModel.CanRelease)
            {
                this.RunInfoViewModel.Release();
            }

            if (this.TemperatureCurveViewModel != null && this.TemperatureCurveViewModel.CanRelease)
            {
                this.TemperatureCurveViewModel.Release();
            }

            base.OnRelease();
        }

        private void ActivateChild(IViewModel viewModel)
        {
            if (viewModel != null && viewModel.CanActivate)
            {
                viewModel.Activate();
            }
        }
    }
}
