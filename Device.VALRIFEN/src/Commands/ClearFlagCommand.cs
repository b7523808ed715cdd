using Device.VALRIFEN.Enums;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// THis command is used to clear a flag in the VALRIFEN.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "JD: This is a flag.")]
    public class ClearFlagCommand : CommandBase
    {
        #region Constructor

        /// <summary>
        /// The command byte constant.
        /// </summary>
        private const byte CommandByteConstant = 0x06;

        /// <summary>
        /// The error flag determines the value of the command. This feature is a bit unusual.
        /// The command byte determines that we need to clear a flag, but the value determines
        /// which flag to clear.
        /// </summary>
        /// <param name="errorFlag"></param>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag", Justification = "JD: This is a flag.")]
        public ClearFlagCommand(ErrorFlag errorFlag)
            : base(CommandByteConstant)
        {
            // The command byte is always 0x06; only the value selects which flag the device
            // clears. A flag not listed here leaves Value at zero.
            switch (errorFlag)
            {
                // Each value goes out as the low byte with a zero high byte, e.g. Reset sends 35
                // 06 FA 00 53.
                case ErrorFlag.Reset:
                    this.Value = 0x00FA;
                    break;

                case ErrorFlag.TemperatureOver140:
                    this.Value = 0x00F6;
                    break;

                case ErrorFlag.RotorStall:
                    this.Value = 0x00F4;
                    break;

                case ErrorFlag.FETTemperatureOver70:
                    this.Value = 0x00F1;
                    break;
            }
        }

        #endregion
    }
}
