using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Utility
{
    /// <summary>
    /// <see cref="ICallHandler"/> class information.
    /// </summary>
    [ExcludeFromCodeCoverage]
#pragma warning disable SA1623, SA1629, SA1010, SA1626, SA1004
    internal class ServiceCallHandler : ICallHandler
#pragma warning restore SA1004, SA1010, SA1629, SA1623
    {
        /// <summary>
        /// Logger instance.
        /// </summary>
        private readonly IRalsatraLoggerFacade logger;

        /// <summary>
        /// Order variable.
        /// </summary>
        private int order;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceCallHandler" /> class.
        /// </summary>
        /// <param name="logger">Logger to be used.</param>
        public ServiceCallHandler(IRalsatraLoggerFacade logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Implementation of <see cref="Invoke" />.
        /// </summary>
        /// <param name="input">Input to the service.</param>
        /// <param name="getNext">Invoke the next service.</param>
        /// <returns>Returns the result.</returns>
#pragma warning disable SA1314
        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
#pragma warning restore SA1314
        {
            // Built and logged before the target runs, so a call that throws is still logged with
            // its arguments.
            var message = new RalsatraMessage(
                                    Dalsario.Resources.TechnicalMessages.MessageKeys.ServiceCallLogging_LogMessage,
                                    input.MethodBase.DeclaringType.FullName,
                                    input.MethodBase.Name,
                                    GetParameters(input.Inputs));
            // Logged at Debug level for every intercepted call, including its full argument list.
            this.logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Other, message);

            // Invoke the next handler in the chain.
            return getNext()(input, getNext);
        }

        /// <summary>
        /// Get parameter information of a service.
        /// </summary>
        /// <param name="parameterCollection">The parameter collection.</param>
        /// <returns>Returns the parameter information of a service in a string format.</returns>
        private static string GetParameters(IParameterCollection parameterCollection)
        {
            string output = string.Empty;

            // Appends one formatted name/value segment per parameter. A method without parameters
            // yields an empty string.
            for (int i = 0; i < parameterCollection.Count; i++)
            {
                output += Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(
                                                    CultureInfo.InvariantCulture,
                                                    Dalsario.Resources.TechnicalMessages.ServiceCallLogging_Parameters,
                                                    parameterCollection.ParameterName(i), parameterCollection[i]);
            }

            return output;
        }

        /// <summary>
        /// Order count.
        /// </summary>
        public int Order
        {
            // Unity interception uses Order to place this handler within the pipeline relative to
            // other handlers.
            get
            {
                return this.order;
            }

            set
            {
                this.order = value;
            }
        }
    }
}
