/*
 * Builds and drives a drawer with two children for the analysis screen: an analysis-parameters
 * view model and a tube selector, both resolved from the container and fed by the injected
 * analysis controller and the first run of its experiment. Preparation, activation, deactivation
 * and release of the drawer are passed on to each child that reports it can take that step.
 * SelectedViewModel switches which child is selected, deactivating the old one and activating the
 * new one as needed. OnPrepare must run before OnActivate has any children to work with.
 */
namespace Dalsario.HRMPlugin.Dialogs
{
    #region Usings

    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Unity;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Foundation.Utility;    

    using Dalsario.Infrastructure.Interfaces;

    using Dalsario.Common;
    using Dalsario.HRMPlugin.Controller;
    using Dalsario.HRMPlugin.Resources;

    #endregion

    public class AnalysisScreenDrawerViewModel : ViewModelBase, IAnalysisScreenDrawerViewModel
    {
        #region Private Fields

        /// <summary>
        /// Created once in the constructor and never replaced, so bindings to DrawerItems keep
        /// seeing the same collection. Its order is the order in which OnPrepare adds the items.
        /// </summary>
        private readonly ObservableCollection<IViewModel> drawerItems;
        /// <summary>
        /// The one controller shared by both children; it supplies the experiment, its first run
        /// and the filtered targets.
        /// </summary>
        private IHRMPluginAnalysisController basicQuantificationAnalysisController;
        private IViewModel selectedViewModel;

        #endregion

        public AnalysisScreenDrawerViewModel(IUnityContainer container, IHRMPluginAnalysisController basicQuantificationAnalysisController) : base(container)
        {
            DisplayName = Labels.AnalysisScreenDrawerViewModel_DisplayName;
            this.basicQuantificationAnalysisController = basicQuantificationAnalysisController;
            drawerItems = new ObservableCollection<IViewModel>();
        }

        #region Protected Methods

        protected override void OnPrepare()
        {
            // A disposed drawer skips preparation entirely, so no children are resolved or added.
            if (this.State == ViewModelState.Disposed)
            {
                return;
            }

            base.OnPrepare();

            var analysisParametersViewModel = Container.Resolve<IHRMPluginAnalysisParametersViewModel>();
            // The parameters view model receives the same controller instance this drawer was
            // given, so both work on the same analysis.
            analysisParametersViewModel.AnalysisController = basicQuantificationAnalysisController;
            analysisParametersViewModel.DisplayName = Labels.Analysis_Analysis;
            drawerItems.Add(analysisParametersViewModel);

            var tubeSelectorViewModel = Container.Resolve<ITubeSelectorViewModel>();
            tubeSelectorViewModel.DisplayName = Labels.Analysis_TubeSelector;
            // Only the tubes of the first run are shown, so the experiment is expected to have at
            // least one run.
            tubeSelectorViewModel.TubeListRows = basicQuantificationAnalysisController.Experiment.Runs[0].Tubes;
            drawerItems.Add(tubeSelectorViewModel);

            // Children are prepared only after both have been added, each only if it reports
            // CanPrepare, and with null as the argument.
            drawerItems.Where(
                    drawerItem => drawerItem.CanPrepare)
                .ForEach(v => v.Prepare(null));
        }

        protected override void OnActivate()
        {
            if (this.State == ViewModelState.Disposed)
            {
                return;
            }

            base.OnActivate();

            var analysisParametersViewModel = this.DrawerItems.FirstOrDefault(vm => vm is IHRMPluginAnalysisParametersViewModel) as IHRMPluginAnalysisParametersViewModel;

            if (analysisParametersViewModel != null)
            {
                // The run state is copied again on every activation, so a run that finished
                // between activations is picked up the next time.
                analysisParametersViewModel.IsRunFinished = basicQuantificationAnalysisController.Experiment.Runs[0].IsRunFinished;
                analysisParametersViewModel.AnalysisController = this.basicQuantificationAnalysisController;
                // Targets are refreshed from the controller only while the run is still in
                // progress; once it has finished, the previously assigned list stays.
                if (!basicQuantificationAnalysisController.Experiment.Runs[0].IsRunFinished)
                {
                    analysisParametersViewModel.Targets = basicQuantificationAnalysisController.GetFilteredTargets();
                }
                // activate views        
                foreach (var drawerItem in DrawerItems.Where(drawerItem => drawerItem.CanActivate))
                {
                    // Child activation, like the default selection below, happens only when a
                    // parameters view model is present in the drawer.
                    drawerItem.Activate();
                }

                if (SelectedViewModel == null)
                {
                    // On first activation the parameters view model becomes the default selection.
                    // It is already active at this point, so the setter does not activate it a
                    // second time, and a selection made earlier is kept.
                    SelectedViewModel = analysisParametersViewModel;
                }
            }
        }

        protected override void OnDeactivate()
        {
            // deactivate views
            foreach (var drawerItem in DrawerItems.Where(drawerItem => drawerItem.CanDeactivate))
            {
                // Children are deactivated before the base call, which is the reverse of
                // activation, where the base runs first.
                drawerItem.Deactivate();
            }

            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            foreach (var drawerItem in DrawerItems.Where(drawerItem => drawerItem.CanRelease))
            {
                drawerItem.Release();
            }

            base.OnRelease();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a list of activatable drawers within the drawer container.
        /// </summary>
        public ObservableCollection<IViewModel> DrawerItems { get { return drawerItems; } }

        /// <summary>
        /// Gets or sets the selected drawer item.
        /// </summary>
        public IViewModel SelectedViewModel
        {
            get
            {
                return selectedViewModel;
            }
            set
            {
                // A disposed drawer ignores new selections, and assigning the current value again
                // returns without any notification.
                if (this.State == ViewModelState.Disposed || selectedViewModel == value)
                {
                    return;
                }

                // Only an active previous selection is deactivated and only an inactive new one is
                // activated. Switching from A to B deactivates A and activates B, while setting
                // null only deactivates A.
                if (selectedViewModel != null &&
                    selectedViewModel.State == ViewModelState.Active)
                {
                    selectedViewModel.Deactivate();
                }
                selectedViewModel = value;
                if (selectedViewModel != null &&
                    selectedViewModel.State != ViewModelState.Active)
                {
                    selectedViewModel.Activate();
                }
                OnPropertyChanged(() => SelectedViewModel);
            }
        }
        #endregion
    }
}
