using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Class implements the interface ILogSink,  base log sink class implements writing out log data to a file "LogFile"
    /// <para>
    /// remarks:
    /// Call Initialize before start using. If Initialize is not
    /// called before other methods are called LogSink will auto
    /// initialize during the first use.
    /// </para>
    /// </summary>
    public abstract class LogSinkBase : ILogSink, IDisposable
    {
        #region Constants

        /// <summary>
        /// Format of the log file name. 
        /// </summary>
        private const string RalsatraFormatter = "{0}-{1}.log";

        /// <summary>
        ///  format for DateTime used in the names of rolled log files
        /// </summary>
        private const string DateTimeFormatString = "yyyyMMdd_HHmmss";

        #endregion

        #region Private Variables

        /// <summary>
        /// Log directory path as read from the settings.
        /// </summary>
        private readonly string logFileDirectoryPath;

        /// <summary>
        /// Log file name prefix.
        /// </summary>
        private readonly string logFileNamePrefix;

        /// <summary>
        /// Describes the maximum size of the log files in MB
        /// </summary>
        private readonly int maximumLogFileSizeInBytes;

        /// <summary>
        /// Describes the maximum number of log files to keep per log destination.
        /// </summary>
        private readonly int maximumNumberOfLogFiles;

        /// <summary>
        /// True if the file suffix should use a custom override that one would normally 
        /// expect based on the LogDestination property of the LogSink.
        /// 
        /// Use in the derived class only.
        /// Don't forget to set the LogFileSuffix property.
        /// </summary>
        protected bool logFileSuffixIsOverridden = false;

        /// <summary>
        /// OPTIONAL: override the default log file suffix.
        ///
        /// Use in the derived class only.
        /// </summary>
        private string logFileSuffix;

        /// <summary>
        /// Contains the LogSource instances for each supported log level.
        /// </summary>
        private IDictionary<string, LogSource> logSources;

        /// <summary>
        /// Lazy-loaded - use the <see cref="LogSinkBase.LogWriter"/> property
        /// to obtain an instance. Created in <see cref="Initialize"/>.
        /// </summary>
        private LogWriter messageWriter;

        /// <summary>
        /// Lazy-loaded - use the <see cref="LogSinkBase.TraceListener"/> property
        /// to obtain an instance.
        /// </summary>
        private FormattedTextWriterTraceListener textTraceListener;

        /// <summary>
        /// standard DISPOSE pattern
        /// </summary>
        private bool alreadyDisposed;

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Return the type of log sink.
        /// </summary>
        public abstract RalsatraLogDestination LogDestination
        {
            // Used as the default file name suffix, so each subclass writes its own file.
            get;
        }

        /// <summary>
        /// Gets or sets log sources
        /// </summary>
        public IDictionary<string, LogSource> LogSources
        {
            get { return logSources; }
            private set { logSources = value; }
        }

        /// <summary>
        /// Gets or sets the log writer of this log sink.
        /// </summary>
        public LogWriter LogWriter
        {
            get 
            {
                // The first read creates the writer and trace listener, so any access causes
                // initialization.
                if (messageWriter == null)
                {
                    Initialize();
                }

                return messageWriter;
            }

            protected set
            {
                messageWriter = value;
            }
        }

        /// <summary>
        /// Gets or sets the trace listener of this log sink.
        /// </summary>
        public FormattedTextWriterTraceListener TraceListener
        {
            get 
            { 
                return textTraceListener; 
            }

            set
            {
                textTraceListener = value;
            }
        }

        /// <summary>
        /// Gets or sets the suffix of the log file name.
        /// </summary>
        public string LogFileSuffix
        {
            get
            {
                // Setting the suffix to null still sets the override flag, so this getter then
                // returns null.
                if (logFileSuffixIsOverridden)
                {
                    return (logFileSuffix); 
                }
                else
                {
                    return (LogDestination.ToString());
                }

            }

            set
            {
                logFileSuffix = value;
                logFileSuffixIsOverridden = true;
            }
        }

        #endregion

        #region Instantiation

        /// <summary>
        /// Constructor 
        /// </summary>
        protected LogSinkBase()
        {
            // File name suffix is set in LogFileSuffix property, path and prefix and constraints are coming
            // from settings.

            this.logFileDirectoryPath = Settings.GlobalApplicationSettings.LogDirectoryPath;
            this.logFileNamePrefix = Settings.GlobalApplicationSettings.LogFileNamePrefix;
            // The setting is in MB but is stored unconverted in a field named for bytes, and is
            // passed on as given.
            this.maximumLogFileSizeInBytes = Settings.GlobalApplicationSettings.MaxLogFileSizeInMB;
            this.maximumNumberOfLogFiles = Settings.GlobalApplicationSettings.MaxNoOfLogFiles;
            LogSources = new Dictionary<string, LogSource>();
        }

        /// <summary>
        /// Creates the <see cref="LogFileFormatter"/> for this <see cref="LogSinkBase"/> instance.
        /// </summary>
        /// <returns>a formatter</returns>
        protected virtual LogFileFormatter CreateLogFileFormatter()
        {
            return new LogFileFormatter(new System.Collections.Specialized.NameValueCollection());
        }

        /// <summary>
        /// Set up the log LogMessage inner techniques
        /// </summary>
        public virtual void Initialize()
        {
            // For example, prefix "App" on a Main sink gives "App-Main.log".
            string logFileName = StringFormatter.Format(CultureInfo.InvariantCulture, RalsatraFormatter, this.logFileNamePrefix, LogFileSuffix);

            //Create the formatter class used to format the output that is written to the log.
            LogFileFormatter formatterTraceListener = CreateLogFileFormatter();

            // Rolls on size only, with no time interval. Rolled files get a yyyyMMdd_HHmmss stamp,
            // and a name clash increments a counter. Each call makes a new listener without
            // shutting down the previous one.
            this.TraceListener = new RalsatraRollingFlatFileTraceListener(Path.Combine(this.logFileDirectoryPath, logFileName), string.Empty, string.Empty, formatterTraceListener, this.maximumLogFileSizeInBytes, this.maximumNumberOfLogFiles, DateTimeFormatString, RollFileExistsBehavior.Increment, RollInterval.None);

            // Create one log source instance used for all special log sources.
            LogSource categoryStartStopLogSource = new LogSource("EventLog");
            // Having no filters means every entry that reaches the writer is passed on.
            ILogFilter[] tracingFilters = new ILogFilter[0];

            // One shared source serves as the all-events, not-processed and error source. Entries
            // whose category has no entry in LogSources go to "Other".
            this.LogWriter = new LogWriterImpl(tracingFilters, LogSources, categoryStartStopLogSource, categoryStartStopLogSource, categoryStartStopLogSource, RalsatraLogCategory.Other.ToString(), true, true);
        }

        /// <summary>
        /// Write a message to our specific log file.
        /// </summary>
        /// <param name="entry">Entry contains category and level</param>
        public virtual void LogMessage(RalsatraLogEntry entry)
        {
            // A null entry forces initialization too, even when already initialized, which
            // replaces the listener and writer.
            if (entry == null || this.LogWriter == null)
            {
                Initialize();
            }

            // Level None is dropped. A level with no case below stays Verbose.
            if (entry != null && this.LogWriter != null && entry.Level != RalsatraLogLevel.None)
            {
                TraceEventType eventType = TraceEventType.Verbose;
                switch (entry.Level)
                {
                    case RalsatraLogLevel.Critical:
                        eventType = TraceEventType.Critical;
                        break;

                    case RalsatraLogLevel.Error:
                        eventType = TraceEventType.Error;
                        break;

                    case RalsatraLogLevel.Warning:
                        eventType = TraceEventType.Warning;
                        break;

                    case RalsatraLogLevel.UserInfo:
                    case RalsatraLogLevel.Default:
                    case RalsatraLogLevel.Information:
                        eventType = TraceEventType.Information;
                        break;

                    case RalsatraLogLevel.Verbose:
                        eventType = TraceEventType.Verbose;
                        break;
                }

                // The numeric level becomes the priority, and the event id is always zero.
                this.LogWriter.Write(new LogEntry(entry.Message, entry.Category.ToString(), (int)entry.Level, 0, eventType, string.Empty, null));
            }
        }

        #endregion

        #region Dispose pattern

        /// <summary>
        /// <see cref="IDisposable"/> contract.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if clients called Dispose, false if Finalizer called Dispose</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!alreadyDisposed)
            {
                // disposing clearly indicates we are inside the Dispose-method.
                if (disposing)
                {
                    // get rid of managed resources here:
                    // TraceListener in use AND LogWriters in use must be explicitely flushed or
                    // the process will die with an exit code once LogFilterColllection gets destroyed.
                    ShutDown();
                    if (LogWriter != null)
                    {
                        LogWriter.Dispose();
                        // Setting the writer to null means a later LogWriter read would initialize
                        // again.
                        LogWriter = null;
                    }
                }

                alreadyDisposed = true;
            }
        }

        /// <summary>
        /// Public ShutDown method.
        /// </summary>
        public void ShutDown()
        {
            // Only the rolling listener type is shut down explicitly; other listener types are
            // left as they are.
            if (TraceListener is RalsatraRollingFlatFileTraceListener)
            {
                ((RalsatraRollingFlatFileTraceListener)TraceListener).Shutdown();
            }

            if (this.LogSources != null)
            {
                foreach (var logSource in this.LogSources.Values)
                {
                    logSource.Dispose();
                }

                // Clearing prevents the disposed sources from being disposed a second time.
                this.LogSources.Clear();
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~LogSinkBase()
        {
            // Passing false skips managed cleanup, so the listener and writer are not flushed from
            // the finalizer.
            Dispose(false);
        }

        #endregion
    }
}
