using Device.VALRIFEN.ObjectModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Device.Infrastructure.ObjectModel;
using Device.ApplicationInterface.ExpectedInterfaces;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// This is the base class for all commands that are sent to the valrifen. All commands derive eventually from this class.
    /// </summary>
    public class CommandBase : AbstractCommand
    {
        #region Constants

        /// <summary>
        /// The single-byte form expects the device to echo the same command byte it was sent.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "JD: This represents a byte in the communications protocol with the valrifen..")]
        public CommandBase(byte commandByte)
            : this(commandByte, commandByte)
        {
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "JD: This represents a byte in the communications protocol with the valrifen.")]
        protected CommandBase(byte commandByte, byte returnCommandByte)
        {
            this.commandByte = commandByte;
            // A zero return byte falls back to the command byte, so derived commands can pass 0 to
            // mean "same as sent".
            this.returnCommandByte = returnCommandByte == 0 ? commandByte : returnCommandByte;
        }

        /// <summary>
        /// The fixed packet length.
        /// </summary>
        public const int FixedCommandPacketLength = 5;

        /// <summary>
        /// The status return command constant.
        /// </summary>
        public const byte StatusReturnCommandConstant = 0x1B;

        /// <summary>
        /// Value which represents the start of a fixed frame command. 
        /// </summary>
        public const byte FixedStartOfFrameConstant = 0x35;

        /// <summary>
        /// Value which represents the end of a fixed frame command. 
        /// </summary>
        public const byte FixedEndOfFrameConstant = 0x53;

        /// <summary>
        /// Value which represents the start of a variable frame command. 
        /// </summary>
        public const byte VariableStartOfFrameConstant = 0xAC;

        /// <summary>
        /// Value which represents the end of a variable frame command.
        /// </summary>
        public const byte VariableEndOfFrameConstant = 0xCA;

        #endregion

        #region Fields

        /// <summary>
        /// The command byte, first byte sent to the controller in a fixed command packet. Second byte sent to the controller in a variable command packet.
        /// </summary>
        private readonly byte commandByte;

        /// <summary>
        /// Determines if the response has been processed.
        /// </summary>
        private volatile bool responseProcessed;

        /// <summary>
        /// The return command byte, pretty much always the same value as the command byte, however there are exceptions.
        /// </summary>
        private byte returnCommandByte;

        /// <summary>
        /// The value, generally the low byte in the lower and the high byte in the second byte in fixed command packets, or second and third byte in the variable command packets.
        /// </summary>
        private ushort value;

        /// <summary>
        /// Value upon command completion.
        /// </summary>
        private ushort primaryStatus;

        /// <summary>
        /// Determines if a secondary status has been returned.
        /// </summary>
        private bool secondaryStatus;

        /// <summary>
        /// Logger.
        /// </summary>
        private IDeviceLogger logger;
        #endregion

        #region Properties

        /// <summary>
        /// The low byte of the value.
        /// </summary>
        public byte LowByte
        {
            // Both halves are edited through a Word built from Value; setting one half rebuilds
            // Value and keeps the other half unchanged.
            get { return new Word(this.Value).LowByte; }
            set
            {
                var command = new Word(this.Value) { LowByte = value };
                this.Value = command;
            }
        }

        /// <summary>
        /// The high byte of the value.
        /// </summary>
        public byte HighByte
        {
            get
            {
                return new Word(this.Value).HighByte;
            }
            set
            {
                var command = new Word(this.Value) { HighByte = value };
                this.Value = command;
            }

        }

        /// <summary>
        /// The first command byte.
        /// </summary>
        public byte CommandByte { get { return this.commandByte; } }

        /// <summary>
        /// The byte that is expected to be returned from the valrifen.
        /// </summary>
        public byte ReturnCommandByte
        {
            // The setter skips the zero fallback applied in the constructor.
            get { return this.returnCommandByte; }
            set { this.returnCommandByte = value; }
        }

        /// <summary>
        /// The Value.
        /// </summary>
        public ushort Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Primary status. 
        /// </summary>
        public ushort PrimaryStatus
        {
            // PrimaryStatus and StatusReturned are set only when ParseFixedResponse meets a status
            // frame.
            get { return this.primaryStatus; }
            private set { this.primaryStatus = value; }
        }

        /// <summary>
        /// Secondary Status. 
        /// </summary>
        public bool StatusReturned
        {
            get { return this.secondaryStatus; }
            private set { this.secondaryStatus = value; }
        }

        /// <summary>
        /// The Device logger.
        /// </summary>
        public IDeviceLogger Logger
        {
            get { return this.logger; }
            set { this.logger = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the basic command packet, using the value and command byte. Overrides CreateCommandPacket in AbstractCommands
        /// </summary>
        /// <returns>returns a byte array, which is the command packaet to be sent to the valrifen.</returns>
        public override byte[] CreateCommandPacket()
        {
            // Fixed frame layout, 5 bytes: start 0x35, command byte, value low byte, value high
            // byte, end 0x53. Example: command 0x06 with Value 0x00F6 gives 35 06 F6 00 53.
            var commandPacket = new byte[FixedCommandPacketLength];

            Array.Clear(commandPacket, 0, FixedCommandPacketLength);

            var value = new Word(this.Value);
            
            commandPacket[0] = FixedStartOfFrameConstant;
            commandPacket[1] = this.commandByte;
            commandPacket[2] = value.LowByte;
            commandPacket[3] = value.HighByte;
            commandPacket[4] = FixedEndOfFrameConstant;

            return commandPacket;
        }

        /// <summary>
        /// Determines if the response parsable. Overrides IsResponseParsable in AbstractCommand.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="bytesReceived">The bytes received.</param>
        /// <returns>return true or false, depending on if the response is parsable or not.</returns>
        public override bool IsResponseParsable(byte[] buffer, int bytesReceived)
        {
            byte[] data;
            data = new byte[bytesReceived];

            Array.Copy(buffer, data, bytesReceived);

            var parsable = false;
            var errorStart = false;
            var errorEnd = false;
            // A full reply is two fixed frames back to back (10 bytes). Both frames need start and
            // end markers, but only the first frame's command byte is compared. Fewer than 10
            // bytes returns false and adds no error.
            if (bytesReceived == FixedCommandPacketLength * 2)
            {
                if (data[0] != FixedStartOfFrameConstant || data[FixedCommandPacketLength] != FixedStartOfFrameConstant)
                {
                    this.AddCommandError(CommandErrors.FixedStartByteMissing);
                    errorStart = true;
                }
                if (data[FixedCommandPacketLength - 1] != FixedEndOfFrameConstant || data[(FixedCommandPacketLength * 2) - 1] != FixedEndOfFrameConstant)
                {
                    this.AddCommandError(CommandErrors.FixedEndByteMissing);
                    errorEnd = true;
                }
                if (!errorStart && !errorEnd)
                {
                    parsable = data[1] == this.returnCommandByte;
                }
            }
            else if (bytesReceived > (FixedCommandPacketLength * 2))
            {
                // Longer buffers are scanned from the last possible 10-byte window back to offset
                // 0; the first window with valid markers and the expected return byte wins. If
                // none matches, the errors added are those of the window at offset 0.
                for (var i = (bytesReceived - (FixedCommandPacketLength * 2)); i >= 0; i--)
                {
                    errorStart = data[0 + i] != FixedStartOfFrameConstant || data[FixedCommandPacketLength + i] !=
                        FixedStartOfFrameConstant;
                    errorEnd = data[(FixedCommandPacketLength - 1) + i] != FixedEndOfFrameConstant || data[((FixedCommandPacketLength * 2) - 1) + i] != FixedEndOfFrameConstant;
                    if (!errorStart && !errorEnd && data[1 + i] == this.returnCommandByte)
                    {
                        Array.Copy(data, i, data, 0, FixedCommandPacketLength * 2);
                        parsable = true;
                        break;
                    }
                }
                if (errorStart)
                {
                    this.AddCommandError(CommandErrors.FixedStartByteMissing);
                }
                if (errorEnd)
                {
                    this.AddCommandError(CommandErrors.FixedEndByteMissing);
                }

            }
            return parsable;
        }

        /// <summary>
        /// Parses the response.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="bytesReceived">The bytes received.</param>
        /// <returns>return true or false, depending on if the response is parsed or not..</returns>
        public override bool ParseResponse(byte[] buffer, int bytesReceived)
        {
            byte[] data;
            // The buffer must hold at least 10 bytes, or the first copy throws. Those first 10
            // bytes are the default when the search below finds nothing.
            const int payloadLength = FixedCommandPacketLength * 2;
            data = new byte[payloadLength];

            var parsed = false;
            Array.Copy(buffer, data, payloadLength);

            // Searches from the end for a window whose first frame has start, return byte and end,
            // and whose second frame has start and end. Offset 0 is not tested here because it is
            // already the default.
            for (var i = bytesReceived - payloadLength; i > 0; i--)
            {
                if (buffer[0 + i] == FixedStartOfFrameConstant &&
                    buffer[1 + i] == this.returnCommandByte &&
                    buffer[4 + i] == FixedEndOfFrameConstant)
                {
                    if (buffer[FixedCommandPacketLength + i] == FixedStartOfFrameConstant &&
                       buffer[9 + i] == FixedEndOfFrameConstant)
                    {
                        Array.Copy(buffer, i, data, 0, payloadLength);
                        break;
                    }
                }
            }

            // Both frames are always parsed; the result is true if either was recognised, and the
            // second frame overwrites whatever the first stored in the same property.
            parsed = this.ParseFixedResponse(data, 0);
            parsed |= this.ParseFixedResponse(data, FixedCommandPacketLength);

            return parsed;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Parses the fixed response.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>return true or false, depending on if the value is returned or not</returns>
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "offset+1", Justification = "JD: This behaviour has been verified and will not be changed.")]
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "offset+3", Justification = "Reviewed")]
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "offset+2", Justification = "Reviewed")]
        protected bool ParseFixedResponse(byte[] buffer, int offset)
        {
            // A status frame (0x1B) stores its two value bytes as PrimaryStatus instead of Value.
            if (buffer[1 + offset] == StatusReturnCommandConstant)
            {
                this.PrimaryStatus = new Word(buffer[3 + offset], buffer[2 + offset]);
                this.StatusReturned = true;
                // When the command itself expects a status reply, the first status frame counts as
                // its response; any other status frame signals autoResetEvent so a waiting caller
                // can continue.
                if (this.returnCommandByte == StatusReturnCommandConstant && !this.responseProcessed)
                {
                    this.responseProcessed = true;
                }
                else
                {
                    this.SecondResponseReceived();
                }
            }
            else if (buffer[1 + offset] == this.returnCommandByte)
            {
                // A matching return byte replaces Value with the device's answer, so LowByte and
                // HighByte then read the reply.
                this.Value = new Word(buffer[3 + offset], buffer[2 + offset]);
                this.responseProcessed = true;
            }
            else
            {
                // Any other command byte is recorded as a mismatch and the frame is rejected.
                this.AddCommandError(CommandErrors.CommandByteMismatch);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the variable response.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="length">The length.</param>
        /// <returns>return true or false, depending on if the value is returned or not.</returns>
        protected virtual bool ParseVariableResponse(byte[] buffer, int offset, int length)
        {
            // Virtual so derived commands can decode a variable payload; this base version accepts
            // any input.
            this.responseProcessed = true;
            return true;
        }

        /// <summary>
        /// Signals the "AutoResetEvent" that the second response has been received.
        /// </summary>
        private void SecondResponseReceived()
        {
            this.autoResetEvent.Set();
        }
        #endregion
    }
}
