namespace Dalsario.Process.Dialogs.Run
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Shows, over the run page, the progress of the automatic gain optimisation at the start of
    /// a run: per acquisition the gain found, the temperature and the status. The user closes it
    /// once the optimisation has finished.
    /// </summary>
    public class AutogainViewModel : ViewModelBase, IAutogainViewModel
    {
        private ObservableCollection<AutogainPoint> autogainPoints;

        private bool isAutogainActive;

        private bool isAutogainFinished;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutogainViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public AutogainViewModel(IUnityContainer container)
            : base(container)
        {
            this.autogainPoints = new ObservableCollection<AutogainPoint>();
            this.OkCommand = new RalsatraCommand(this, this.OnOk, argument => this.IsAutogainFinished);
        }

        /// <summary>
        /// Gets or sets the gains found so far, one per acquisition.
        /// </summary>
        public ObservableCollection<AutogainPoint> AutogainPoints
        {
            get
            {
                return this.autogainPoints;
            }

            set
            {
                if (this.autogainPoints != value)
                {
                    this.autogainPoints = value;
                    this.OnPropertyChanged("AutogainPoints");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the optimisation is shown.
        /// </summary>
        public bool IsAutogainActive
        {
            get
            {
                return this.isAutogainActive;
            }

            set
            {
                if (this.isAutogainActive != value)
                {
                    this.isAutogainActive = value;
                    this.OnPropertyChanged("IsAutogainActive");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the optimisation has finished.
        /// </summary>
        public bool IsAutogainFinished
        {
            get
            {
                return this.isAutogainFinished;
            }

            set
            {
                if (this.isAutogainFinished != value)
                {
                    this.isAutogainFinished = value;
                    this.OnPropertyChanged("IsAutogainFinished");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the command closing the finished optimisation.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <see cref="ViewModelBase"/>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            (this.OkCommand as RalsatraCommand)?.RaiseCanExecuteChanged();
        }

        private void OnOk(EmptyCommandArgument argument)
        {
            this.IsAutogainActive = false;
            if (this.CanDeactivate)
            {
                this.Deactivate();
            }
        }
    }
}
