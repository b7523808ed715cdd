namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Gives the information about the carriers (rotors and plates) of the cycler.
    /// </summary>
    public interface ICarrierInformationController
    {
        /// <summary>
        /// Gets the information about the carriers.
        /// </summary>
        /// <returns>The carriers.</returns>
        IList<CarrierInformation> GetCarrierInformations();
    }
}
