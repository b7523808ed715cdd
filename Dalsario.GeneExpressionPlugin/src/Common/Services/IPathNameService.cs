/*
 * Declares one string operation that strips characters that are invalid in file names.
 */
namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    public interface IPathNameService
    {
        string RemoveInvalidFileNameChars(string fileName);
    }
}
