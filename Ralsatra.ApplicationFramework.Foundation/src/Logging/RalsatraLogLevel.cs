// $Id$
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Validation ;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators ;
using Ralsatra.ApplicationFramework.Foundation.Utility ;


namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Possible log levels.
    /// </summary>
    public enum RalsatraLogLevel
    {
        /// <summary>
        /// Supress output.
        /// </summary>
        None = 0,

        /// <summary>
        /// Critical information. A system or application failed and cannot continue 
        /// in some way (e.g. unable to establish hardware communication).
        /// </summary>
        Critical = 1,

        /// <summary>
        /// Error information. A system or application failed loudly but can continue in 
        /// some way (e.g. file not found error that was handled nicely).
        /// </summary>
        Error = 2,

        /// <summary>
        /// Important message. Highlights warnings that signals an upcoming problem.
        /// </summary>
        Warning = 3,

        /// <summary>
        /// Information meant for the user's record, such as the start and end of the application.
        /// Written wherever information is written.
        /// </summary>
        UserInfo = 4,

        /// <summary>
        /// The level of a message that asks for no particular level. Written wherever information is written.
        /// </summary>
        Default = 5,

        /// <summary>
        /// Informations. Confirmation that an action was taken or a task operated on expectantly.
        /// </summary>
        Information = 6,

        /// <summary>
        /// Verbose information. Log all information to assist with debugging.
        /// </summary>
        Verbose = 7,
    }
}
