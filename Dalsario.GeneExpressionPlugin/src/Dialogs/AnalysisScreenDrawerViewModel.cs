namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.Dialogs;
    using Dalsario.GeneExpressionPlugin.Controller;
    using Dalsario.GeneExpressionPlugin.Resources;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// The drawer of the analysis screen: the analysis parameters (gene expression, auto threshold, crosstalk, copy
    /// parameters) and the tube selector.
    /// </summary>
    public class AnalysisScreenDrawerViewModel : ViewModelBase, IAnalysisScreenDrawerViewModel
    {
        private readonly IEventAggregator eventAggregator;
        private readonly ObservableCollection<IViewModel> drawerItems;
        private readonly IGeneExpressionAnalysisController analysisController;
        private IViewModel selectedViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisScreenDrawerViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="analysisController">The controller of the analysis shown.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public AnalysisScreenDrawerViewModel(IUnityContainer container, IGeneExpressionAnalysisController analysisController, IEventAggregator eventAggregator)
            : base(container)
        {
            this.analysisController = analysisController;
            this.eventAggregator = eventAggregator;
            this.drawerItems = new ObservableCollection<IViewModel>();
        }

        /// <summary>
        /// Gets the items of the drawer.
        /// </summary>
        public ObservableCollection<IViewModel> DrawerItems
        {
            get { return this.drawerItems; }
        }

        /// <summary>
        /// Gets or sets the item shown; the previous one is deactivated and the new one activated.
        /// </summary>
        public IViewModel SelectedViewModel
        {
            get
            {
                return this.selectedViewModel;
            }

            set
            {
                if (this.selectedViewModel == value)
                {
                    return;
                }

                if (this.selectedViewModel != null && this.selectedViewModel.State == ViewModelState.Active)
                {
                    this.selectedViewModel.Deactivate();
                }

                this.selectedViewModel = value;
                if (this.selectedViewModel != null && this.selectedViewModel.State != ViewModelState.Active)
                {
                    this.selectedViewModel.Activate();
                }

                this.OnPropertyChanged("SelectedViewModel");
            }
        }

        /// <summary>
        /// Creates and prepares the drawer items.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            var parametersViewModel = this.Container.Resolve<IAnalysisParametersViewModel>(new ParameterOverride("analysisController", this.analysisController));
            parametersViewModel.DisplayName = Labels.Analysis_Analysis;
            this.drawerItems.Add(parametersViewModel);

            var tubeSelectorViewModel = this.Container.Resolve<ITubeSelectorViewModel>();
            tubeSelectorViewModel.DisplayName = Labels.Analysis_TubeSelector;
            tubeSelectorViewModel.TubeListRows = this.analysisController.Experiment.Runs[0].Tubes;
            this.drawerItems.Add(tubeSelectorViewModel);

            this.drawerItems.Where(item => item.CanPrepare).ForEach(item => item.Prepare(null));
        }

        /// <summary>
        /// Hands the run state and the targets to the parameters, activates the items and shows the parameters first.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            var parametersViewModel = this.drawerItems.OfType<AnalysisParametersViewModel>().FirstOrDefault();
            if (parametersViewModel == null)
            {
                return;
            }

            var run = this.analysisController.Experiment.Runs[0];
            parametersViewModel.IsRunFinished = run.IsRunFinished;
            parametersViewModel.AnalysisController = this.analysisController;
            if (!run.IsRunFinished)
            {
                // While the run goes on, targets can still be assigned; the parameters follow them.
                parametersViewModel.Targets = this.analysisController.GetFilteredTargets();
                this.eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Subscribe(
                    this.OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.analysisController.ExperimentControllerId);
            }

            foreach (var item in this.drawerItems.Where(item => item.CanActivate))
            {
                item.Activate();
            }

            if (this.SelectedViewModel == null)
            {
                this.SelectedViewModel = parametersViewModel;
            }
        }

        /// <summary>
        /// Deactivates the items.
        /// </summary>
        protected override void OnDeactivate()
        {
            foreach (var item in this.drawerItems.Where(item => item.CanDeactivate))
            {
                item.Deactivate();
            }

            this.eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Unsubscribe(this.OnTargetAssignmentChanged);
            base.OnDeactivate();
        }

        /// <summary>
        /// Releases the items.
        /// </summary>
        protected override void OnRelease()
        {
            foreach (var item in this.drawerItems.Where(item => item.CanRelease))
            {
                item.Release();
            }

            base.OnRelease();
        }

        private void OnTargetAssignmentChanged(ControllerIdArgument argument)
        {
            var parametersViewModel = this.drawerItems.OfType<AnalysisParametersViewModel>().FirstOrDefault();
            if (parametersViewModel != null)
            {
                parametersViewModel.Targets = this.analysisController.GetFilteredTargets();
            }
        }
    }
}
