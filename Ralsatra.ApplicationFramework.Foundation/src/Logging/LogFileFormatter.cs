/*
 * Turns each log entry into a single text line and reads such lines back. For trace entries,
 * Format first rebuilds the message from the type name, method name, parameters and return value.
 * It then prefixes the message with the local timestamp and UTC offset, the category and severity
 * padded to fixed widths, and an optional user column. The column widths come from the longest
 * enum names, computed once and cached in static fields that all instances share. DoesLoglineMatch
 * parses the leading timestamp of a line and checks it against an inclusive date range.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.PolicyInjection;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    [ConfigurationElementType(typeof(CustomFormatterData))]
    public partial class LogFileFormatter : LogFormatter
    {
        #region Construction

        private NameValueCollection logFileFormatterAttributes;

        /// <summary>
        /// Shared cache of column widths; zero marks a width as not yet computed.
        /// </summary>
        private static int maximumLengthOfCategory;
        private static int maximumLengthOfLoglevel;

        private string currentUserName;
        private bool includeCurrentUser;
        
        /// <summary>
        /// maximum length of LogCategory enum
        /// </summary>
        private static int MaximumLengthOfCategory
        {
            get 
            {
                // The width is computed on first use only. For example, enum names of lengths 4,
                // 11 and 6 give 11.
                if (maximumLengthOfCategory == 0)
                {
                    foreach (var logCategoryName in Enum.GetNames(typeof(RalsatraLogCategory)))
                    {
                        maximumLengthOfCategory = Math.Max(maximumLengthOfCategory, logCategoryName.Length);
                    }
                }

                return maximumLengthOfCategory;
            } 
        }

        /// <summary>
        /// maximum length of LogLevel enum
        /// </summary>
        private static int MaximumLengthOfLoglevel
        {
            get 
            {
                if (maximumLengthOfLoglevel == 0)
                {
                    foreach (var logLevelName in Enum.GetNames(typeof(RalsatraLogLevel)))
                    {
                        maximumLengthOfLoglevel = Math.Max(maximumLengthOfLoglevel, logLevelName.Length);
                    }
                }

                return maximumLengthOfLoglevel;
            } 
        }

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="attributes">name value collection of attributes</param>
        public LogFileFormatter(NameValueCollection attributes) 
        {
            logFileFormatterAttributes = attributes;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Current user name
        /// </summary>
        public string CurrentUserName
        {
            get 
            {
                return currentUserName;
            }

            set 
            {
                currentUserName = value;
            }
        }

        /// <summary>
        /// Gets or sets the option to include the current user name.
        /// </summary>
        public bool IncludeCurrentUserName
        {
            get
            {
                return includeCurrentUser;
            }

            set
            {
                includeCurrentUser = value;
            }
        }

        #endregion

        #region Overriden Public Methods

        /// <summary>
        /// Overriden <see cref="Format"/> method on LogSinks
        /// </summary>
        /// <param name="log">LogEntry received to log</param>
        /// <returns>string which will get written to logfile</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "OL: We create a technical string that is not part of globalization.")]
        [SuppressMessage("Microsoft.Naming", "CA2204", Justification = "OL: We create a technical string that is not part of globalization.")]
        public override string Format(LogEntry log)
        {
            var messageText = log.Message;
            
            // Only trace entries get their message rebuilt; any other entry keeps its message text
            // unchanged.
            var traceLogEntry = log as TraceLogEntry;
            if (traceLogEntry != null)
            {
                var logEntryBuilder = new StringBuilder();
                // The original message comes first. The result starts as "msg-Start Trace
                // TypeName:T, MethodName:M-".
                logEntryBuilder.AppendFormat("{0}-Start Trace TypeName:{1}, MethodName:{2}-", messageText, traceLogEntry.TypeName, traceLogEntry.MethodName);
                bool isFirstProperty = true;

                // Parameters are joined with ';' and null values are written as NULL, so {a=1,
                // b=null} becomes "a:1;b:NULL".
                foreach (var parameterEntry in log.ExtendedProperties)
                {
                    var value = "NULL";
                    if (parameterEntry.Value != null)
                    {
                        value = parameterEntry.Value.ToString();
                    }

                    if (!isFirstProperty)
                    {
                        logEntryBuilder.Append(";");
                    }

                    logEntryBuilder.AppendFormat("{0}:{1}", parameterEntry.Key, value);
                    isFirstProperty = false;
                }
                // The closing dash is appended even when there are no parameters, which leaves
                // "--" after the method name.
                logEntryBuilder.Append("-");

                // The return section is added only when a return value is present, for example
                // "returns '42'-".
                if (!string.IsNullOrEmpty(traceLogEntry.ReturnValue))
                {
                    logEntryBuilder.Append("returns '");
                    logEntryBuilder.Append(traceLogEntry.ReturnValue);
                    logEntryBuilder.Append("'-");
                }

                messageText = logEntryBuilder.ToString();
            }

            // The offset is taken for the converted local time itself, so a daylight-saving shift
            // at that moment is reflected in the offset.
            var local = log.TimeStamp.ToLocalTime();
            var localUtcOffset = TimeZoneInfo.Local.GetUtcOffset(local);
            var sign = string.Empty;

            // An explicit "+" is added only for a zero or positive offset; a negative offset shows
            // its minus through the Hours value. For example, one hour ahead of UTC prints
            // "+01:00".
            if (localUtcOffset.Ticks >= 0)
            {
                sign = "+";
            }

            var userName = string.Empty;
            // When the user column is enabled, it is padded to 20 characters even if no user name
            // is set, so a null name yields 20 spaces and the message column stays aligned.
            if (IncludeCurrentUserName)
            {
                if (CurrentUserName != null)
                {
                    userName = StringFormatter.Format(CultureInfo.InvariantCulture, "[{0}]", CurrentUserName);
                }
                userName = userName.PadRight(20);
            }
            // Only the first category is printed. The widths get +1 so that even the longest name
            // is followed by at least one space before the next column.
            return StringFormatter.Format(CultureInfo.InvariantCulture, @"{0},{1}{2:00}:{3:00}:{4} {5} {6} {7}", 
                local, 
                sign, 
                localUtcOffset.Hours, 
                localUtcOffset.Minutes, 
                log.CategoriesStrings[0].PadRight(MaximumLengthOfCategory + 1), 
                log.LoggedSeverity.PadRight(MaximumLengthOfLoglevel + 1), 
                userName, 
                messageText); 
        }

        /// <summary>
        /// Check if a log line matches the log line pattern and is within a given date time range
        /// <para>
        /// Used when discovering log files in a given date time range.
        /// </para>
        /// </summary>
        /// <param name="line">log Line to match</param>
        /// <param name="start">inclusive start date time</param>
        /// <param name="end">inclusive end date time</param>
        /// <returns>
        ///  <see cref="LoglineMatch"/>
        /// </returns>
        public static LoglineMatch DoesLoglineMatch(string line, DateTime start, DateTime end)
        {
            // The result stays Unrecognized for a null or empty line, a line shorter than the
            // format, or an unparsable prefix. NoMatch means the timestamp parsed but lies outside
            // the range.
            LoglineMatch result = LoglineMatch.Unrecognized;
            if (!string.IsNullOrEmpty(line) && line.Length >= DateTimeFormat.Length)
            {
                // Only a prefix exactly as long as DateTimeFormat is parsed, so a line is
                // recognized only if it starts with a timestamp of that fixed width.
                string dateTimeString = line.Substring(0, DateTimeFormat.Length);
                DateTime dateTime = DateTime.MinValue;
                if (DateTime.TryParseExact(dateTimeString, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
                {
                    // Both bounds are inclusive, so a line stamped exactly at start or at end
                    // counts as a Match.
                    if (dateTime >= start && dateTime <= end)
                    {
                        result = LoglineMatch.Match;
                    }
                    else
                    {
                        result = LoglineMatch.NoMatch;
                    }
                }
            }
            return result;
        }

        #endregion
    }
}
