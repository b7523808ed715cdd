/*
 * Declares a helper that strips characters not allowed in file names.
 */
namespace Dalsario.Common.Services {
	public interface IPathNameService {
		string RemoveInvalidFileNameChars(string fileName);
	}
}
