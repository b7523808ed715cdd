/*
 * Reads the device's reply to an acquisition query and stores its data words in the acquisition
 * step given at construction. The reply is a checksummed variable-length frame followed by a
 * five-byte fixed frame. IsResponseParsable finds and checks both frames and caches their
 * positions in two Frame fields. ParseResponse reads those cached positions, so it must only be
 * called after IsResponseParsable returned true for the same buffer. ParseVariableResponse appends
 * words to the step's RawData without clearing it, so repeated parses add up.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Device.Infrastructure.ObjectModel;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get last acquisition"
    /// </summary>
    public class GetLastAcquisitionCommand : CommandBase
    {
        /// <summary>
        /// Set by IsResponseParsable and read back by ParseResponse.
        /// </summary>
        private Frame _variableFrame;
        private Frame _fixedFrame;

        private IAcquisitionStep _acquisitionStep;                      // Instance of an AcquisitionStep object used to store the RawData

        private const byte CommandByte = 0x12;

        private const int FixedFrameSize = 5;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetLastAcquisitionCommand" /> class.
        /// </summary>
        public GetLastAcquisitionCommand(IAcquisitionStep acquisitionStep)
            : base(CommandByte)
        {
            Value = 0xFE;
            _acquisitionStep = acquisitionStep;
        }

        private struct Frame
        {
            public int Start;
            public int Length;
        }

        /// <summary>
        /// Keeps two running sums modulo 256: chA adds each byte and chB adds each new chA, then
        /// the result puts chB in the high byte and chA in the low byte. Example: bytes 01 02 give
        /// chA 1 then 3 and chB 1 then 4, so the result is 0x0403. A zero length gives 0.
        /// </summary>
        private static ushort Checksum(byte[] buffer, int offset, int length)
        {
            ushort chA = 0;
            ushort chB = 0;

            for (int iCount = offset; iCount <= (offset + length) - 1; iCount++)
            {
                chA = Convert.ToByte((chA + buffer[iCount]) & 0xFF);
                chB = Convert.ToByte((chB + chA) & 0xFF);
            }

            return Convert.ToUInt16((chB << 8) | chA);
        }

        /// <summary>
        /// Determines whether [is response parsable] [the specified buffer].
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="bytesReceived">The bytes received.</param>
        /// <returns>
        ///   <c>true</c> if [is response parsable] [the specified buffer]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsResponseParsable(byte[] buffer, int bytesReceived)
        {
            int offset = 0;
            int length = bytesReceived;

            // On success RetrieveVariableFrame has moved offset to the start byte and narrowed
            // length to the variable frame's size.
            if (RetrieveVariableFrame(buffer, ref offset, ref length))
            {
                _variableFrame.Start = offset;
                _variableFrame.Length = length;

                offset += length;
                // RetrieveFixedFrame needs the total received count, because it checks that
                // exactly five bytes remain after the variable frame.
                length = bytesReceived;

                if (RetrieveFixedFrame(buffer, offset, length))
                {
                    _fixedFrame.Start = offset;
                    _fixedFrame.Length = FixedFrameSize;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parses the response.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="bytesReceived">The bytes received.</param>
        /// <returns>
        ///   <c>true</c> if [is response parsable] [the specified buffer]; otherwise, <c>false</c>.
        /// </returns>
        public override bool ParseResponse(byte[] buffer, int bytesReceived)
        {
            bool success = false;

            success = ParseVariableResponse(buffer, _variableFrame.Start, _variableFrame.Length);
            // The |= operator does not short-circuit, so the fixed frame is parsed even when the
            // variable one fails, and the result is true if either part succeeds.
            success |= ParseFixedResponse(buffer, _variableFrame.Start + _variableFrame.Length);

            return success;
        }

        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "offset+1", Justification = "TK: This implementation has been verified.")]
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "length-5", Justification = "Reviewed")]
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "offset+4", Justification = "Reviewed")]
        protected override bool ParseVariableResponse(byte[] buffer, int offset, int length)
        {
            int iStart;
            int iByteCount;
            int iValues;

            base.ParseVariableResponse(buffer, offset, length);

            // Rejects the reply and records WrongResponse when its second byte is not the request
            // byte 0x12.
            if (buffer[offset + 1] != CommandByte)
            {
                AddCommandError(CommandErrors.WrongResponse);
                return false;
            }

            iStart = offset + 4;
            // For a frame of n data bytes length is n+7, so this gives n and iValues is the data
            // word count.
            iByteCount = length - 7;
            // An odd data byte count leaves the last byte unread.
            iValues = iByteCount / 2;                       // 2 bytes per values

            for (int iCount = 0; iCount < iValues; iCount++)
            {
                _acquisitionStep.RawData.Add(new Word(buffer[iStart + (iCount * 2)], buffer[iStart + (iCount * 2) + 1]));
            }

            return true;
        }

        private bool RetrieveVariableFrame(byte[] buffer, ref int offset, ref int length)
        {
            // If no start byte is found, offset keeps the value the caller passed in, which is 0
            // from IsResponseParsable.
            for (int i = 0; i < buffer.Length; i++)
            {
                byte command = buffer[i];

                if (command == VariableStartOfFrameConstant)
                {
                    offset = i;
                    break;
                }
            }

            int bufferLength = length - offset;

            int dataLength = -1;

            // The frame is laid out as start, command, length low, length high, n data bytes,
            // checksum low, checksum high, end, so it is n+7 bytes long. Example: length bytes 04
            // 00 give a dataLength of 11.
            if (bufferLength >= 4 && buffer[offset + 1] == ReturnCommandByte && buffer.Length > offset + 3)
            {
                // 2 bytes representing data length
                byte msByte = buffer[offset + 3];
                byte lsByte = buffer[offset + 2];
                dataLength = new Word(msByte, lsByte);
                dataLength = dataLength + 7;
            }

            // is data length bad?
            if (dataLength < 7 || dataLength + FixedFrameSize + offset != buffer.Length)
            {
                return false;
            }

            if (bufferLength >= dataLength && buffer[offset + dataLength - 1] == VariableEndOfFrameConstant)
            {
                length = dataLength;

                Word checksumFromBuffer = new Word(buffer[(offset + dataLength) - 2], buffer[(offset + dataLength) - 3]);

                // Only the n data bytes are summed, not the header or the trailer.
                ushort computedChecksum = Checksum(buffer, offset + 4, dataLength - 7);

                if ((ushort)checksumFromBuffer != computedChecksum)
                {
                    AddCommandError(CommandErrors.WrongResponse);
                    return false;
                }

                return true;
            }

            return false;
        }

        private bool RetrieveFixedFrame(byte[] buffer, int offset, int length)
        {
            // Requires that exactly five bytes remain and that they begin and end with the fixed
            // frame markers.
            if (((length - offset) == FixedFrameSize) && (buffer[offset] == FixedStartOfFrameConstant) && (buffer[(FixedFrameSize - 1) + offset] == FixedEndOfFrameConstant))
            {
                return true;
            }

            return false;
        }
    }
}
