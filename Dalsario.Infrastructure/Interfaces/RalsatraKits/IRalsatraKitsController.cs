namespace Dalsario.Infrastructure.Interfaces.RalsatraKits
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// Gives the kits known to the application.
    /// </summary>
    public interface IRalsatraKitsController
    {
        /// <summary>
        /// Gets the kits as a table.
        /// </summary>
        DataTable RalsatraKitsDataTable { get; }

        /// <summary>
        /// Gets or sets the query of the kits shown.
        /// </summary>
        IQueryable<RalsatraKit> KitsQuery { get; set; }

        /// <summary>
        /// Gets the information about each kit.
        /// </summary>
        Dictionary<RalsatraKit, KitInfo> MappedKitsToInfo { get; }
    }
}
