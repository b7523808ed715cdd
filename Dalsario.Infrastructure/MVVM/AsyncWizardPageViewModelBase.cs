namespace Dalsario.Infrastructure.MVVM
{
    using System.Threading.Tasks;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

    /// <summary>
    /// Base of the wizard pages whose activation and deactivation run asynchronously (e.g. an
    /// analysis that is calculated when its page is shown). The page's state changes at once; the
    /// asynchronous part runs on; an exception it throws is raised on the synchronization context
    /// of the caller, as from an asynchronous event handler.
    /// </summary>
    public abstract class AsyncWizardPageViewModelBase : WizardPageViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncWizardPageViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        protected AsyncWizardPageViewModelBase(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Starts <see cref="OnActivateAsync"/>.
        /// </summary>
        protected sealed override async void OnActivate()
        {
            await this.OnActivateAsync();
        }

        /// <summary>
        /// Starts <see cref="OnDeactivateAsync"/>.
        /// </summary>
        protected sealed override async void OnDeactivate()
        {
            await this.OnDeactivateAsync();
        }

        /// <summary>
        /// Called when the page is activated.
        /// </summary>
        /// <returns>The task of the activation.</returns>
        protected virtual Task OnActivateAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Called when the page is deactivated.
        /// </summary>
        /// <returns>The task of the deactivation.</returns>
        protected virtual Task OnDeactivateAsync()
        {
            return Task.FromResult(true);
        }
    }
}
