using System;
using NHibernate;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ralsatra.ApplicationFramework.NH.Persistence
{
    /// <summary>
    /// A unit of work on one NHibernate session, created by <see cref="UnitOfWorkFactory"/>.
    /// </summary>
    public class UnitOfWork : IUnitOfWork, ISessionOwner
    {
        private readonly UnitOfWorkFactory factory;

        private readonly ISession session;

        private readonly bool ownsSession;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOfWork"/> class.
        /// </summary>
        /// <param name="factory">The factory that created it.</param>
        /// <param name="session">The session it works in.</param>
        /// <param name="ownsSession">Whether it opened the session and closes it on dispose.</param>
        internal UnitOfWork(UnitOfWorkFactory factory, ISession session, bool ownsSession)
        {
            this.factory = factory;
            this.session = session;
            this.ownsSession = ownsSession;
        }

        /// <summary>
        /// Gets the session of this unit of work.
        /// </summary>
        public ISession ManagedSession
        {
            get { return this.session; }
        }

        /// <summary>
        /// Starts a transaction on the session; inside a transaction already running on it, the
        /// returned transaction takes part in that one.
        /// </summary>
        /// <returns>The transaction; dispose it when done.</returns>
        public IGenericTransaction StartTransaction()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            ITransaction running = this.session.GetCurrentTransaction();
            if (running != null && running.IsActive)
            {
                return new GenericTransaction(running, false, this.factory.LoggerFacade);
            }

            return new GenericTransaction(this.session.BeginTransaction(), true, this.factory.LoggerFacade);
        }

        /// <summary>
        /// Ends the unit of work, closing the session if this unit of work opened it.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
            if (this.ownsSession)
            {
                this.factory.Release(this.session);
            }
        }
    }
}
