/*
 * Strips characters the file system rejects from file names, using one regex character class built
 * once in the constructor from Path.GetInvalidFileNameChars.
 */
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    public class PathNameService : IPathNameService
    {
        private const string CharacterRepalcementPattern = "[{0}]";
        private readonly string _escaedInvalidChars;

        public PathNameService()
        {
            // Regex.Escape keeps metacharacters such as the backslash literal inside the brackets,
            // so the class matches each invalid character by itself.
            _escaedInvalidChars = StringFormatter.Format(CultureInfo.InvariantCulture, CharacterRepalcementPattern, Regex.Escape(new string(Path.GetInvalidFileNameChars())));
        }

        #region Public Methods

        public string RemoveInvalidFileNameChars(string fileName)
        {
            // Null and empty input are returned unchanged.
            if (!string.IsNullOrEmpty(fileName))
            {
                return Regex.Replace(fileName, _escaedInvalidChars, string.Empty);
            }
            return fileName;
        }

        #endregion
    }
}
