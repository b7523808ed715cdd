/*
 * Environment view model for experiments that owns one experiments tab view model and drives that
 * tab's lifecycle from its own overrides. OnPrepare resolves the tab and prepares it into the
 * TabBar region of the scoped region manager. OnActivate and OnDeactivate forward to the tab, and
 * OnRelease releases it and clears the field so the next OnPrepare resolves a fresh one. The tab
 * field is shared between these overrides, so activate and deactivate rely on prepare having run
 * first. On release without an active session, the open-experiment count is reset to zero.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Utility;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Environments;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.Environments;

namespace Dalsario.Process.Environments
{
    [ExcludeFromCodeCoverage]
    public class ExperimentEnvironmentViewModel : EnvironmentViewModelBase, IExperimentEnvironmentViewModel
    {
        /// <summary>
        /// Null before the first OnPrepare and again after a successful release; OnActivate and
        /// OnDeactivate dereference it with no null check.
        /// </summary>
        private IExperimentsEnvironmentTabViewModel mExperimentsEnvironmentTabViewModel;
        private readonly ISessionController mSessionController;
        private readonly ICountOpenExperimentsService mCountOpenExperimentsService;

        public ExperimentEnvironmentViewModel(IUnityContainer container)
            : base(container)
        {
            DisplayName = "Experiments";
            // Both services are resolved once here, so OnRelease can use them without going back
            // to the container.
            mCountOpenExperimentsService = container.Resolve<ICountOpenExperimentsService>();
            mSessionController = container.Resolve<ISessionController>();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The null check makes repeated prepares reuse the existing tab instead of resolving
            // and preparing a second instance.
            if (mExperimentsEnvironmentTabViewModel == null)
                {
                mExperimentsEnvironmentTabViewModel = Container.Resolve<IExperimentsEnvironmentTabViewModel>();

                if (mExperimentsEnvironmentTabViewModel.CanPrepare)
                    mExperimentsEnvironmentTabViewModel.Prepare(ScopedRegionManager, RegionNames.TabBar);
                }

            // Set even when the tab reported CanPrepare as false, so the environment stays
            // activatable either way.
            UserCanActivate = true;
            }

        protected override void OnActivate()
        {
            base.OnActivate();

            if (mExperimentsEnvironmentTabViewModel.CanActivate)
                mExperimentsEnvironmentTabViewModel.Activate();
        }

        protected override void OnDeactivate()
        {
            // The tab is deactivated before the base override runs; unlike OnActivate, no
            // capability check guards this call.
            mExperimentsEnvironmentTabViewModel.Deactivate();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // If CanRelease is false the field keeps its instance, so a later OnPrepare reuses
            // that tab rather than resolving a new one.
            if (mExperimentsEnvironmentTabViewModel != null && mExperimentsEnvironmentTabViewModel.CanRelease)
            {
                mExperimentsEnvironmentTabViewModel.Release();
                mExperimentsEnvironmentTabViewModel = null;
            }

            // The count is zeroed only when no session is active; while a session runs it is left
            // as it is.
            if (!mSessionController.IsSessionActive)
            {
                mCountOpenExperimentsService.SetNumberOfOpenExperiments(0);
            }

            base.OnRelease();
        }
    }
}
