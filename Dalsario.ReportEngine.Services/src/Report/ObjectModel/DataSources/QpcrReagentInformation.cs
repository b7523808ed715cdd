namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// A row of the report's reagent information: one kit of the experiment (data set QpcrReagentInformation).
    /// </summary>
    public class QpcrReagentInformation
    {
        /// <summary>
        /// Gets or sets the name of the kit.
        /// </summary>
        public string KitName { get; set; }

        /// <summary>
        /// Gets or sets the expiry date of the kit.
        /// </summary>
        public string KitExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the lot number of the kit.
        /// </summary>
        public string LotNumber { get; set; }

        /// <summary>
        /// Gets or sets the product (material) number of the kit.
        /// </summary>
        public string ProductNumber { get; set; }

        /// <summary>
        /// Gets or sets the catalog number of the kit.
        /// </summary>
        public string CatalogNumber { get; set; }
    }
}
