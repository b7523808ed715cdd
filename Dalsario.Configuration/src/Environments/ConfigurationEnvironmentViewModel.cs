/*
 * Runs the configuration environment. Preparing marks it as something the user can activate. The
 * first activation creates its tab view model, prepares it in the environment tab region and
 * activates it. Release releases the tab view model and clears the open experiment count when no
 * session is active.
 */
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Environments;
using Microsoft.Practices.Unity;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.Configuration.Environments
{
    public class ConfigurationEnvironmentViewModel : EnvironmentViewModelBase, IConfigurationEnvironmentViewModel
    {
        private IConfigurationEnvironmentTabViewModel _tabViewModel;
        private readonly ISessionController _sessionController;
        private readonly ICountOpenExperimentsService _countOpenExperimentsService;
        
        public ConfigurationEnvironmentViewModel(IUnityContainer container)
            : base(container)
        {
            DisplayName = "Configuration";
            // Both services are resolved from the container here, so they must be registered
            // before the environment is constructed.
            _countOpenExperimentsService = container.Resolve<ICountOpenExperimentsService>();
            _sessionController = container.Resolve<ISessionController>();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            //can always navigate by default
            UserCanActivate = true;
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Only the first activation creates and activates the tab view model; later
            // activations reuse it as it is.
            if (_tabViewModel == null)
            {
                _tabViewModel = Container.Resolve<IConfigurationEnvironmentTabViewModel>();
                _tabViewModel.Prepare(ScopedRegionManager, RegionNames.ConfigurationEnvironmentTabRegion);
                _tabViewModel.Activate();
            }
        }

        protected override void OnRelease()
        {
            // Skipped when the environment was never activated or when the tab view model refuses
            // release.
            if (_tabViewModel != null && _tabViewModel.CanRelease)
                _tabViewModel.Release();

            // The count is reset to zero only once the session has ended; with a session still
            // active it keeps its value.
            if(!_sessionController.IsSessionActive)
                _countOpenExperimentsService.SetNumberOfOpenExperiments(0);

            base.OnRelease();
        }
    }
}
