using System;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// Interface declaring common useful methods for dealing with dates and time.
    /// This interface can be used as a mockable replacement for System.DateTime.
    /// </summary>
    public interface IDateTime
    {
        /// <summary>
        /// Gets the current date and time.
        /// </summary>
        DateTime Now
        {
            // Read Now once per operation, since each read may differ.
            get;
        }

        /// <summary>
        /// Gets today.
        /// </summary>
        DateTime Today
        {
            // Today is only the date part, at midnight, with no time of day.
            get;
        }

    }
}
