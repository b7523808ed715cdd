namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Registers cyclers.
    /// </summary>
    public interface ICyclerRegistrationService
    {
        /// <summary>
        /// Gets the registered cyclers.
        /// </summary>
        /// <returns>The registered cyclers.</returns>
        List<CyclerRegistration> GetRegisteredCyclers();

        /// <summary>
        /// Saves a registration.
        /// </summary>
        /// <param name="cyclerRegistration">The registration.</param>
        void SaveOrUpdate(CyclerRegistration cyclerRegistration);

        /// <summary>
        /// Removes a registration.
        /// </summary>
        /// <param name="cyclerRegistration">The registration.</param>
        void Remove(CyclerRegistration cyclerRegistration);
    }
}
