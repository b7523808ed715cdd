namespace Dalsario.Configuration.Services
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using static Dalsario.Configuration.Resources.TechnicalMessages;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Provides loading and saving Home screen settings.
    /// </summary>
    public class HomeScreenSettingsService : ServiceBase, IHomeScreenSettingsService
    {
        /// <summary>
        /// The UnityContainer.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The home screen settings repository.
        /// </summary>
        private readonly IHomeScreenSettingsRepository homeScreenSettingsRepository;

        /// <summary>
        /// The unit of work.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// HomeScreenSettingsUpdated event.
        /// </summary>
        public event EventHandler HomeScreenSettingsUpdated;

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenSettingsService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">The unity container.</param>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        public HomeScreenSettingsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, IUnitOfWorkFactory unitOfWorkFactory)
            : base(eventAggregator, logger)
        {
            this.eventAggregator = eventAggregator;
            this.container = container;
            this.unitOfWorkFactory = unitOfWorkFactory;
            // The repository is taken from the container once at construction, so it is fixed for
            // the life of this service.
            this.homeScreenSettingsRepository = container.Resolve<IHomeScreenSettingsRepository>();
        }

        /// <summary>
        /// Loads Home screen UI settings from the repository.
        /// </summary>
        /// <returns>
        /// A <see cref="HomeScreenSettings"/> instance.
        /// </returns>
        [Tag("ServiceCall")]
        public HomeScreenSettings Load()
        {
            HomeScreenSettings settings;
            // Requires a current session with a logged-in user; a missing session or user throws
            // before any database work.
            string userName = container.Resolve<ISessionController>().CurrentSession.CurrentUser.UserName;
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    settings = this.homeScreenSettingsRepository.GetByUserName(userName);
                    trans.Commit();
                }
            }

            // A user with no stored settings gets a fresh object carrying only the user name; it
            // is not saved here, so the log entry repeats on each load until Save is called.
            if (settings == null)
            {
                settings = new HomeScreenSettings { UserName = userName };
                var logMessage = new RalsatraMessage(MessageKeys.HomeScreenSettingsService_NewHomeScreenSettingsCreated, userName);
                this.Logger.Log(
                    RalsatraLogLevel.Information,
                    RalsatraLogCategory.Configuration,
                    logMessage);
            }

            return settings;
        }

        /// <summary>
        /// Saves Home screen UI settings in the repository.
        /// </summary>
        /// <param name="homeScreenSettings">The home screen settings.</param>
        [Tag("ServiceCall")]
        public void Save(HomeScreenSettings homeScreenSettings)
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // Settings are written as given; the user name is not reset to the current
                    // user, so the caller controls which user's row is written.
                    this.homeScreenSettingsRepository.SaveOrUpdate(homeScreenSettings);
                    trans.Commit();
                }
            }
            // Raised after the transaction is committed and disposed, so handlers that reload see
            // the saved values. If the save throws, no event fires.
            this.OnHomeScreenSettingsUpdatedEvent();
        }

        /// <summary>
        /// Raises the <see cref="E: HomeScreenSettingsUpdated" /> event.
        /// </summary>
        private void OnHomeScreenSettingsUpdatedEvent()
        {
            // Copying the delegate first avoids a null call if the last handler unsubscribes
            // between the check and the invocation.
            EventHandler ev = this.HomeScreenSettingsUpdated;
            if (ev != null)
            {
                ev(this, EventArgs.Empty);
            }
        }
    }
}
