using System.Linq;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Provides methods for calculating and using integrity information for a file.
    /// </summary>
    public interface IFileIntegrityProvider
    {
        /// <summary>
        /// Calculates integrity informatios for a file, wraps it and applies it to the file.
        /// </summary>
        /// <param name="fileName">file name</param>
        /// <returns>the applied FileInfo object</returns>
        FileIntegrityInfo ApplyFileInfo(string fileName);

        /// <summary>
        /// Calculates the serialized integrity information for a file.
        /// </summary>
        /// <param name="fileName">file name</param>
        /// <returns>the serialized file integrity information</returns>
        string CalculateFileInfo(string fileName);

        /// <summary>
        /// Wraps an FileInfo object with magic strings to make it parseable
        /// from its inner content.
        /// </summary>
        /// <param name="fileInfo">serialized FileInfo</param>
        /// <returns>wrapped serialized file integrity information</returns>
        string WrapFileInfo(string fileInfo);
    }
}
