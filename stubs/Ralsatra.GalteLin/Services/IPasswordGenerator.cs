// Stand-in for the sign-in library's IPasswordGenerator (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Makes unlock files and the passwords that belong to them.
    /// </summary>
    public interface IPasswordGenerator
    {
        /// <summary>
        /// Writes an unlock file.
        /// </summary>
        /// <param name="content">The text the file identifies the request with.</param>
        /// <param name="path">The file to write.</param>
        void CreateUnlockFile(string content, string path);

        /// <summary>
        /// Derives the password belonging to an unlock file.
        /// </summary>
        /// <param name="path">The unlock file.</param>
        /// <returns>The password, or null if the file holds no request.</returns>
        string GeneratePasswordFromLockFile(string path);
    }
}
