using NHibernate;
using NHibernate.Context;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;

namespace Ralsatra.ApplicationFramework.NH.Persistence
{
    /// <summary>
    /// Creates units of work on one session factory. The first unit of work on a thread opens a
    /// session and binds it as the factory's current session (the factory needs a current session
    /// context, e.g. <c>thread_static</c>); units of work created while it is open share that
    /// session and leave it open. The session is closed when the unit of work that opened it is
    /// disposed, after <see cref="SessionTerminated"/> has been raised.
    /// </summary>
    public class UnitOfWorkFactory : IUnitOfWorkFactory, ISessionLifetimeObserver
    {
        private readonly IRalsatraLoggerFacade loggerFacade;

        private readonly ISessionFactory sessionFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOfWorkFactory"/> class.
        /// </summary>
        /// <param name="loggerFacade">The logger for persistence failures.</param>
        /// <param name="sessionFactory">The session factory.</param>
        public UnitOfWorkFactory(IRalsatraLoggerFacade loggerFacade, ISessionFactory sessionFactory)
        {
            this.loggerFacade = loggerFacade;
            this.sessionFactory = sessionFactory;
        }

        /// <summary>
        /// Raised before a session opened by a unit of work of this factory is closed.
        /// </summary>
        public event SessionLifetimeEventHandler SessionTerminated;

        /// <summary>
        /// Creates a unit of work; dispose it when done.
        /// </summary>
        /// <returns>The unit of work.</returns>
        public IUnitOfWork Create()
        {
            if (CurrentSessionContext.HasBind(this.sessionFactory))
            {
                return new UnitOfWork(this, this.sessionFactory.GetCurrentSession(), false);
            }

            ISession session = this.sessionFactory.OpenSession();
            CurrentSessionContext.Bind(session);
            return new UnitOfWork(this, session, true);
        }

        /// <summary>
        /// Gets the logger for persistence failures.
        /// </summary>
        internal IRalsatraLoggerFacade LoggerFacade
        {
            get { return this.loggerFacade; }
        }

        /// <summary>
        /// Unbinds and closes a session opened by a unit of work of this factory.
        /// </summary>
        /// <param name="session">The session.</param>
        internal void Release(ISession session)
        {
            CurrentSessionContext.Unbind(this.sessionFactory);
            try
            {
                SessionLifetimeEventHandler handler = this.SessionTerminated;
                if (handler != null)
                {
                    handler(this, new SessionLifetimeEventArgs(session));
                }
            }
            finally
            {
                session.Dispose();
            }
        }
    }
}
