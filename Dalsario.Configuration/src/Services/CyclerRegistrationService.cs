namespace Dalsario.Configuration.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// The CyclerRegistrationService class.
    /// </summary>
    public class CyclerRegistrationService : ServiceBase, ICyclerRegistrationService
    {
        /// <summary>
        /// The unit of work.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// The cycler registration.
        /// </summary>
        private readonly ICyclerRegistrationRepository cyclerRegistrationRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerRegistrationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="cyclerRegistrationRepository">The cycler registration repository.</param>
        public CyclerRegistrationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnitOfWorkFactory unitOfWorkFactory, ICyclerRegistrationRepository cyclerRegistrationRepository) : base(eventAggregator, logger)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.cyclerRegistrationRepository = cyclerRegistrationRepository;
        }

        #region ICyclerRegistrationService Members

        /// <summary>
        /// Gets the registered cyclers.
        /// </summary>
        /// <returns/>
        public List<CyclerRegistration> GetRegisteredCyclers()
        {
            // Replaced by the repository result inside the transaction; the empty list is returned
            // only if GetAll throws, which it never does here since the exception propagates.
            var all = new List<CyclerRegistration>();
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // ToList materialises the query before the unit of work is disposed, so
                    // callers never enumerate a lazy sequence over a closed session.
                    all = this.cyclerRegistrationRepository.GetAll().ToList();
                    // Commit is called even for a read so the transaction ends normally; disposing
                    // without commit would roll it back.
                    trans.Commit();
                }
            }

            return all;
        }

        /// <summary>
        /// Saves the or update.
        /// </summary>
        /// <param name="cyclerRegistration">
        /// The cycler registration.
        /// </param>
        public void SaveOrUpdate(CyclerRegistration cyclerRegistration)
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // Whether a new or existing row is written depends on the repository; this
                    // method adds no duplicate check of its own.
                    this.cyclerRegistrationRepository.SaveOrUpdate(cyclerRegistration);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Removes the specified cycler registration fromthe repository.
        /// </summary>
        /// <param name="cyclerRegistration">
        /// The cycler registration.
        /// </param>
        public void Remove(CyclerRegistration cyclerRegistration)
        {
            // A null registration is ignored silently rather than raising, so callers may pass an
            // unselected item.
            if (cyclerRegistration == null)
            {
                return;
            }

            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // Delete and commit share one transaction; if Delete throws, disposing the
                    // uncommitted transaction leaves the store unchanged.
                    this.cyclerRegistrationRepository.Delete(cyclerRegistration);
                    trans.Commit();
                }
            }
        }

        #endregion
    }
}
