/*
 * Hosts a single results table view model and passes its own lifecycle on to it. OnPrepare
 * resolves the child from the Unity container with the shared analysis controller, gives it the
 * tubes header as its title and stores it. OnActivate, OnDeactivate and OnRelease then forward
 * each step when the child's matching Can flag allows it. OnPrepare must run before the other
 * three, because they dereference SelectedViewModel, which is null until then.
 */
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.Resources;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Dalsario.HRMPlugin.Dialogs
{
    public class ResultsTablesContainerViewModel : ViewModelBase, IResultsTablesContainerViewModel
    {
        #region Fields

        /// <summary>
        /// Assigned only in OnPrepare and null before it.
        /// </summary>
        private IViewModel viewModel;

        private readonly IHRMPluginAnalysisController analysisController;

        #endregion

        #region Constructor Region

        public ResultsTablesContainerViewModel(IUnityContainer container, IHRMPluginAnalysisController analysisController)
            : base(container)
        {
            this.analysisController = analysisController;
        }

        #endregion

        #region Properties Region

        /// <summary>
        /// Builds a new one-item collection on every read; before OnPrepare that single item is
        /// null.
        /// </summary>
        public ObservableCollection<IViewModel> ResultsTablesItems
        {
            get { return new ObservableCollection<IViewModel> { this.SelectedViewModel }; }
        }

        #endregion

        #region IResultsTablesContainerViewModel Members

        public IViewModel SelectedViewModel
        {
            get { return this.viewModel; }
        }

        #endregion

        #region ViewModelBase overrides

        /// <summary>
        /// The OnPrepare method.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Unity matches parameter overrides by constructor parameter name, so this key must
            // match the resolved type's parameter for the child to share this container's
            // controller.
            IHRMGenotypesTubeTableResultViewModel genotypesTubeTableResultViewModel = this.Container.Resolve<IHRMGenotypesTubeTableResultViewModel>(
                new ParameterOverrides
                {
                    {"analysisController", this.analysisController}
                });
          
            genotypesTubeTableResultViewModel.DisplayName = Labels.ResultsTablesContainerView_TubesHeader;
            this.viewModel = genotypesTubeTableResultViewModel;
            // Preparation is forwarded with a null argument and skipped when the child reports it
            // cannot be prepared.
            if (this.SelectedViewModel.CanPrepare)
            {
                this.SelectedViewModel.Prepare(null);
            }
        }

        /// <summary>
        /// The OnActivate method.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            if (this.SelectedViewModel.CanActivate)
            {
                this.SelectedViewModel.Activate();
            }
        }

        /// <summary>
        /// The OnDeactivate method.
        /// </summary>
        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            if (this.SelectedViewModel.CanDeactivate)
            {
                this.SelectedViewModel.Deactivate();
            }
        }

        /// <summary>
        /// The OnRelease method.
        /// </summary>
        protected override void OnRelease()
        {
            base.OnRelease();
            if (this.SelectedViewModel.CanRelease)
            {
                this.SelectedViewModel.Release();
            }
        }

        #endregion
    }
}
