namespace Dalsario.Service.AuditTrail.Services
{
    using System;
    using System.Globalization;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.AuditTrail;

    /// <summary>
    /// Writes the system audit trail: every entry is stored in the database, in the invariant
    /// culture and in the user's culture, and written to the log's audit trail category.
    /// </summary>
    public class SystemAuditTrailService : ServiceBase, IAuditTrailLogger, ISystemAuditTrailService
    {
        /// <summary>
        /// The unity container, which gives the session of the signed-in user.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The unit of work factory.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// The system audit trail repository.
        /// </summary>
        private readonly ISystemAuditTrailRepository systemAuditTrailRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemAuditTrailService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">The unity container.</param>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="systemAuditTrailRepository">The system audit trail repository.</param>
        public SystemAuditTrailService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, IUnitOfWorkFactory unitOfWorkFactory, ISystemAuditTrailRepository systemAuditTrailRepository)
            : base(eventAggregator, logger)
        {
            this.container = container;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.systemAuditTrailRepository = systemAuditTrailRepository;
        }

        /// <summary>
        /// Logs a change a user made, e.g. to the settings or the registered cyclers.
        /// </summary>
        /// <param name="userId">The user who made the change.</param>
        /// <param name="message">The message describing the change.</param>
        public void LogUserChanges(string userId, RalsatraMessage message)
        {
            this.Write(SystemAuditTrailContext.Settings, userId, message);
        }

        /// <summary>
        /// Logs a session event (sign-in, lock, sign-out) of a user.
        /// </summary>
        /// <param name="userId">The user.</param>
        /// <param name="message">The message describing the event.</param>
        public void LogSessionChanges(string userId, RalsatraMessage message)
        {
            this.Write(SystemAuditTrailContext.Session, userId, message);
        }

        /// <summary>
        /// Logs a message for the signed-in user, or for no user when nobody is signed in.
        /// </summary>
        /// <param name="context">The part of the system the message is about.</param>
        /// <param name="message">The message.</param>
        public void LogMessage(SystemAuditTrailContext context, RalsatraMessageBase message)
        {
            var sessionController = this.container.IsRegistered<ISessionController>() ? this.container.Resolve<ISessionController>() : null;
            var session = sessionController != null ? sessionController.CurrentSession : null;
            string userId = session != null && session.CurrentUser != null ? session.CurrentUser.UserName : string.Empty;
            this.Write(context, userId, message);
        }

        /// <summary>
        /// Stores one entry and writes it to the log.
        /// </summary>
        /// <param name="context">The context of the entry.</param>
        /// <param name="userId">The user of the entry.</param>
        /// <param name="message">The message of the entry.</param>
        private void Write(SystemAuditTrailContext context, string userId, RalsatraMessageBase message)
        {
            var entry = new SystemAuditTrailEntry(
                DateTime.Now,
                message.MessageId != null ? message.MessageId.Id : 0,
                context,
                userId ?? string.Empty,
                message.ToString(CultureInfo.InvariantCulture),
                message.ToString(CultureInfo.CurrentUICulture));
            entry.UserName = entry.UserId;

            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    this.systemAuditTrailRepository.SaveOrUpdate(entry);
                    trans.Commit();
                }
            }

            this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.AuditTrail, message);
        }
    }
}
