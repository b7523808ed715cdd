using Device.Infrastructure.ObjectModel;

namespace Device.Infrastructure.Interfaces
{
    /// <summary>
    /// A command that is sent to the cycler and whose answer is read back: the connection writes
    /// <see cref="CreateCommandPacket"/>, reads until <see cref="IsResponseParsable"/> holds or
    /// <see cref="ResponseTimeout"/> has passed, and then calls <see cref="ParseResponse"/>.
    /// </summary>
    public interface ICyclerCommand
    {
        /// <summary>
        /// Gets the time in milliseconds the answer may take.
        /// </summary>
        int ResponseTimeout { get; }

        /// <summary>
        /// Gets the errors found in the last exchange; <see cref="CommandErrors.None"/> if there were none.
        /// </summary>
        CommandErrors CommandErrors { get; }

        /// <summary>
        /// Creates the bytes to send to the cycler.
        /// </summary>
        /// <returns>The command packet.</returns>
        byte[] CreateCommandPacket();

        /// <summary>
        /// Determines whether the bytes received so far hold the complete answer to this command.
        /// </summary>
        /// <param name="buffer">The received bytes.</param>
        /// <param name="bytesReceived">The number of valid bytes in <paramref name="buffer"/>.</param>
        /// <returns>True if the answer can be parsed.</returns>
        bool IsResponseParsable(byte[] buffer, int bytesReceived);

        /// <summary>
        /// Takes the values of the answer into the command.
        /// </summary>
        /// <param name="buffer">The received bytes.</param>
        /// <param name="bytesReceived">The number of valid bytes in <paramref name="buffer"/>.</param>
        /// <returns>True if the answer was parsed.</returns>
        bool ParseResponse(byte[] buffer, int bytesReceived);

        /// <summary>
        /// Adds an error to <see cref="CommandErrors"/>, e.g. <see cref="ObjectModel.CommandErrors.NoResponse"/>
        /// when the answer timed out.
        /// </summary>
        /// <param name="error">The error to add.</param>
        void AddCommandError(CommandErrors error);

        /// <summary>
        /// Prepares the command for a new exchange: clears its errors and the status answer signal.
        /// </summary>
        void Reset();

        /// <summary>
        /// Waits until the status answer (the frame with the status byte 0x1B) has been parsed.
        /// </summary>
        /// <param name="millisecondsTimeout">The longest time to wait, in milliseconds.</param>
        /// <returns>True if the status answer was parsed within the time.</returns>
        bool WaitForStatusResponse(int millisecondsTimeout);
    }
}
