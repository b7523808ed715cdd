namespace Dalsario.Resources
{
    /// <summary>
    /// The resource string of the data grid's licence key, which the start hands to the grid.
    /// </summary>
    public partial class Messages
    {
        /// <summary>
        ///   Gets the licence key of the data grid ("DalsarioDatagridLicenseKey"); <c>null</c> when the
        ///   resources carry no key (none is shipped).
        /// </summary>
        public static string DalsarioDatagridLicenseKey
        {
            get
            {
                return ResourceManager.GetString("DalsarioDatagridLicenseKey", _resourceCulture);
            }
        }
    }
}
