using System;
using System.Collections.Generic;
using System.Linq;
using Device.Infrastructure.Interfaces;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.ObjectModel;

namespace Device.VALRIFEN.Services
{
    /// <summary>
    /// Supplies a fixed cooldown target and a smoothed tube temperature built from the chamber
    /// readings passed in on each call.
    /// </summary>
    public class VALRIFENTemperatureService : ITemperatureService
    {
        #region Constants

        /// <summary>
        ///     Cooling target temperature [Deg Celsius].
        /// </summary>
        private const double CoolingTemp = 50.00;

        /// <summary>
        ///     Temperature is affected by sampling noise to make sure it is valid it is compared to a constant
        /// </summary>
        private const double TemperatureValueThreshold = 0.001;

        #endregion Constants

        #region Properties

        public static double CoolingTargetTemperature
        {
            get { return CoolingTemp; }
        }

        #endregion Properties

        #region Field members

        /// <summary>
        /// Holds at most ten readings, oldest first. Invalid readings are stored as -1 and pull the
        /// average down with the valid ones.
        /// </summary>
        private readonly List<double> _historicaltemperaturelist;

        #endregion

        #region Constructors

        public VALRIFENTemperatureService()
        {
            _historicaltemperaturelist = new List<double>();
        }

        #endregion

        #region ITemperatureService Members

        private double _targetTemperature;
        public double TargetTemperature
        {
            get { return _targetTemperature; }
            set { _targetTemperature = value; }
        }

        public double CooldownTargetTemperature
        {
            get { return CoolingTargetTemperature; }
        }

        /// <summary>
        ///     Here we compute a moving average of last 10 Tube Temperatures.
        /// </summary>
        public double GetTubeTemperature(IRotorGeneMachineStatus machineStatus)
        {
            // Values within the threshold of zero are treated as invalid.
            var temperature = (Math.Abs(machineStatus.ChamberTemperature) > TemperatureValueThreshold) ? machineStatus.ChamberTemperature : -1;
            // Dropping the oldest entry before adding keeps the window at ten. Three readings of
            // 60, 61 and 62 average to 61.
            if (_historicaltemperaturelist.Count >= 10)
            {
                _historicaltemperaturelist.RemoveAt(0);
            }

            _historicaltemperaturelist.Add(temperature);
            // Count is at least one here because a value was just added, so the division never
            // divides by zero.
            var tubeTemperature = _historicaltemperaturelist.Sum() / _historicaltemperaturelist.Count;

            return tubeTemperature;
        }

        #endregion
    }
}
