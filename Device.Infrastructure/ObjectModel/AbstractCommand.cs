using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Device.Infrastructure.Interfaces;

namespace Device.Infrastructure.ObjectModel
{
    /// <summary>
    /// Base of all commands sent to the cycler. A derived command builds its frame and parses its answer;
    /// this class holds the errors of the exchange and the signal that the status answer has arrived.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "The wait handle lives as long as the command.")]
    public abstract class AbstractCommand : ICyclerCommand
    {
        /// <summary>
        /// The response timeout of a command that does not set its own, in milliseconds.
        /// </summary>
        public const int DefaultResponseTimeout = 2000;

        /// <summary>
        /// Signalled by a derived command when it has parsed the status answer (the second answer frame).
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Set by the derived commands.")]
        protected readonly AutoResetEvent autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Guards <see cref="commandErrors"/>, which the reading and the sending thread both change.
        /// </summary>
        private readonly object errorsLock = new object();

        /// <summary>
        /// The errors found in the exchange.
        /// </summary>
        private CommandErrors commandErrors;

        /// <summary>
        /// Gets the time in milliseconds the answer may take; <see cref="DefaultResponseTimeout"/> unless a
        /// command overrides it.
        /// </summary>
        public virtual int ResponseTimeout
        {
            get { return DefaultResponseTimeout; }
        }

        /// <summary>
        /// Gets the errors found in the exchange; <see cref="ObjectModel.CommandErrors.None"/> if there were none.
        /// </summary>
        public CommandErrors CommandErrors
        {
            get
            {
                lock (this.errorsLock)
                {
                    return this.commandErrors;
                }
            }
        }

        /// <summary>
        /// Creates the bytes to send to the cycler.
        /// </summary>
        /// <returns>The command packet.</returns>
        public abstract byte[] CreateCommandPacket();

        /// <summary>
        /// Determines whether the bytes received so far hold the complete answer to this command.
        /// </summary>
        /// <param name="buffer">The received bytes.</param>
        /// <param name="bytesReceived">The number of valid bytes in <paramref name="buffer"/>.</param>
        /// <returns>True if the answer can be parsed.</returns>
        public abstract bool IsResponseParsable(byte[] buffer, int bytesReceived);

        /// <summary>
        /// Takes the values of the answer into the command.
        /// </summary>
        /// <param name="buffer">The received bytes.</param>
        /// <param name="bytesReceived">The number of valid bytes in <paramref name="buffer"/>.</param>
        /// <returns>True if the answer was parsed.</returns>
        public abstract bool ParseResponse(byte[] buffer, int bytesReceived);

        /// <summary>
        /// Adds an error to <see cref="CommandErrors"/>.
        /// </summary>
        /// <param name="error">The error to add.</param>
        public void AddCommandError(CommandErrors error)
        {
            lock (this.errorsLock)
            {
                this.commandErrors |= error;
            }
        }

        /// <summary>
        /// Prepares the command for a new exchange: clears its errors and the status answer signal.
        /// </summary>
        public void Reset()
        {
            lock (this.errorsLock)
            {
                this.commandErrors = CommandErrors.None;
            }

            this.autoResetEvent.Reset();
        }

        /// <summary>
        /// Waits until the status answer has been parsed.
        /// </summary>
        /// <param name="millisecondsTimeout">The longest time to wait, in milliseconds.</param>
        /// <returns>True if the status answer was parsed within the time.</returns>
        public bool WaitForStatusResponse(int millisecondsTimeout)
        {
            return this.autoResetEvent.WaitOne(millisecondsTimeout);
        }
    }
}
