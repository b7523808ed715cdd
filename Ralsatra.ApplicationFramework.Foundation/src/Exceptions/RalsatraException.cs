using Ralsatra.ApplicationFramework.Foundation.Logging;
using static Ralsatra.ApplicationFramework.Foundation.Resources.LogMessages;
using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Reflection;
using System.Globalization;

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    /// <summary>
    /// Base exception for Ralsatra exceptions.
    /// </summary>
    [Serializable()]
    public partial class RalsatraException : Exception
    {
        /// <summary>
        /// The ralsatra message
        /// </summary>
        private RalsatraMessageBase messageWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraException"/> class.
        /// </summary>
        public RalsatraException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public RalsatraException(RalsatraMessageBase message)
            : this(message, null) { }

        /// <summary>
        /// Constructor used for deserialisation of this exception.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected RalsatraException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// When overriden in a derived class, sets the SerializationInfo with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The info parameter is a null reference </exception>
        /// <exception cref="T:System.Security.Permissions.SecurityPermission">
        /// 	<see cref="F:System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter"></see>
        /// </exception>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // No extra state is written, so the message wrapper does not travel with a serialized
            // exception and is null after deserialization.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Gets message as a RalsatraMessage.
        /// </summary>
        public virtual RalsatraMessageBase MessageWrapper
        {
            get { return messageWrapper; }
            // The setter is private and is never called in this file, so the wrapper is expected
            // to be assigned by a constructor kept in another part of this partial class.
            private set { messageWrapper = value; }
        }

        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        /// <returns>The error message that explains the reason for the exception, or an empty string("").</returns>
        public override string Message
        {
            get
            {
                // The localized wrapper takes precedence; without it a generic prefix is put in
                // front of the base message, which covers exceptions made by the parameterless or
                // deserialization constructors.
                if (MessageWrapper != null)
                    return MessageWrapper.ToString();

                return "exception " + Environment.NewLine + "message is " + base.Message;
            }
        }

        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        public override string ToString()
        {
            // Uses the current culture and the fullest mode, so the result includes header,
            // message, class name and stack trace for every level.
            return ToString(CultureInfo.CurrentCulture, this, ExceptionOutputModes.MessageTextAndClassNameAndHeaderAndStackTrace);
        }

        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        /// <param name="cultureInfo">The CultureInfo to be used where possible (culture dependant strings in the MessageKeys)</param>
        public string ToString(CultureInfo cultureInfo)
        {
            // Same full output as the parameterless overload, but message keys are resolved in the
            // given culture.
            return ToString(cultureInfo, this, ExceptionOutputModes.MessageTextAndClassNameAndHeaderAndStackTrace);
        }

        /// <summary>
        /// Creates and returns a string representation of the current exception. Security Warning: DEBUG ONLY! Output might contain sensitive information. NEVER USE IN PRODUCTION!
        /// </summary>
        /// <param name="cultureInfo">The CultureInfo to be used where possible (culture dependant strings in the MessageKeys)</param>
        /// <param name="mode">The mode.</param>
        public string ToString(CultureInfo cultureInfo, ExceptionOutputModes mode)
        {
            return ToString(cultureInfo, this, mode);
        }

        /// <summary>
        /// Creates and returns a string representation of the <see param="RalsatraException"/> line by line for every nested exception. Security Warning: DEBUG ONLY! Output might contain sensitive information. NEVER USE IN PRODUCTION!
        /// </summary>
        /// <param name="cultureInfo">The CultureInfo to be used where possible (culture dependant strings in the MessageKeys)</param>
        /// <param name="ex">The exception of which string representation is needed.</param>
        /// <param name="mode">The mode.</param>
        public static string ToString(CultureInfo cultureInfo, Exception ex, ExceptionOutputModes mode)
        {
            // The public entry always starts as the outer exception so that the header, when
            // requested, appears at the top.
            return ToString(cultureInfo, ex, mode, false);
        }

        /// <summary>
        /// Creates and returns a string representation of the <see param="RalsatraException"/> line by line for every nested exception. Security Warning: DEBUG ONLY! Output might contain sensitive information. NEVER USE IN PRODUCTION!
        /// </summary>
        /// <param name="cultureInfo">The CultureInfo to be used where possible (culture dependant strings in the MessageKeys)</param>
        /// <param name="ex">The exception of which string representation is needed.</param>
        /// <param name="mode">Define which parts of the exception should be returned.</param>
        /// <param name="innerException">Indicates if the given exception instance is a inner exception.</param>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands",
        Justification = "FileVersionInfo only used in DEBUG.")]
        private static string ToString(CultureInfo cultureInfo, Exception ex, ExceptionOutputModes mode, bool innerException)
        {
            StringBuilder result = new StringBuilder();

            // The header is built from the executing assembly, thread, principal and environment,
            // and is formatted with the invariant culture so the diagnostic layout does not depend
            // on the caller's culture.
            if ((mode & ExceptionOutputModes.Header) != 0 && !innerException)
            {
                // add a header to the message that shows main information
                // about the user/machine/environment etc.

                Assembly assembly = Assembly.GetExecutingAssembly();
                int major = assembly.GetName().Version.Major;
                int minor = assembly.GetName().Version.Minor;
                int revision = assembly.GetName().Version.Revision;
                int build = assembly.GetName().Version.Build;

                // The argument order must match the placeholders of the header resource; note that
                // build precedes revision here while the runtime version passes revision before
                // build.
                RalsatraMessage header = new RalsatraMessage(MessageKeys.RalsatraException_Header,
                    assembly.Location,
                    AppDomain.CurrentDomain.FriendlyName,
                    Thread.CurrentThread.ManagedThreadId,
                    Thread.CurrentPrincipal.Identity.Name,
                    Environment.WorkingSet,
                    Thread.CurrentThread.CurrentCulture.DisplayName,
                    Thread.CurrentThread.CurrentUICulture.DisplayName,
                    major, minor, build, revision,
                    Environment.OSVersion.VersionString,
                    Environment.Version.Major, Environment.Version.Minor, Environment.Version.Revision, Environment.Version.Build);

                result.Append(header.ToString(CultureInfo.InvariantCulture));
                result.Append(Environment.NewLine);
            }

            // In plain message-text mode, a wrapper whose message equals its inner exception's
            // message is skipped, so the same text is not printed twice when the chain is walked.
            if ((mode & ExceptionOutputModes.MessageText) != 0 && !(mode == ExceptionOutputModes.MessageText && (ex.InnerException != null && ex.Message == ex.InnerException.Message)))
            {
                // Every part is prefixed with a newline only when something precedes it, so any
                // combination of mode flags yields no leading blank line.
                if (result.Length > 0)
                {
                    result.Append(Environment.NewLine);
                }

                var currentEx = ex as RalsatraException;
                if (currentEx != null)
                {
                    var messageWrapper = currentEx.MessageWrapper;
                    // An Ralsatra exception created without a message, or rebuilt by
                    // deserialization, has no wrapper and is shown with a fixed placeholder
                    // instead of its base message.
                    string messageString = (messageWrapper != null)
                        ? messageWrapper.ToString(cultureInfo)
                        : "[No RalsatraMessage Available!]";

                    result.Append(messageString);
                }
                else
                {
                    // Exceptions outside this hierarchy have no localized message, so their own
                    // text is used whatever culture was asked for.
                    result.Append(ex.Message);
                }
            }

            if ((mode & ExceptionOutputModes.ClassName) != 0)
            {
                if (result.Length > 0)
                {
                    result.Append(Environment.NewLine);
                }

                result.Append(ex.GetType().FullName);
            }

            if ((mode & ExceptionOutputModes.StackTrace) != 0)
            {
                if (result.Length > 0)
                {
                    result.Append(Environment.NewLine);
                }
                // A stack trace is empty for an exception that was created but never thrown.
                result.Append(ex.StackTrace);
            }

            Exception innerEx = ex.InnerException;
            if (innerEx != null)
            {
                // Each nested exception is separated by a blank line; no separator is added when
                // nothing has been written yet, so output never starts with empty lines.
                if (result.Length > 0)
                {
                    result.Append(Environment.NewLine);
                    result.Append(Environment.NewLine);
                }
                // Recursion passes true so the header is written only once, for the outermost
                // exception; every inner level repeats the message, class name and stack trace
                // parts selected by the mode.
                result.Append(ToString(cultureInfo, innerEx, mode, true));
            }

            return result.ToString();
        }
    }
}
