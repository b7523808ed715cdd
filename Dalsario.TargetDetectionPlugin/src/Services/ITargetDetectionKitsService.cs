using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Kits;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Looks up the kits and the kit information for target detection.
    /// </summary>
    public interface ITargetDetectionKitsService
    {
        /// <summary>
        /// Method to get a map of all kits
        /// </summary>
        /// <returns>a map of all kits</returns>
        ReadOnlyDictionary<RalsatraKit, KitInfo> GetAllKitsMapping();

        /// <summary>
        /// Method to get a list of all target kits
        /// </summary>
        /// <returns>a collection of kits</returns>
        List<RalsatraKit> GetTargetDetectionKitsList();
    }
}
