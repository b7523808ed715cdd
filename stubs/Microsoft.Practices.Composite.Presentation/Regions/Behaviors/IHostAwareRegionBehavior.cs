// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): a region behavior told its host control, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions.Behaviors
{
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// A region behavior that works on the control hosting the region.
    /// </summary>
    public interface IHostAwareRegionBehavior : IRegionBehavior
    {
        /// <summary>Gets or sets the control hosting the region.</summary>
        DependencyObject HostControl { get; set; }
    }
}
