namespace Dalsario.Infrastructure.Interfaces.RalsatraKits
{
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// Loads the information about kits.
    /// </summary>
    public interface IKitInfoLoadService
    {
        /// <summary>
        /// Reads the information about a kit from a file.
        /// </summary>
        /// <param name="fileName">The path of the file.</param>
        /// <returns>The information about the kit.</returns>
        KitInfo ImportKitInfo(string fileName);
    }
}
