namespace Dalsario.Infrastructure.Interfaces
{
    /// <summary>
    /// Locks the experiment files that are open, so that no other instance opens them too.
    /// </summary>
    public interface IFileLockService
    {
        /// <summary>
        /// Checks whether a file is locked.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns><c>true</c> if the file is locked.</returns>
        bool IsFileLocked(string path);

        /// <summary>
        /// Locks a file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns><c>true</c> if the file was locked.</returns>
        bool LockFile(string path);

        /// <summary>
        /// Unlocks a file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        void UnlockFile(string path);

        /// <summary>
        /// Unlocks all files this service locked.
        /// </summary>
        void Cleanup();
    }
}
