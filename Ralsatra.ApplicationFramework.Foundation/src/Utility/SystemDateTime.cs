using System;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// The <see cref="IDateTime"/> implementation that reads the system clock.
    /// </summary>
    public class SystemDateTime : IDateTime
    {
        /// <summary>
        /// Gets the current local date and time.
        /// </summary>
        public DateTime Now
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Gets the current local date, at midnight.
        /// </summary>
        public DateTime Today
        {
            get { return DateTime.Today; }
        }
    }
}
