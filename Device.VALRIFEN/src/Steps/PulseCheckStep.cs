/*
 * Polls the instrument once for primary and secondary status, chamber temperature and ambient
 * temperature, queuing the four read commands at construction. After they run, FinalizeStep copies
 * each result into the step's properties and converts the raw temperatures to degrees Celsius. Any
 * value whose command reported an error keeps its previous value.
 */
using Device.Infrastructure.Utility;
using Device.VALRIFEN.Commands;

namespace Device.VALRIFEN.Steps
{
    public class PulseCheckStep : Step
    {
        private readonly GetStatusCommand _getStatusCommand;
        private readonly GetSecondaryStatusCommand _getSecondaryStatusCommand;
        private readonly GetTemperatureCommand _getTemperatureCommand;
        private readonly GetAmbientTemperatureCommand _getAmbientTemperatureCommand;
        private double _chamberTemperature;
        private double _ambientTemperature;

        public PulseCheckStep()
        {
            // Initialize commands
            _getStatusCommand = new GetStatusCommand();
            _getSecondaryStatusCommand = new GetSecondaryStatusCommand();
            _getTemperatureCommand = new GetTemperatureCommand();
            _getAmbientTemperatureCommand = new GetAmbientTemperatureCommand();

            CommandsQueue.AddRange(new CommandBase[]
            {
                _getStatusCommand,
                _getSecondaryStatusCommand,
                _getTemperatureCommand,
                _getAmbientTemperatureCommand
            });
        }

        /// <summary>
        ///  Temperature in Celsius
        /// </summary>
        public double ChamberTemperature
        {
            get { return _chamberTemperature; }
            private set { _chamberTemperature = value; }
        }

        /// <summary>
        ///  Temperature in Celsius
        /// </summary>
        public double AmbientTemperature
        {
            get { return _ambientTemperature; }
            private set { _ambientTemperature = value; }
        }

        protected override void FinalizeStep()
        {
            if (_getStatusCommand.CommandErrors == Infrastructure.ObjectModel.CommandErrors.None)
            {
                // Secondary status is copied together with the primary one, gated only on the
                // primary command's errors.
                PrimaryStatus = _getStatusCommand.PrimaryStatus;
                SecondaryStatus = _getSecondaryStatusCommand.Value;
            }

            if (_getTemperatureCommand.CommandErrors == Infrastructure.ObjectModel.CommandErrors.None)
            {
                // A raw 2534 becomes 25.34.
                ChamberTemperature = _getTemperatureCommand.Value / 100.0; // comm is in 1/100 degC
            }

            if (_getAmbientTemperatureCommand.CommandErrors == Infrastructure.ObjectModel.CommandErrors.None)
            {
                // A raw 253 becomes 25.3, which is a different scale from the chamber reading.
                AmbientTemperature = _getAmbientTemperatureCommand.Value / 10.0; // comm is in 1/10 degC
            }
        }
    }
}
