namespace Dalsario.Process.Dialogs.Run
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.Resources;

    /// <summary>
    /// The run page's main part: starts the run (through the start run dialog) and stops it,
    /// and shows the run's information and its temperature chart.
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
            this.StartRunCommand = new RalsatraCommand(this, this.OnStartRun, this.CanStartRun);
            this.StopRunCommand = new RalsatraCommand(this, this.OnStopRun, this.CanStopRun);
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
                if (this.experimentController != null && this.experimentController.Experiment != null)
                {
                    this.experimentController.Experiment.PropertyChanged -= this.OnExperimentPropertyChanged;
                }

                this.experimentController = value;
                if (this.experimentController != null && this.experimentController.Experiment != null)
                {
                    this.experimentController.Experiment.PropertyChanged += this.OnExperimentPropertyChanged;
                }

                this.OnPropertyChanged("ExperimentController");
                this.ReevaluateCommandsCanExecute();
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
        /// Gets the command starting the run.
        /// </summary>
        public ICommand StartRunCommand { get; private set; }

        /// <summary>
        /// Gets the command stopping the run.
        /// </summary>
        public ICommand StopRunCommand { get; private set; }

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
            this.ReevaluateCommandsCanExecute();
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

        /// <see cref="ViewModelBase"/>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            (this.StartRunCommand as RalsatraCommand)?.RaiseCanExecuteChanged();
            (this.StopRunCommand as RalsatraCommand)?.RaiseCanExecuteChanged();
        }

        private void ActivateChild(IViewModel viewModel)
        {
            if (viewModel != null && viewModel.CanActivate)
            {
                viewModel.Activate();
            }
        }

        private ExperimentStatus? GetStatus()
        {
            return this.experimentController == null || this.experimentController.Experiment == null
                ? (ExperimentStatus?)null
                : this.experimentController.Experiment.ExperimentStatus;
        }

        private void OnExperimentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ExperimentStatus")
            {
                this.ReevaluateCommandsCanExecute();
            }
        }

        private bool CanStartRun(EmptyCommandArgument argument)
        {
            return this.GetStatus() == ExperimentStatus.Created;
        }

        private void OnStartRun(EmptyCommandArgument argument)
        {
            var startRunViewModel = this.Container.Resolve<IStartRunViewModel>();
            if (startRunViewModel.ShowDialog(this.experimentController) == MessageBoxResult.OK)
            {
                this.experimentController.StartExperiment();
            }
        }

        private bool CanStopRun(EmptyCommandArgument argument)
        {
            return this.GetStatus() == ExperimentStatus.Running;
        }

        private void OnStopRun(EmptyCommandArgument argument)
        {
            var confirmation = this.Container.Resolve<IConfirmationDialogViewModel>();
            var message = RalsatraMessage.CreateMessageWrapperForFixedValue(Labels.StopRun_ConfirmationDialog_Body_lbl);
            if (confirmation.ShowConfirmation(message, Labels.StopRun_ConfirmationDialog_Header_lbl, ConfirmationDialogType.YesNo) == MessageBoxResult.Yes)
            {
                this.experimentController.StopExperiment();
            }
        }
    }
}
