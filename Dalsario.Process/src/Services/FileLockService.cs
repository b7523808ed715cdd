namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// Locks the experiment files that are open, so that no second tab and no other instance of
    /// the application (on this or another computer sharing the folder) opens the same file. A
    /// lock is a file beside the experiment file (its name plus <see cref="LockFileExtension"/>)
    /// created exclusively and naming its holder; it stays when the application is killed, and
    /// <see cref="Cleanup"/> removes the locks this instance holds.
    /// </summary>
    public class FileLockService : ServiceBase, IFileLockService
    {
        /// <summary>
        /// The extension appended to the path of a locked file to name its lock file.
        /// </summary>
        public const string LockFileExtension = ".lock";

        private readonly object syncRoot = new object();

        /// <summary>
        /// The lock files held by this instance, by the full path of the locked file.
        /// </summary>
        private readonly Dictionary<string, string> heldLocks = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Initializes a new instance of the <see cref="FileLockService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public FileLockService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Tells whether a file is locked, by this or by another instance.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns><c>true</c> if a lock of the file exists.</returns>
        public bool IsFileLocked(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            return File.Exists(GetLockFilePath(path));
        }

        /// <summary>
        /// Locks a file for this instance.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns><c>true</c> if the lock was taken (or this instance already held it);
        /// <c>false</c> if another holder has it or the folder cannot take a lock file.</returns>
        public bool LockFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var fullPath = Path.GetFullPath(path);
            var lockFilePath = GetLockFilePath(fullPath);
            lock (this.syncRoot)
            {
                if (this.heldLocks.ContainsKey(fullPath))
                {
                    return true;
                }

                try
                {
                    // CreateNew fails if the lock file exists, so of two instances racing for the
                    // same file only one gets the lock.
                    using (var stream = new FileStream(lockFilePath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        var holder = Encoding.UTF8.GetBytes(GetHolderDescription());
                        stream.Write(holder, 0, holder.Length);
                    }
                }
                catch (IOException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }

                this.heldLocks.Add(fullPath, lockFilePath);
                return true;
            }
        }

        /// <summary>
        /// Releases the lock this instance holds on a file; a lock of another holder is left.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        public void UnlockFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            var fullPath = Path.GetFullPath(path);
            lock (this.syncRoot)
            {
                string lockFilePath;
                if (!this.heldLocks.TryGetValue(fullPath, out lockFilePath))
                {
                    return;
                }

                this.heldLocks.Remove(fullPath);
                DeleteLockFile(lockFilePath);
            }
        }

        /// <summary>
        /// Releases all locks this instance holds (at shutdown).
        /// </summary>
        public void Cleanup()
        {
            lock (this.syncRoot)
            {
                foreach (var lockFilePath in this.heldLocks.Values)
                {
                    DeleteLockFile(lockFilePath);
                }

                this.heldLocks.Clear();
            }
        }

        private static string GetLockFilePath(string path)
        {
            return Path.GetFullPath(path) + LockFileExtension;
        }

        private static string GetHolderDescription()
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0};{1};{2};{3:o}",
                Environment.MachineName,
                Environment.UserName,
                System.Diagnostics.Process.GetCurrentProcess().Id,
                DateTime.Now);
        }

        private static void DeleteLockFile(string lockFilePath)
        {
            try
            {
                File.Delete(lockFilePath);
            }
            catch (IOException)
            {
                // A lock file that cannot be removed now stays until the next cleanup of its folder.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
