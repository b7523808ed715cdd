using System;
using NHibernate;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.NH.Persistence
{
    /// <summary>
    /// An NHibernate transaction. A transaction that was not started here (it takes part in an
    /// enclosing one) leaves the commit to its owner; a rollback rolls the enclosing one back.
    /// Failures are logged and thrown as <see cref="PersistenceException"/>, or
    /// <see cref="OptimisticLockException"/> for a row changed by someone else meanwhile.
    /// </summary>
    public class GenericTransaction : IGenericTransaction
    {
        private readonly ITransaction transaction;

        private readonly bool ownsTransaction;

        private readonly IRalsatraLoggerFacade loggerFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericTransaction"/> class.
        /// </summary>
        /// <param name="transaction">The NHibernate transaction.</param>
        /// <param name="ownsTransaction">Whether this object started the transaction.</param>
        /// <param name="loggerFacade">The logger for failures; may be null.</param>
        public GenericTransaction(ITransaction transaction, bool ownsTransaction, IRalsatraLoggerFacade loggerFacade)
        {
            this.transaction = transaction;
            this.ownsTransaction = ownsTransaction;
            this.loggerFacade = loggerFacade;
        }

        /// <summary>
        /// Commits the transaction (flushing the session) if this object started it.
        /// </summary>
        public void Commit()
        {
            if (!this.ownsTransaction)
            {
                return;
            }

            try
            {
                this.transaction.Commit();
            }
            catch (StaleStateException ex)
            {
                throw this.Fail(new OptimisticLockException(new FixedValueRalsatraMessage(ex.Message), ex));
            }
            catch (HibernateException ex)
            {
                throw this.Fail(new PersistenceException(new FixedValueRalsatraMessage(ex.Message), ex));
            }
        }

        /// <summary>
        /// Rolls the transaction back.
        /// </summary>
        public void Rollback()
        {
            if (this.transaction.IsActive)
            {
                this.transaction.Rollback();
            }
        }

        /// <summary>
        /// Rolls back a transaction started here that was neither committed nor rolled back.
        /// </summary>
        public void Dispose()
        {
            if (this.ownsTransaction)
            {
                this.transaction.Dispose();
            }
        }

        private Exception Fail(PersistenceException exception)
        {
            if (this.loggerFacade != null)
            {
                this.loggerFacade.Log(RalsatraLogCategory.Persistence, exception);
            }

            return exception;
        }
    }
}
