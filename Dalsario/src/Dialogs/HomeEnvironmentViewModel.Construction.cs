namespace Dalsario.Dialogs
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Dalsario.Configuration.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;

    /// <summary>
    /// The construction of the home screen's view model.
    /// </summary>
    public partial class HomeEnvironmentViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HomeEnvironmentViewModel"/> class: the home
        /// screen settings (favourite templates, recent experiments) are loaded, and loaded again
        /// whenever the settings service saves them.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="homeScreenSettingsService">The home screen settings service.</param>
        /// <param name="sessionController">The session controller.</param>
        /// <param name="countOpenExperimentsService">The service that counts the open experiments.</param>
        public HomeEnvironmentViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IHomeScreenSettingsService homeScreenSettingsService,
            ISessionController sessionController,
            ICountOpenExperimentsService countOpenExperimentsService)
            : base(container)
        {
            this.container = container;
            this.EventAggregator = eventAggregator;
            this.homeScreenSettingsService = homeScreenSettingsService;
            this.sessionController = sessionController;
            this.countOpenExperimentsService = countOpenExperimentsService;
            this.wizardsList = new RalsatraObservableList<IModalDialogForWizardsViewModel>();
            this.canAddFavoritesTemplates = new RalsatraCommand(this, this.AddFavoriteTemplate, arg => this.CanAddFavoritesTemplates(arg));

            this.homeScreenSettings = homeScreenSettingsService.Load();
            this.UpdateCanAddFavoritesTemplates();

            // The interface has no change event; the configuration's service (a singleton) raises one on each save.
            var notifyingService = homeScreenSettingsService as HomeScreenSettingsService;
            if (notifyingService != null)
            {
                notifyingService.HomeScreenSettingsUpdated += this.OnHomeScreenSettingsService_HomeScreenSettingsUpdated;
            }

            this.CreateLocalCommands();
        }
    }
}
