using System;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// The rolling log file of a log sink: rolls at a size given in MB, keeps a number of rolled files
    /// and, when an integrity service is set, seals each file with its integrity information before
    /// it is rolled or closed.
    /// </summary>
    public class RalsatraRollingFlatFileTraceListener : RollingFlatFileTraceListener
    {
        /// <summary>
        /// The integrity service, or null.
        /// </summary>
        private IFileIntegrityProvider fileIntegrityProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraRollingFlatFileTraceListener"/> class.
        /// </summary>
        /// <param name="fileName">The log file.</param>
        /// <param name="header">Line written before each entry, if not empty.</param>
        /// <param name="footer">Line written after each entry, if not empty.</param>
        /// <param name="formatter">The formatter.</param>
        /// <param name="rollSizeMB">Size in MB at which the file rolls; 0 for none.</param>
        /// <param name="maxRollFiles">Number of rolled files kept; 0 keeps all.</param>
        /// <param name="timeStampPattern">Date/time format of the time stamp in rolled file names.</param>
        /// <param name="rollFileExistsBehavior">What to do when a rolled file's name is taken.</param>
        /// <param name="rollInterval">Interval after which the file rolls.</param>
        public RalsatraRollingFlatFileTraceListener(string fileName, string header, string footer, ILogFormatter formatter, int rollSizeMB, int maxRollFiles, string timeStampPattern, RollFileExistsBehavior rollFileExistsBehavior, RollInterval rollInterval)
            : base(fileName, header, footer, formatter, 0, timeStampPattern, rollFileExistsBehavior, rollInterval, maxRollFiles)
        {
            this.RollSizeMB = rollSizeMB;
        }

        /// <summary>
        /// Gets or sets the size in MB at which the file rolls; 0 for none.
        /// </summary>
        public int RollSizeMB
        {
            get { return (int)(this.RollSizeInBytes / (1024L * 1024L)); }
            set { this.RollSizeInBytes = value * 1024L * 1024L; }
        }

        /// <summary>
        /// Gets or sets the number of rolled files kept; 0 keeps all.
        /// </summary>
        public int MaxRollFiles
        {
            get { return this.MaxArchivedFiles; }
            set { this.MaxArchivedFiles = value; }
        }

        /// <summary>
        /// Sets the service that seals the file before it is rolled or closed.
        /// </summary>
        /// <param name="fileIntegrityService">The service, or null for none.</param>
        public void SetIntegrityService(IFileIntegrityProvider fileIntegrityService)
        {
            this.fileIntegrityProvider = fileIntegrityService;
        }

        /// <summary>
        /// Closes the file and seals it; a later entry opens it again.
        /// </summary>
        public void Shutdown()
        {
            lock (this)
            {
                this.CloseFile();
                this.ApplyIntegrity();
            }
        }

        /// <summary>
        /// Seals the file, then rolls it.
        /// </summary>
        /// <param name="rollDateTime">Time used for the rolled file's name.</param>
        protected override void PerformRoll(DateTime rollDateTime)
        {
            this.CloseFile();
            this.ApplyIntegrity();
            base.PerformRoll(rollDateTime);
        }

        /// <summary>
        /// Seals the closed file with its integrity information, if a service is set and the file exists.
        /// </summary>
        private void ApplyIntegrity()
        {
            if (this.fileIntegrityProvider != null && File.Exists(this.FileName))
            {
                this.fileIntegrityProvider.ApplyFileInfo(this.FileName);
            }
        }
    }
}
