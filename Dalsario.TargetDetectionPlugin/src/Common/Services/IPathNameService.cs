/*
 * Declares a string-to-string cleanup of file names.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    public interface IPathNameService
    {
        string RemoveInvalidFileNameChars(string fileName);
    }
}
