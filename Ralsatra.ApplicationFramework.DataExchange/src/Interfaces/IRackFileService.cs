using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;

namespace Ralsatra.ApplicationFramework.DataExchange.Interfaces
{
    /// <summary>
    /// Reads plate (rack) files.
    /// </summary>
    public interface IRackFileService
    {
        /// <summary>
        /// Loads a plate file (.qdef).
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>The plate file, or null when the file cannot be read or is not a plate file.</returns>
        PlateFile LoadPlateFile(string path);
    }
}
