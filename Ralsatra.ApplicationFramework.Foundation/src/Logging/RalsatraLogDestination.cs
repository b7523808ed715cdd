// $Id$

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Possible log destinations that TraceListener's can go to.
    /// </summary>
    public enum RalsatraLogDestination
    {
        /// <summary>
        /// The Main Log 
        /// </summary>
        Main = 0,

        /// <summary>
        /// Used for Logging error critical messages
        /// </summary>
        Error = 1,

        /// <summary>
        /// The IVD Log 
        /// </summary>
        IVD = 2,

        /// <summary>
        /// The Hardware Log 
        /// </summary>
        Hardware = 3,

        /// <summary>
        /// Other permanent Logs
        /// </summary>
        Other = 4,

        /// <summary>
        /// Models the Persistence log destinations.
        /// </summary>
        Persistence = 5,

        /// <summary>
        /// Models the Service log destinations.
        /// </summary>
        Service = 6,

        /// <summary>
        /// Models the User log destinations.
        /// </summary>
        User = 7,

        /// <summary>
        /// Models the Presentation log destinations.
        /// </summary>
        Presentation = 8,

        /// <summary>
        /// Models the WpfTrace log destinations which might be used by the WpfTrace on demand.
        /// </summary>
        WpfTrace = 9,
    }
}
