using System;

namespace Device.Infrastructure.ObjectModel
{
    /// <summary>
    /// Errors found while a command was exchanged with the cycler. Several errors can be set at once.
    /// </summary>
    [Flags]
    public enum CommandErrors
    {
        /// <summary>
        /// No error.
        /// </summary>
        None = 0,

        /// <summary>
        /// No error: the command was answered as expected (same as <see cref="None"/>).
        /// </summary>
        Success = None,

        /// <summary>
        /// A fixed frame of the answer does not start with 0x35.
        /// </summary>
        FixedStartByteMissing = 1,

        /// <summary>
        /// A fixed frame of the answer does not end with 0x53.
        /// </summary>
        FixedEndByteMissing = 2,

        /// <summary>
        /// The command byte of the answer is neither the expected one nor the status byte.
        /// </summary>
        CommandByteMismatch = 4,

        /// <summary>
        /// The answer does not belong to the command or its checksum is wrong.
        /// </summary>
        WrongResponse = 8,

        /// <summary>
        /// No complete answer arrived within the command's response timeout.
        /// </summary>
        NoResponse = 16
    }
}
