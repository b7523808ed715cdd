/*
 * Starts the rotor after configuring it: it reads the stored rotor calibration, sets the
 * calibration position, radius adjustment and rotor size, then starts rotation. Two of the queued
 * commands get their values only when dequeued, from RotorType and from the calibration just read.
 * RotorType must therefore be set before the cycler reaches them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.ObjectModel;
using Device.Infrastructure.Utility;
using Device.VALRIFEN.Commands;
using Device.VALRIFEN.ThermalModel;

namespace Device.VALRIFEN.Steps
{
    public class StartRotorStep : Step
    {
        private readonly GetRotorCalibrationCommand _getCommandCommand;
        private RotorType _rotorType;

        public StartRotorStep()
            : this(72)
        {
        }

        public StartRotorStep(int rotorSize)
        {
            _getCommandCommand = new GetRotorCalibrationCommand();
            var setCurrentRotorCalibrationCommand = new SetCurrentRotorCalibrationCommand();
            var setRotorRadiusAdjustmentCommand = new SetRotorRadiusAdjustmentCommand();
            var setRotorSizeCommand = new SetRotorSizeCommand(rotorSize);
            var startRotorCommand = new StartRotorCommand();

            // Order is important, due to dynamic overriding of values in step.
            CommandsQueue.AddRange(new CommandBase[]
            {
                _getCommandCommand,
                setCurrentRotorCalibrationCommand,
                setRotorRadiusAdjustmentCommand,
                setRotorSizeCommand,
                startRotorCommand
            });
        }

        public RotorType RotorType
        {
            get { return _rotorType; }
            set { _rotorType = value; }
        }

        /// <summary>
        ///     Generates commands having runtime dependencies, before the Cycler takes them from the Queue.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", Justification = "MR: This behaviour has been verified.")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Info(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public override ICyclerCommand Dequeue()
        {
            ICyclerCommand command = null;
            command = base.Dequeue();

            // Values are filled in at dequeue time rather than at construction, so a RotorType set
            // after the step is built still applies.
            if (command is SetRotorRadiusAdjustmentCommand)
            {
                var radiusAdjustCommand = command as SetRotorRadiusAdjustmentCommand;
                Logger.Info(string.Concat("Setting RotorType to = ", RotorType.RotorRadiusAdjustment));
                // Convert.ToUInt16 throws OverflowException for a negative adjustment or one above
                // 65535.
                radiusAdjustCommand.Value = Convert.ToUInt16(RotorType.RotorRadiusAdjustment);
            }
            else if (command is SetCurrentRotorCalibrationCommand)
            {
                var currentCalibCommand = command as SetCurrentRotorCalibrationCommand;
                Logger.Info(string.Concat("Setting Calibration Position to = ", RotorType.RotorCalibrationAdjustment));
                // The position read earlier plus the adjustment must fit a byte. Position 10 with
                // adjustment 3 gives 13, while a sum below 0 or above 255 throws
                // OverflowException.
                currentCalibCommand.LowByte = Convert.ToByte(_getCommandCommand.Position + RotorType.RotorCalibrationAdjustment);
            }

            // Every other command passes through unchanged.
            return command;
        }

        protected override void FinalizeStep()
        {
        }
    }
}
