using System;
using Device.ApplicationInterface.ExpectedInterfaces;

namespace Device.Infrastructure.Utility
{
    /// <summary>
    /// Writes to an <see cref="IDeviceLogger"/> at a level given by its name.
    /// </summary>
    public static class LoggingExtension
    {
        /// <summary>
        /// Writes a message at the named level: "Debug", "Info", "Warn" (or "Warning") or "Error", case
        /// ignored. Any other level text is put before the message, which is then written as information.
        /// Nothing is written if there is no logger.
        /// </summary>
        /// <param name="logger">The logger; may be null.</param>
        /// <param name="level">The name of the level.</param>
        /// <param name="message">The message.</param>
        public static void Log(this IDeviceLogger logger, string level, string message)
        {
            if (logger == null)
            {
                return;
            }

            string name = (level ?? string.Empty).Trim();
            if (string.Equals(name, "Debug", StringComparison.OrdinalIgnoreCase))
            {
                logger.Debug(message);
            }
            else if (string.Equals(name, "Info", StringComparison.OrdinalIgnoreCase))
            {
                logger.Info(message);
            }
            else if (string.Equals(name, "Warn", StringComparison.OrdinalIgnoreCase)
                     || string.Equals(name, "Warning", StringComparison.OrdinalIgnoreCase))
            {
                logger.Warn(message);
            }
            else if (string.Equals(name, "Error", StringComparison.OrdinalIgnoreCase))
            {
                logger.Error(message);
            }
            else
            {
                logger.Info(name.Length == 0 ? message : name + ": " + message);
            }
        }
    }
}
