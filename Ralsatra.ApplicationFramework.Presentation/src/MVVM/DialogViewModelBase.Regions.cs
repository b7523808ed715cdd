namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// The region a dialog is shown in unless it names another one.
    /// </summary>
    public abstract partial class DialogViewModelBase
    {
        /// <summary>
        /// Gets the name of the region dialogs are shown in by default.
        /// </summary>
        protected static string DefaultRegionName
        {
            get { return RegionNames.RootRegion; }
        }
    }
}
