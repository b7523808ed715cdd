namespace Dalsario.TargetDetectionPlugin.Wizard
{
    using Infrastructure.Interfaces;
    using Dalsario.Infrastructure;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Controller;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using Microsoft.Practices.Unity;
    using System.Windows;

    /// <summary>
    /// Represents the wizard modal dialog view model in the case when the detection is performed for an existing experiment.
    /// </summary>
    public class TargetDetectionModalForWizardViewModel : ModalDialogViewModelBase, ITargetDetectionModalForWizardViewModel
    {
        /// <summary>
        /// Reference to the actual wizard controller.
        /// </summary>
        private ITargetDetectionWizardController _controller;

        /// <summary>
        /// Child view-model containing the wizard pages.
        /// </summary>
        private ITargetDetectionWizardViewModel _viewModel;

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionModalForWizardViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        /// <param name="wizardController">The wizard controller.</param>
        public TargetDetectionModalForWizardViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, ITargetDetectionWizardController wizardController) : base(container, dispatcher, componentDispatcher)
        {
            TargetRegionName = RegionNames.DataExchangeModalContentRegion;
            DisplayName = Labels.Wizard_Title_lbl;
            _controller = wizardController;
        }

        /// <summary>
        /// Determines if view model is ready so that that visual control (e.g. some modal dialog window) can be opened.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            if (_controller == null)
            {
                // The constructor argument may be null, so the controller is resolved from the
                // container only when none was injected.
                _controller = Container.Resolve<ITargetDetectionWizardController>();
            }

            // Must be set before the wizard view model is resolved below, since that view model
            // receives this controller.
            _controller.UseExistingExperiment = UseExistingExperiment;

            // Assign the analysis controller to the wizard controller for existing experiment.
            if (UseExistingExperiment)
            {
                // Only the existing-experiment path hands over an analysis controller;
                // AnalysisController must be set before Prepare runs in that case.
                _controller.AssignAnalysisController(AnalysisController);
            }

            // The parameter override names must match the constructor parameter names of the
            // resolved wizard view model, or Unity will not apply them.
            _viewModel = Container.Resolve<ITargetDetectionWizardViewModel>(new ParameterOverrides { { "CloseModalDialogCommand", CloseCommand }, { "targetDetectionWizardController", _controller } });
            // The child view model is prepared into the same region as this dialog, so its pages
            // show inside the modal content.
            _viewModel.Prepare(ScopedRegionManager, RegionNames.DataExchangeModalContentRegion);
        }

        #endregion

        #region Operations

        /// <summary>
        /// Called when this instance is activated
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            // Activate, Deactivate, Release and Dispose all use the child view model, so they
            // assume OnPrepare has run first.
            _viewModel.Activate();
        }

        /// <summary>
        /// Called when this instance is deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            // The child is deactivated before the base, the reverse of activation order.
            _viewModel.Deactivate();

            base.OnDeactivate();
        }

        /// <summary>
        /// Called when this instance is released; that is cleaned up
        /// </summary>
        protected override void OnRelease()
        {
            _viewModel.Release();

            // The controller reference is dropped on release, so a later OnPrepare resolves a new
            // controller from the container.
            _controller = null;

            base.OnRelease();
        }

        /// <summary>
        /// Disposes all resources that are held by this instance.
        /// </summary>
        protected override void OnDispose()
        {
            _viewModel.Dispose();

            base.OnDispose();
        }

        #endregion

        #region ITargetDetectionModalForWizardViewModel Members

        /// <summary>
        /// Gets or sets a value indicating whether [use existing experiment].
        /// </summary>
        /// <value><c>true</c> if [use existing experiment]; otherwise, <c>false</c>.</value>
        public bool UseExistingExperiment { get; set; }

        /// <summary>
        /// Gets or sets the analysis controller.
        /// </summary>
        /// <value>The analysis controller.</value>
        public ITargetDetectionAnalysisController AnalysisController { get; set; }

        /// <summary>
        /// Gets the wizard icon path.
        /// </summary>
        /// <value>The wizard icon path.</value>
        public string WizardIconPath
        {
            get
            {
                return IconPaths.WizardTargetDetectionIcon;
            }
        }

        /// <summary>
        /// Gets the name of the tab.
        /// </summary>
        /// <value>The name of the tab.</value>
        public string ShowName
        {
            get
            {
                return Labels.Wizard_Title_lbl;
            }
        }

        /// <summary>
        /// Gets or sets the region name.
        /// </summary>
        /// <value>The region name.</value>
        public string RegionName
        {
            get
            {
                return TargetRegionName;
            }

            set
            {
                TargetRegionName = value;
            }
        }

        /// <summary>
        /// Gets the wizard view model.
        /// </summary>
        /// <value>The wizard view model.</value>
        public TargetDetectionWizardViewModel TargetDetectionWizardViewModel 
        {
            get
            {
                // Returns null if the resolved child is not this concrete type or OnPrepare has
                // not run yet.
                return _viewModel as TargetDetectionWizardViewModel;
            }
        }

        /// <summary>
        /// Shows the dialog to the user.
        /// </summary>
        public void ShowDialog()
        {
            ShowModal();
        }

        /// <summary>
        /// Determines whether the specified close command can be executed.
        /// </summary>
        /// <param name="result">The close command result.</param>
        /// <returns>
        ///   <c>True</c> if this instance can handle close command; otherwise, <c>false</c>.
        /// </returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Closing is always allowed, whatever the result.
            return true;
        }

        /// <summary>
        /// Executes the specified close request.
        /// </summary>
        /// <param name="result">The close request result.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        #endregion
    }
}
