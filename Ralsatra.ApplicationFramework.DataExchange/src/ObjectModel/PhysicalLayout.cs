namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// The labware of a plate file, named by material number and labware type.
    /// </summary>
    public class PhysicalLayout
    {
        /// <summary>
        /// Gets or sets the material number of the labware.
        /// </summary>
        public string RalsatraMaterialNumber { get; set; }

        /// <summary>
        /// Gets or sets the labware type.
        /// </summary>
        public string LabwareType { get; set; }
    }
}
