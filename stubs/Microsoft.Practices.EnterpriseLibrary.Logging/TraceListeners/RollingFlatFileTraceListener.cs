// Stand-in for Enterprise Library 5 Logging: the flat file trace listener that rolls its file by size and time, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

    /// <summary>
    /// A <see cref="FlatFileTraceListener"/> that, before writing, moves its file aside to
    /// "name.timestamp.ext" once the file reaches the roll size or the roll interval has passed,
    /// and keeps at most the given number of such archive files.
    /// </summary>
    public class RollingFlatFileTraceListener : FlatFileTraceListener
    {
        private readonly object rollLock = new object();
        private DateTime? nextRollDateTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="RollingFlatFileTraceListener"/> class that keeps every archive file.
        /// </summary>
        /// <param name="fileName">The file to append to.</param>
        /// <param name="header">Line written before each entry, if not empty.</param>
        /// <param name="footer">Line written after each entry, if not empty.</param>
        /// <param name="formatter">The formatter.</param>
        /// <param name="rollSizeKB">Size in kilobytes at which the file rolls; 0 for none.</param>
        /// <param name="timeStampPattern">Date/time format of the time stamp in archive file names.</param>
        /// <param name="rollFileExistsBehavior">What to do when the archive name is taken.</param>
        /// <param name="rollInterval">Interval after which the file rolls.</param>
        public RollingFlatFileTraceListener(string fileName, string header, string footer, ILogFormatter formatter, int rollSizeKB, string timeStampPattern, RollFileExistsBehavior rollFileExistsBehavior, RollInterval rollInterval)
            : this(fileName, header, footer, formatter, rollSizeKB, timeStampPattern, rollFileExistsBehavior, rollInterval, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RollingFlatFileTraceListener"/> class.
        /// </summary>
        /// <param name="fileName">The file to append to.</param>
        /// <param name="header">Line written before each entry, if not empty.</param>
        /// <param name="footer">Line written after each entry, if not empty.</param>
        /// <param name="formatter">The formatter.</param>
        /// <param name="rollSizeKB">Size in kilobytes at which the file rolls; 0 for none.</param>
        /// <param name="timeStampPattern">Date/time format of the time stamp in archive file names.</param>
        /// <param name="rollFileExistsBehavior">What to do when the archive name is taken.</param>
        /// <param name="rollInterval">Interval after which the file rolls.</param>
        /// <param name="maxArchivedFiles">Archive files kept; 0 keeps all.</param>
        public RollingFlatFileTraceListener(string fileName, string header, string footer, ILogFormatter formatter, int rollSizeKB, string timeStampPattern, RollFileExistsBehavior rollFileExistsBehavior, RollInterval rollInterval, int maxArchivedFiles)
            : base(fileName, header, footer, formatter)
        {
            this.RollSizeInBytes = rollSizeKB * 1024L;
            this.TimeStampPattern = timeStampPattern;
            this.RollFileExistsBehavior = rollFileExistsBehavior;
            this.RollInterval = rollInterval;
            this.MaxArchivedFiles = maxArchivedFiles;
        }

        /// <summary>Gets the date/time format of the time stamp in archive file names.</summary>
        public string TimeStampPattern { get; private set; }

        /// <summary>Gets what a roll does when the archive name is taken.</summary>
        public RollFileExistsBehavior RollFileExistsBehavior { get; private set; }

        /// <summary>Gets the interval after which the file rolls.</summary>
        public RollInterval RollInterval { get; private set; }

        /// <summary>Gets or sets the size in bytes at which the file rolls; 0 or less for none.</summary>
        protected long RollSizeInBytes { get; set; }

        /// <summary>Gets or sets the number of archive files kept; 0 or less keeps all.</summary>
        protected int MaxArchivedFiles { get; set; }

        /// <summary>
        /// Rolls the file if it is due, then writes the entry.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            lock (this.rollLock)
            {
                this.RollIfDue();
                base.TraceData(eventCache, source, eventType, id, data);
            }
        }

        /// <summary>
        /// Rolls the file now, if it exists.
        /// </summary>
        public void Roll()
        {
            lock (this.rollLock)
            {
                this.PerformRoll(DateTime.Now);
            }
        }

        /// <summary>
        /// Rolls the file when it has reached the roll size or the roll time has come.
        /// </summary>
        protected void RollIfDue()
        {
            if (this.Writer != null)
            {
                this.Writer.Flush();
            }

            var file = new FileInfo(this.FileName);
            if (!file.Exists)
            {
                this.nextRollDateTime = null;
                return;
            }

            DateTime now = DateTime.Now;
            if (this.nextRollDateTime == null)
            {
                this.nextRollDateTime = this.CalculateNextRollDate(file.CreationTime);
            }

            bool sizeDue = this.RollSizeInBytes > 0 && file.Length >= this.RollSizeInBytes;
            bool timeDue = this.nextRollDateTime.HasValue && now >= this.nextRollDateTime.Value;
            if (sizeDue || timeDue)
            {
                this.PerformRoll(now);
            }
        }

        /// <summary>
        /// Closes the file, moves it to its archive name and removes archive files over the limit.
        /// </summary>
        /// <param name="rollDateTime">Time used for the archive name and the next roll time.</param>
        protected virtual void PerformRoll(DateTime rollDateTime)
        {
            this.CloseFile();
            if (File.Exists(this.FileName))
            {
                string archiveFileName = this.ComputeArchiveFileName(rollDateTime);
                if (File.Exists(archiveFileName))
                {
                    File.Delete(archiveFileName);
                }

                File.Move(this.FileName, archiveFileName);
                this.PurgeArchivedFiles();
            }

            this.nextRollDateTime = this.CalculateNextRollDate(rollDateTime);
        }

        /// <summary>
        /// Computes the next roll time after <paramref name="dateTime"/>, or null when rolling by time is off.
        /// </summary>
        /// <param name="dateTime">The start.</param>
        /// <returns>The next roll time.</returns>
        protected DateTime? CalculateNextRollDate(DateTime dateTime)
        {
            switch (this.RollInterval)
            {
                case RollInterval.Minute:
                    return dateTime.AddMinutes(1);
                case RollInterval.Hour:
                    return dateTime.AddHours(1);
                case RollInterval.Day:
                    return dateTime.AddDays(1);
                case RollInterval.Week:
                    return dateTime.AddDays(7);
                case RollInterval.Month:
                    return dateTime.AddMonths(1);
                case RollInterval.Year:
                    return dateTime.AddYears(1);
                case RollInterval.Midnight:
                    return dateTime.Date.AddDays(1);
                default:
                    return null;
            }
        }

        private string ComputeArchiveFileName(DateTime rollDateTime)
        {
            string directory = Path.GetDirectoryName(this.FileName) ?? string.Empty;
            string baseName = Path.GetFileNameWithoutExtension(this.FileName);
            string extension = Path.GetExtension(this.FileName);
            string stamp = string.IsNullOrEmpty(this.TimeStampPattern) ? string.Empty : "." + rollDateTime.ToString(this.TimeStampPattern, CultureInfo.InvariantCulture);

            string candidate = Path.Combine(directory, baseName + stamp + extension);
            if (this.RollFileExistsBehavior == RollFileExistsBehavior.Increment)
            {
                for (int counter = 1; File.Exists(candidate); counter++)
                {
                    candidate = Path.Combine(directory, baseName + stamp + "." + counter.ToString(CultureInfo.InvariantCulture) + extension);
                }
            }

            return candidate;
        }

        private void PurgeArchivedFiles()
        {
            if (this.MaxArchivedFiles <= 0)
            {
                return;
            }

            string directory = Path.GetDirectoryName(this.FileName);
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                return;
            }

            string baseName = Path.GetFileNameWithoutExtension(this.FileName);
            string extension = Path.GetExtension(this.FileName);
            var archives = new DirectoryInfo(directory)
                .GetFiles(baseName + ".*" + extension)
                .Where(f => !string.Equals(f.FullName, Path.GetFullPath(this.FileName), StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(f => f.LastWriteTimeUtc)
                .ThenByDescending(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .Skip(this.MaxArchivedFiles)
                .ToList();

            foreach (FileInfo archive in archives)
            {
                try
                {
                    archive.Delete();
                }
                catch (IOException)
                {
                    // A file still in use is left for the next roll.
                }
                catch (UnauthorizedAccessException)
                {
                    // Same as above.
                }
            }
        }
    }
}
