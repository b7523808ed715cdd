using System;
using Device.VALRIFEN.ObjectModel;
using System.Collections.Generic;
using Device.VALRIFEN.Enums;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Base class for Get Calibrated Overshoot commands
    /// </summary>
    public abstract class GetCalibratedOvershootCommand : CommandBase
    {
        #region Constructor

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "JD: Byte is appropriate at this point.")]
        protected GetCalibratedOvershootCommand(byte commandByte)
            : base(commandByte)
        {
        }

        #endregion

        /// <summary>
        /// The calibrated shoot value.
        /// </summary>
        public abstract int CalibratedShootValue { get; }

        /// <summary>
        /// Check for no support value.
        /// </summary>
        public bool ValueSupported
        {
            get { return (this.LowByte != 0xFF); }
        }

        /// <summary>
        /// Performs a ones complement conversion to the shoot value.
        /// </summary>
        protected int OnesComplementConversion(byte shootValue)
        {
            // if the MSB is 0, then the shoot value is a positive number and we don't have to do anything,
            // otherwise it's a negative number and we have to do more.
            var isNegative = Convert.ToInt32(shootValue & 0x80);
            if (isNegative != 0)
            {
                return -(~shootValue & 0xFF);
            }

            return shootValue;
        }

        /// <summary>
        /// Performs a twos complement conversion to the shoot value.
        /// </summary>
        protected int TwosComplementConversion(byte shootValue)
        {
            if (shootValue <= 128)
                return Convert.ToInt32(shootValue);

            shootValue = (byte)~shootValue;
            shootValue += 1;

            return Convert.ToInt32(-shootValue);
        }
    }

    public class GetCalibratedOvershootForT1Command : GetCalibratedOvershootCommand
    {
        #region Fields

        /// <summary>
        /// Map for the relevant information on locating the actual calibrated shoot values in our byte arrays
        /// </summary>
        private static readonly Dictionary<string, ShootLocationSettings> shootSettingMap = new Dictionary<string, ShootLocationSettings>
        {
            {"Red Heating", new ShootLocationSettings { CommandByte = 0x52, ThermalType = ThermalType.Heating, ConversionType = ConversionType.TwosComplementConversion}},
            {"Red Cooling", new ShootLocationSettings { CommandByte = 0x52, ThermalType = ThermalType.Cooling, ConversionType = ConversionType.TwosComplementConversion}},
            {"SQ1 Heating", new ShootLocationSettings { CommandByte = 0x53, ThermalType = ThermalType.Heating, ConversionType = ConversionType.TwosComplementConversion}},
            {"SQ1 Cooling", new ShootLocationSettings { CommandByte = 0x53, ThermalType = ThermalType.Cooling, ConversionType = ConversionType.TwosComplementConversion}},
            {"SM1 Heating", new ShootLocationSettings { CommandByte = 0x54, ThermalType = ThermalType.Heating, ConversionType = ConversionType.OnesComplementConversion}},
            {"SM1 Cooling", new ShootLocationSettings { CommandByte = 0x54, ThermalType = ThermalType.Cooling, ConversionType = ConversionType.OnesComplementConversion}}
        };

        private readonly string runProfileKey;

        #endregion

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "Reviewed.")]
        public GetCalibratedOvershootForT1Command(byte commandByte) : base(commandByte)
        {
            runProfileKey = string.Empty;
        }

        /// <summary>
        /// Asks for the calibrated shoot value named by a key of the map, e.g. "SM1 Heating".
        /// </summary>
        public GetCalibratedOvershootForT1Command(string runProfileKey) : base(shootSettingMap[runProfileKey].CommandByte)
        {
            this.runProfileKey = runProfileKey;
        }

        #region Properties

        public override int CalibratedShootValue
        {
            get
            {
                byte shootValue = 0;

                switch (shootSettingMap[runProfileKey].ThermalType)
                {
                    case ThermalType.Heating:
                        shootValue = this.HighByte;
                        break;
                    case ThermalType.Cooling:
                        shootValue = this.LowByte;
                        break;
                }

                switch (shootSettingMap[runProfileKey].ConversionType)
                {
                    case ConversionType.OnesComplementConversion:
                        return this.OnesComplementConversion(shootValue);
                    case ConversionType.TwosComplementConversion:
                        return this.TwosComplementConversion(shootValue);
                    default:
                        return shootValue;
                }
            }
        }

        #endregion
    }
}
