namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using Ralsatra.ApplicationFramework.Internationalization;

#pragma warning disable 660,661
    /// <summary>
    /// Codecontract for <see cref="IRalsatraLoggerFacade"/>.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [ContractClassFor(typeof(IRalsatraLoggerFacade))]
    internal abstract class IRalsatraLoggerFacadeCodeContract : IRalsatraLoggerFacade
#pragma warning restore 660,661
    {
        #region IRalsatraLoggerFacade Members

        /// <summary>
        /// Logs the specified ralsatra log level.
        /// </summary>
        /// <param name="level">The ralsatra log level.</param>
        /// <param name="category">The ralsatra log category.</param>
        /// <param name="messageWrapper">The message wrapper.</param>
        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
        {
        }

        /// <summary>
        /// Log the specified exception.
        /// </summary>
        /// <param name="category">The Ralsatra log category.</param>
        /// <param name="ex">The exception to log.</param>
        public void Log(RalsatraLogCategory category, System.Exception ex)
        {
        }

        /// <summary>
        /// Determines whether log level is enabled.
        /// </summary>
        /// <param name="level">The ralsatra log level.</param>
        /// <param name="category">The ralsatra log category.</param>
        /// <returns>
        /// 	<c>true</c> if log level is enabled; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
        {
            // Any bool satisfies this postcondition, so implementations may return either value
            // for any level and category.
            Contract.Ensures(Contract.Result<bool>() == true || Contract.Result<bool>() == false, "contract should return a boolean value.");

            // Contract class bodies are never run as the logger; the return only lets this compile
            // while the rewriter copies the contract calls into each implementation.
            return true;
        }

        /// <summary>
        /// Adds a receiver (sink). A sink cannot be registered more than one time.
        /// </summary>
        /// <param name="sink">The sink.</param>
        /// <param name="logSinkConfigurations">The log configurations used for initializing sinks.</param>
        public void RegisterLogSink(ILogSink sink, System.Collections.Generic.IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
        {
            // Injected into every implementation, so a null sink throws ArgumentNullException
            // before its own code runs. A null configuration list is not rejected here.
            Contract.Requires<System.ArgumentNullException>(sink != null, "sink must not be null.");
        }

        /// <summary>
        /// Removes the receiver (sink). Attention: Reduce sinks can cause incomplete log entries.
        /// It is recommended to reduce sinks only during deinitialization.
        /// </summary>
        /// <param name="sink">The sink.</param>
        public void UnregisterLogSink(ILogSink sink)
        {
            // Same null check as registration; nothing here restricts removing a sink that was
            // never registered.
            Contract.Requires<System.ArgumentNullException>(sink != null, "sink must not be null.");
        }
        #endregion
    }
}
