namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Simple RalsatraLogSengs DataHolder class 
    /// for storing each single log filter for one log file
    /// </summary>
    public class RalsatraLogSinkConfiguration
    {
        /// <summary>
        /// LogCategory for this log sink
        /// </summary>
        private RalsatraLogCategory logSinkCategory;
        
        /// <summary>
        /// LogLevel for this log sink
        /// sample: include log information and warning (RalsatraLogLevel.Information | RalsatraLogLevel.Warning)
        ///         no debug log (~RalsatraLogLevel.Verbose)
        /// If ommited all log info would be written.
        /// </summary>
        private RalsatraLogLevel logSinkLevel;

        /// <summary>
        /// Gets or sets the LogCategory for this LogSink
        /// Sample: Main and Persistence Log - (RalsatraLogCategory.Main | RalsatraLogCategory.Persistence)
        /// If ommited each log category would be written to this log file.
        /// </summary>
        public RalsatraLogCategory LogCategory
        {
            // The value is a combinable flag set, e.g. Main | Persistence; no check is made here.
            get 
            { 
                return logSinkCategory; 
            }

            set
            {
                logSinkCategory = value;
            }
        }

        /// <summary>
        /// Gets or sets the LogLevel for this LogSink.
        /// sample: include log information and warning (RalsatraLogLevel.Information | RalsatraLogLevel.Warning)
        ///         no debug log (~RalsatraLogLevel.Verbose)
        /// If ommited all log info would be written.
        /// </summary>
        public RalsatraLogLevel LogLevel
        {
            // Stored as given; combining flags such as ~Verbose relies on the enum being a flag
            // set.
            get 
            { 
                return logSinkLevel; 
            }

            set
            {
                logSinkLevel = value;
            }
        }

        /// <summary>
        /// Constructor for a new instance.
        /// </summary>
        /// <param name="category">LogCategory</param>
        /// <param name="level">LogLevel</param>
        public RalsatraLogSinkConfiguration(RalsatraLogCategory category, RalsatraLogLevel level)
        {
            // Values are stored unvalidated. Any filtering based on them happens outside this
            // class.
            LogCategory = category;
            LogLevel = level;
        }
    }
}
