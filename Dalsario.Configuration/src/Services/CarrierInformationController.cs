namespace Dalsario.Configuration.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Gives the carriers (rotors and plates) stored in the database.
    /// </summary>
    public class CarrierInformationController : ICarrierInformationController
    {
        /// <summary>
        /// The unit of work factory.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// The carrier information repository.
        /// </summary>
        private readonly ICarrierInformationRepository carrierInformationRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="CarrierInformationController"/> class.
        /// </summary>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="carrierInformationRepository">The carrier information repository.</param>
        public CarrierInformationController(IUnitOfWorkFactory unitOfWorkFactory, ICarrierInformationRepository carrierInformationRepository)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.carrierInformationRepository = carrierInformationRepository;
        }

        /// <summary>
        /// Gets the information about the carriers, read anew on every call.
        /// </summary>
        /// <returns>The carriers.</returns>
        public IList<CarrierInformation> GetCarrierInformations()
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // Materialised inside the unit of work, so the list stays usable after it ends.
                    var carriers = this.carrierInformationRepository.GetAll().ToList();
                    trans.Commit();
                    return carriers;
                }
            }
        }
    }
}
