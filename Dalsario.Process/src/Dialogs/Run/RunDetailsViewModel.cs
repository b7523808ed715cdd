namespace Dalsario.Process.Dialogs.Run
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Utils;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.Events;

    /// <summary>
    /// The run page's main part: shows the raw curves of one acquisition of the run at a time, the
    /// run's information and its temperature chart; its start and stop buttons run the experiment's
    /// own commands (ExperimentViewModel).
    /// </summary>
    public class RunDetailsViewModel : ViewModelBase, IRunDetailsViewModel
    {
        private IExperimentController experimentController;

        private bool isTemperatureChartToggleChecked;

        private bool isAutogainFinished;

        private List<string> acquisitionPointIds = new List<string>();

        private int acquisitionIndex;

        private ObservableCollection<CurveData> curves = new ObservableCollection<CurveData>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RunDetailsViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public RunDetailsViewModel(IUnityContainer container)
            : base(container)
        {
            this.BackAndNextCommand = new RalsatraParameterCommand<BackAndNext>(this, this.OnBackAndNextCommand, this.OnBackAndNextCommandCanExecute);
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
        /// Gets the raw curves, one per tube, of the shown acquisition.
        /// </summary>
        public ObservableCollection<CurveData> Curves
        {
            get
            {
                return this.curves;
            }

            private set
            {
                this.curves = value;
                this.OnPropertyChanged("Curves");
            }
        }

        /// <summary>
        /// Gets the command that shows the previous or the next acquisition.
        /// </summary>
        public RalsatraParameterCommand<BackAndNext> BackAndNextCommand { get; private set; }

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
            this.UpdateCurves();
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnActivate()
        {
            base.OnActivate();
            if (this.experimentController != null)
            {
                // Readings taken while the page was away are shown at once, the next ones as they come.
                this.UpdateCurves();
                this.Container.Resolve<IEventAggregator>().GetEvent<FluorescenceUpdateFinished>()
                    .Subscribe(this.OnFluorescenceUpdateFinished, ThreadOption.UIThread, false, args => args.ControllerId == this.experimentController.UniqueId);
            }

            this.ActivateChild(this.RunInfoViewModel);
            this.ActivateChild(this.TemperatureCurveViewModel);
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnDeactivate()
        {
            this.Container.Resolve<IEventAggregator>().GetEvent<FluorescenceUpdateFinished>().Unsubscribe(this.OnFluorescenceUpdateFinished);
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
            this.Container.Resolve<IEventAggregator>().GetEvent<FluorescenceUpdateFinished>().Unsubscribe(this.OnFluorescenceUpdateFinished);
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

        private void OnFluorescenceUpdateFinished(ControllerIdArgument args)
        {
            this.UpdateCurves();
        }

        /// <summary>
        /// Shows the previous or the next acquisition, wrapping at both ends.
        /// </summary>
        /// <param name="backOrNextAction">Whether to show the previous or the next acquisition.</param>
        private void OnBackAndNextCommand(BackAndNext backOrNextAction)
        {
            int direction = backOrNextAction == BackAndNext.Back ? -1 : 1;
            this.acquisitionIndex = (this.acquisitionIndex + direction + this.acquisitionPointIds.Count) % this.acquisitionPointIds.Count;
            this.UpdateCurves();
        }

        private bool OnBackAndNextCommandCanExecute(BackAndNext backOrNextAction)
        {
            return this.acquisitionPointIds.Any();
        }

        /// <summary>
        /// Makes the curves of the shown acquisition anew from the readings of the run's tubes.
        /// </summary>
        private void UpdateCurves()
        {
            var newCurves = new ObservableCollection<CurveData>();
            if (this.experimentController != null && this.experimentController.Experiment.Runs.Count > 0)
            {
                IList<Tube> tubes = this.experimentController.Experiment.Runs[0].Tubes;
                this.acquisitionPointIds = tubes.SelectMany(tube => tube.AcquisitionInformations)
                    .Select(acquisitionInformation => acquisitionInformation.AcquisitionPointId)
                    .Where(acquisitionPointId => acquisitionPointId != null)
                    .Distinct()
                    .ToList();
                if (this.acquisitionIndex >= this.acquisitionPointIds.Count)
                {
                    this.acquisitionIndex = 0;
                }

                if (this.acquisitionPointIds.Any())
                {
                    string acquisitionPointId = this.acquisitionPointIds[this.acquisitionIndex];
                    foreach (Tube tube in tubes)
                    {
                        // A curve without readings has no points to draw.
                        AcquisitionInformation acquisitionInformation = tube.AcquisitionInformations.FirstOrDefault(
                            information => information.AcquisitionPointId == acquisitionPointId && information.FluorescenceCurve != null && information.FluorescenceCurve.Data.Count > 0);
                        if (acquisitionInformation != null)
                        {
                            FluorescenceCurve fluorescenceCurve = acquisitionInformation.FluorescenceCurve;
                            newCurves.Add(CurveUtils.GetCurveData(fluorescenceCurve, tube, acquisitionPointId, 1, fluorescenceCurve.Data.Count, 1));
                        }
                    }
                }
            }

            this.Curves = newCurves;
            this.BackAndNextCommand.RaiseCanExecuteChanged();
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
