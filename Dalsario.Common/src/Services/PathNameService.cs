using System.IO;
using System.Linq;

namespace Dalsario.Common.Services {
	/// <summary>
	/// Services regarding path names.
	/// </summary>
	public class PathNameService : IPathNameService {
		/// <summary>
		/// Returns the given file name without the characters that are invalid in file names
		/// (null and empty come back unchanged).
		/// </summary>
		/// <param name="fileName">The file name.</param>
		public string RemoveInvalidFileNameChars(string fileName) {
			if (string.IsNullOrEmpty(fileName)) {
				return fileName;
			}

			var invalidChars = Path.GetInvalidFileNameChars();
			return new string(fileName.Where(c => !invalidChars.Contains(c)).ToArray());
		}
	}
}
