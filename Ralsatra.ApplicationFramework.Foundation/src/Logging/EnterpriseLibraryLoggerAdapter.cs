namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Internationalization;
    using Exceptions;

    /// <summary>
    /// Logger adapter for usage of Enterprise Library Logging Blocks
    /// </summary>
    public class EnterpriseLibraryLoggerAdapter : ILoggerFacade, IRalsatraLoggerFacade, IDisposable
    {
        #region Fields

        /// <summary>
        /// Mapping of <see cref="ILogSink"/>s to Log Sink configurations.
        /// </summary>
        private readonly Dictionary<ILogSink, IList<RalsatraLogSinkConfiguration>> _registeredLogSinks = new Dictionary<ILogSink, IList<RalsatraLogSinkConfiguration>>();

        /// <summary>
        /// Max log file size.
        /// </summary>
        private int _maxLogFileSizeInMBytes;

        /// <summary>
        /// Max number of log files.
        /// </summary>
        private int _maxNoOfLogFiles;

        /// <summary>
        /// User name for the Log Files.
        /// </summary>
        private string currentUserName = string.Empty;

        /// <summary>
        /// Local LogSource object that is required for direct logging
        /// </summary>
        private LogSource _defaultLogSource;

        /// <summary>
        /// Local LogSource Dictionary holding LogSources for caching
        /// </summary>
        private IDictionary<string, LogSource> _logSources;

        /// <summary>
        /// Tamper detection
        /// </summary>
        private IFileIntegrityProvider _fileIntegrityService;

        /// <summary>
        /// Holds log FileNameSuffixes for non-default directories
        /// </summary>
        private Dictionary<RalsatraLogDestination, string> _nonDefaultLogDestinationMappings;

        /// <summary>
        /// Marks whether <see cref="EnterpriseLibraryLoggerAdapter"/> has already been disposed.
        /// </summary>
        private bool _disposed;

        #endregion Fields

        #region Constructor / Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterpriseLibraryLoggerAdapter"/> class.
        /// </summary>
        public EnterpriseLibraryLoggerAdapter()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterpriseLibraryLoggerAdapter"/> class.
        /// </summary>
        public EnterpriseLibraryLoggerAdapter(Dictionary<RalsatraLogDestination, string> nonDefaultLogFileNameSuffixes)
        {
            // A null map leaves every sink on its own default file name suffix; only destinations
            // present as keys get a suffix.
            _nonDefaultLogDestinationMappings = nonDefaultLogFileNameSuffixes;

            // Sinks must exist before the settings are read, but the settings are only stored here
            // and never pushed to the listeners, so sinks keep their own roll size and file count
            // until a setter runs.
            this.RegisterDefaultLogSinks();

            this.BuildLogSettings();
        }

        /// <summary>
        /// Shuts down the underling Enterpise Library specific Logging Block remove/shutdown traceListeners.
        /// </summary>
        public void Shutdown()
        {
            // Walks backwards over a snapshot list, so each removal from the dictionary leaves the
            // remaining indexes valid.
            for (int index = RegisteredLogSinks.Count() - 1; index >= 0; index--)
            {
                // A failure on one sink is logged and the loop moves on, so the remaining sinks
                // are still shut down.
                try
                {
                    // The notice is written before the sink is removed, so the sink being closed
                    // still receives it while it is registered.
                    this.LogString(RalsatraLogLevel.Information, RalsatraLogCategory.Service, Properties.Resources.LogSinkShutdown + RegisteredLogSinks[index] + Properties.Resources.LogSinkShutdownCloseHandler);
                    this.UnregisterLogSink(RegisteredLogSinks[index]);
                }
                catch (Exception ex)
                {
                    // The failure is reported through the sinks still registered, at Information
                    // level, so the error sink never sees it.
                    this.LogString(RalsatraLogLevel.Information, RalsatraLogCategory.Service, Properties.Resources.LogSinkCould + ex.ToString());
                }
            }
        }
        #endregion Constructor / Destructor

        #region IEnterpriseLibraryLoggerAdapter Implementation

        /// <summary>
        /// Gets a List of registered LogSinks.
        /// </summary>
        public IList<ILogSink> RegisteredLogSinks
        {
            // Returns a copy, so callers may unregister sinks while iterating it; indexing it is
            // stable only until the next registration change.
            get { return this._registeredLogSinks.Keys.ToList(); }
        }

        /// <summary>
        /// Gets or sets the max log file size in MB's.
        /// </summary>
        public int MaxLogFileSizeInMBytes
        {
            get { return this._maxLogFileSizeInMBytes; }
            set
            {
                this._maxLogFileSizeInMBytes = value;
                // Applies the new size to every LogSinkBase sink at once; a sink not derived from
                // LogSinkBase keeps its own setting.
                foreach (ILogSink traceListener in this._registeredLogSinks.Keys)
                {
                    LogSinkBase logSink = traceListener as LogSinkBase;
                    if (logSink != null)
                    {
                        // A sink can be registered without a listener, so one is created on demand
                        // before the cast.
                        if (logSink.TraceListener == null)
                        {
                            logSink.Initialize();
                        }

                        ((RalsatraRollingFlatFileTraceListener)logSink.TraceListener).RollSizeMB = this._maxLogFileSizeInMBytes;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the max number of log files.
        /// </summary>
        public int MaxNoOfLogFiles
        {
            get { return this._maxNoOfLogFiles; }
            set
            {
                this._maxNoOfLogFiles = value;
                // Same rules as the size setter: lazy listener creation, and the cast assumes each
                // listener is an RalsatraRollingFlatFileTraceListener.
                foreach (ILogSink traceListener in this._registeredLogSinks.Keys)
                {
                    LogSinkBase logSink = traceListener as LogSinkBase;
                    if (logSink != null)
                    {
                        if (logSink.TraceListener == null)
                        {
                            logSink.Initialize();
                        }

                        ((RalsatraRollingFlatFileTraceListener)logSink.TraceListener).MaxRollFiles = this._maxNoOfLogFiles;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the current user.
        /// Setting the value will pass it on to the formatters of the log sinks.
        /// </summary>
        public string CurrentUserName
        {
            get { return this.currentUserName; }
            set
            {
                this.currentUserName = value;
                // Every LogSinkBase formatter gets the name, but only formatters with
                // IncludeCurrentUserName set write it out.
                foreach (ILogSink traceListener in this._registeredLogSinks.Keys)
                {
                    LogSinkBase logSink = traceListener as LogSinkBase;
                    if (logSink != null)
                    {
                        if (logSink.TraceListener == null)
                        {
                            logSink.Initialize();
                        }

                        ((LogFileFormatter)logSink.TraceListener.Formatter).CurrentUserName = value;
                    }
                }
            }
        }

        /// <summary>
        /// Provides logging facility to Prism's Modules
        /// </summary>
        /// <param name="message">Message to log.</param>
        /// <param name="category">Prism <see cref="Category"/>.</param>
        /// <param name="priority">Priority of the message.</param>
        public void Log(string message, Category category, Priority priority)
        {
            // Any Prism category not matched below is logged as Verbose.
            RalsatraLogLevel logLevel = RalsatraLogLevel.Verbose;
            // Every Prism message goes to the Service category, so with the default sinks only
            // Information or higher reaches the main log and only Error reaches the error log.
            RalsatraLogCategory ralsatraLogCategory = RalsatraLogCategory.Service;

            switch (category)
            {
                case Category.Debug:
                    {
                        logLevel = RalsatraLogLevel.Verbose;
                        break;
                    }

                case Category.Exception:
                    {
                        logLevel = RalsatraLogLevel.Error;
                        break;
                    }

                case Category.Info:
                    {
                        logLevel = RalsatraLogLevel.Information;
                        break;
                    }

                case Category.Warn:
                    {
                        logLevel = RalsatraLogLevel.Warning;
                        break;
                    }
            }

            this.LogString(logLevel, ralsatraLogCategory, message);
        }

        /// <summary>
        /// Provides logging facility using RalsatraLogLevel
        /// </summary>
        /// <param name="level">Log Level <see cref="RalsatraLogLevel"/>.</param>
        /// <param name="category"> Log Category <see cref="RalsatraLogCategory"/>.</param>
        /// <param name="messageWrapper">Log message.</param>
        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
        {
            // The check happens before formatting, so a message no sink would accept is never
            // turned into a string.
            if (this.IsLogEnabled(level, category))
            {
                string message = messageWrapper.ToString(CultureInfo.InvariantCulture);
                this.LogString(level, category, message);
            }
        }

        /// <summary>
        /// Provides logging facility using RalsatraLogLevel
        /// </summary>
        /// <param name="level">Log Level <see cref="RalsatraLogLevel"/>.</param>
        /// <param name="category"> Log Category <see cref="RalsatraLogCategory"/>.</param>
        /// <param name="logMessage">Log message.</param>
        protected void LogString(RalsatraLogLevel level, RalsatraLogCategory category, string logMessage)
        {
            // With no sinks registered nothing is built or written, so logging after shutdown is
            // silently dropped.
            if (this._registeredLogSinks.Count > 0)
            {
                RalsatraLogEntry logEntry = new RalsatraLogEntry()
                {
                    Category = category,
                    Level = level,
                    Message = logMessage,
                    Timestamp = DateTime.Now
                };

                // One entry object is shared by all matching sinks, so they all record the same
                // timestamp.
                foreach (var pairs in this._registeredLogSinks)
                {
                    // A sink receives the entry only when one of its own configurations matches,
                    // so an AuditTrail Information entry reaches both the main and the IVD sinks.
                    if (this.IsLogEnabled4LogSink(pairs.Key, level, category))
                    {
                        pairs.Key.LogMessage(logEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Logging is used to output an information message and warning conditions
        /// Error is used to output an error message.
        /// </summary>
        /// <param name="level"><see cref="RalsatraLogLevel"/> set for the message.</param>
        /// <param name="category"> <see cref="RalsatraLogCategory"/>.</param>
        /// <returns>Enabled or not</returns>
        public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
        {
            return this.IsLogEnabled4LogSinks(level, category);
        }

        /// <summary>
        /// Logs a exception.
        /// </summary>
        /// <param name="category">Category to log this exception.</param>
        /// <param name="ex">Exception to be logged.</param>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "We need to handle all exceptions here.")]
        public void Log(RalsatraLogCategory category, Exception ex)
        {
            this.Log(category, ex, ExceptionOutputModes.MessageTextAndClassNameAndHeaderAndStackTrace);
        }

        /// <summary>
        /// Logs an Exception.
        /// </summary>
        /// <param name="category">Category the exception belongs to.</param>
        /// <param name="ex">Exception to be logged.</param>
        /// <param name="exceptionOutputModes">Information the exception should be logged with.</param>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "We need to handle all exceptions here.")]
        public void Log(RalsatraLogCategory category, Exception ex, ExceptionOutputModes exceptionOutputModes)
        {
            // Always logged at Error level, so with the default sinks the message appears in the
            // error log and in any sink configured at Error or above.
            string message = RalsatraException.ToString(CultureInfo.InvariantCulture, ex, exceptionOutputModes);
            this.LogString(RalsatraLogLevel.Error, category, message);
        }

        /// <summary>
        /// Registers a new <see cref="ILogSink"/> with the <see cref="EnterpriseLibraryLoggerAdapter"/>.
        /// </summary>
        /// <param name="sink">New <see cref="ILogSink"/> to register.</param>
        /// <param name="logSinkConfigurations">Log categories and levels for the new <see cref="ILogSink"/> to log.</param>
        public void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
        {
            // Registering a sink that is already present does nothing, and the new configuration
            // list is discarded.
            if (!this._registeredLogSinks.ContainsKey(sink))
            {
                LogSinkBase logSinkBase = sink as LogSinkBase;
                if (logSinkBase != null)
                {
                    // The suffix has to be set before Initialize, because the listener, and its
                    // file, is created from it.
                    if (_nonDefaultLogDestinationMappings != null && _nonDefaultLogDestinationMappings.Keys.Contains(logSinkBase.LogDestination))
                        logSinkBase.LogFileSuffix = _nonDefaultLogDestinationMappings[logSinkBase.LogDestination];

                    if (logSinkBase.TraceListener == null)
                    {
                        logSinkBase.Initialize();
                    }

                    foreach (RalsatraLogSinkConfiguration sinkConfiguration in logSinkConfigurations)
                    {
                        // One LogSource per configured category, named after the category's
                        // ToString, feeding only this sink's listener.
                        LogSource category = new LogSource(sinkConfiguration.LogCategory.ToString(), new List<TraceListener>() { logSinkBase.TraceListener }, SourceLevels.All);
                        // Two configurations with the same category on one sink make the
                        // dictionary Add throw.
                        logSinkBase.LogSources.Add(category.Name, category);
                    }
                }
                IvdLogSink ivdLogSink = sink as IvdLogSink;
                if (ivdLogSink != null)
                {
                    // If the integrity service has not been set yet, a null service is passed on;
                    // SetIntegrityService later applies the real one.
                    this.ApplyIntegrityServiceToRegisteredIvdLogSink(ivdLogSink);
                }
                // The dictionary entry is added last, so a sink whose setup throws is never
                // registered.
                this._registeredLogSinks.Add(sink, logSinkConfigurations);
            }
        }

        /// <summary>
        /// Unregisters and removes the <see cref="ILogSink"/> from the <see cref="EnterpriseLibraryLoggerAdapter"/>.
        /// </summary>
        /// <param name="sink"><see cref="ILogSink"/> which should be unregistered and removed.</param>
        public void UnregisterLogSink(ILogSink sink)
        {
            if (this._registeredLogSinks.ContainsKey(sink))
            {
                LogSinkBase logSinkBase = sink as LogSinkBase;
                if (logSinkBase != null)
                {
                    logSinkBase.ShutDown();
                }
                // The sink is removed even when it is not a LogSinkBase and so has nothing to shut
                // down.
                this._registeredLogSinks.Remove(sink);
            }
        }

        /// <summary>
        /// Unregister all registered <see cref="ILogSink"/>s from the <see cref="EnterpriseLibraryLoggerAdapter"/>.
        /// </summary>
        public void UnregisterAllLogSinks()
        {
            // The dictionary is only cleared after the loop, since changing it during the foreach
            // would throw.
            foreach (ILogSink sink in this._registeredLogSinks.Keys)
            {
                LogSinkBase logSinkBase = sink as LogSinkBase;
                if (logSinkBase != null)
                {
                    logSinkBase.ShutDown();
                }
            }

            this._registeredLogSinks.Clear();
        }

        /// <summary>
        /// Disposes the <see cref="EnterpriseLibraryLoggerAdapter"/>
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the <see cref="EnterpriseLibraryLoggerAdapter"/>
        /// </summary>
        /// <param name="disposing">Parameter to decide if the method is called by the <see cref="Dispose"/> method or the Finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against a second Dispose, so the LogSources are disposed at most once.
            if (!this._disposed)
            {
                // Managed LogSources are only touched when called from Dispose; the finalizer path
                // must not touch other objects.
                if (disposing)
                {
                    if (this._defaultLogSource != null)
                    {
                        this._defaultLogSource.Dispose();
                        this._defaultLogSource = null;
                    }

                    if (this._logSources != null)
                    {
                        foreach (LogSource logSource in this._logSources.Values)
                        {
                            logSource.Dispose();
                        }

                        this._logSources.Clear();
                    }
                }
               
                this._disposed = true;
            }
        }

        /// <summary>
        /// Destructor for the <see cref="EnterpriseLibraryLoggerAdapter"/>
        /// </summary>
        ~EnterpriseLibraryLoggerAdapter()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Sets the integrity service and applies it to the registered IVD log sink.
        /// </summary>
        /// <param name="fileIntegrityServiceParam">File integrity provider</param>
        public void SetIntegrityService(IFileIntegrityProvider fileIntegrityServiceParam)
        {
            this._fileIntegrityService = fileIntegrityServiceParam;

            // Only the first IVD sink is found, so a second IVD sink would not get the service.
            IvdLogSink ivdLogSink = RegisteredLogSinks.Where(s => s is IvdLogSink).FirstOrDefault() as IvdLogSink;
            ApplyIntegrityServiceToRegisteredIvdLogSink(ivdLogSink);
        }

        private void ApplyIntegrityServiceToRegisteredIvdLogSink(IvdLogSink ivdLogSink)
        {
            if (ivdLogSink != null)
            {
                ((RalsatraRollingFlatFileTraceListener)ivdLogSink.TraceListener).SetIntegrityService(_fileIntegrityService);
            }
        }

        #endregion IEnterpriseLibraryLoggerAdapter Implementation

        #region Classlevel
        /// <summary>
        /// Register all default LogSinks for the logger adapter.
        /// </summary>
        public void RegisterDefaultLogSinks()
        {
            // Drops existing entries without shutting their sinks down, so calling this again
            // leaves the old listeners open.
            this._registeredLogSinks.Clear();

            HardwareLogSink hardwareLogSink = new HardwareLogSink();
            // The hardware log takes only HardwareCommunication messages at Information or higher.
            this.RegisterLogSink(hardwareLogSink, new List<RalsatraLogSinkConfiguration>() { new RalsatraLogSinkConfiguration(RalsatraLogCategory.HardwareCommunication, RalsatraLogLevel.Information) });

            MainLogSink mainLogSink = new MainLogSink();
            List<RalsatraLogSinkConfiguration> listOfLogSinks = new List<RalsatraLogSinkConfiguration>();
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.AuditTrail, RalsatraLogLevel.Information));
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Other, RalsatraLogLevel.Information));
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Persistence, RalsatraLogLevel.Information));
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Service, RalsatraLogLevel.Information));
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Presentation, RalsatraLogLevel.Information));
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.User, RalsatraLogLevel.Information));
            listOfLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.WpfTrace, RalsatraLogLevel.Information));
            this.RegisterLogSink(mainLogSink, listOfLogSinks);

            IvdLogSink ivdLogSink = new IvdLogSink();
            // AuditTrail is configured both here and in the main log, so audit entries are written
            // to both files.
            this.RegisterLogSink(ivdLogSink, new List<RalsatraLogSinkConfiguration>() { new RalsatraLogSinkConfiguration(RalsatraLogCategory.AuditTrail, RalsatraLogLevel.Information) });

            ErrorLogSink errorLogSink = new ErrorLogSink();
            List<RalsatraLogSinkConfiguration> listOfErrorLogSinks = new List<RalsatraLogSinkConfiguration>();
            // The error log collects every category, but only entries at Error level or higher.
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.AuditTrail, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Other, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Persistence, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Service, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Presentation, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.User, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.WpfTrace, RalsatraLogLevel.Error));
            listOfErrorLogSinks.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.HardwareCommunication, RalsatraLogLevel.Error));

            this.RegisterLogSink(errorLogSink, listOfErrorLogSinks);
        }

        /// <summary>
        /// Builds log settings.
        /// </summary>
        private void BuildLogSettings()
        {
            // Both values come from the global application settings and are only stored here.
            this._maxLogFileSizeInMBytes = Utility.Settings.GlobalApplicationSettings.MaxLogFileSizeInMB;
            this._maxNoOfLogFiles = Utility.Settings.GlobalApplicationSettings.MaxNoOfLogFiles;
        }

        /// <summary>
        /// Help method to decide if logging is enabled or not.
        /// </summary>
        /// <param name="level">Log level to check if enabled.</param>
        /// <param name="category">Log category to check if enabled.</param>
        /// <returns>True if any log sink has enabled logging for the provided level and category.</returns>
        private bool IsLogEnabled4LogSinks(RalsatraLogLevel level, RalsatraLogCategory category)
        {
            bool isLogEnabled = false;
            foreach (ILogSink logSink in this._registeredLogSinks.Keys)
            {
                // Keeps checking after the first match; the result is true if any sink accepts the
                // combination.
                isLogEnabled |= this.IsLogEnabled4LogSink(logSink, level, category);
            }

            return isLogEnabled;
        }

        /// <summary>
        /// Help method to decide if logging is enabled for the provided LogSink or not.
        /// </summary>
        /// <param name="logSink">LogSink to check for level and category configuration.</param>
        /// <param name="level">Log level to check if enabled.</param>
        /// <param name="category">Log category to check if enabled.</param>
        /// <returns>True if the log sink has enabled logging for the provided level and category.</returns>
        private bool IsLogEnabled4LogSink(ILogSink logSink, RalsatraLogLevel level, RalsatraLogCategory category)
        {
            bool isLogEnabled = false;
            // The indexer throws if the sink is not registered, so callers must pass a registered
            // key.
            IList<RalsatraLogSinkConfiguration> configurations = this._registeredLogSinks[logSink];
            if (configurations != null)
            {
                // A configuration accepts levels whose enum value is at or below its own, as with
                // Information accepting Error but not Verbose.
                isLogEnabled = configurations.Where(configuration => (configuration.LogCategory == category) && (configuration.LogLevel >= level)).Count() > 0;
            }

            return isLogEnabled;
        }
        #endregion Classlevel
    }
}
