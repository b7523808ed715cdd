namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Microsoft.Practices.Composite.Events;
    using Dalsario.ObjectModel.Enums;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Provides information about run profiles.
    /// </summary>
    public class RunProfileInformationService : ServiceBase, IRunProfileInformationService
    {
        #region private fields
        private Microsoft.Practices.Unity.IUnityContainer container;
        #endregion

        #region construtor
        /// <summary>
        /// Init an instance of <see cref="RunProfileInformationService"/>.
        /// </summary>
        /// <param name="container">The unity container</param>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="logger">The logger</param>
        public RunProfileInformationService(Microsoft.Practices.Unity.IUnityContainer container, 
                                            IEventAggregator eventAggregator,
                                            IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
            this.container = container;
        }
        #endregion


        #region interface impl : IRunProfileInformationService
        /// <summary>
        /// Calculates the estimated time (in seconds) that the provided run profile will take to 
        /// run.
        /// </summary>
        /// <param name="runPhases">A collection of phases to use when calculating the estimated time.</param>
        /// <param name="indexOfCompletedPhase">The index of a phase that has already been completed.</param>
        /// <param name="indexOfCompletedCycle">The index of a cycle in the complete phase that has been completed.</param>
        /// <param name="indexOfCompletedStep">The index of a cycle step in the complete phase that has been completed.</param>
        /// <returns>The estimated time in seconds.</returns>
        public double CalculateEstimatedRunTime(IList<IRunPhase> runPhases, int? indexOfCompletedPhase = null, int? indexOfCompletedCycle = null, int? indexOfCompletedStep = null)
        {
            // Hard code these settings for now since they are not really used elsewhere in the system.
            double instrumentHeatingCoolingSpeed = Dalsario.Process.Resources.ConstantValues.InstrumentHeatingCoolingSpeed;
            double instrumentAcquisitionTime = Dalsario.Process.Resources.ConstantValues.InstrumentAcquisitionTime;
            long totalTimeInSeconds = 0;
            double lastTemperature = 31d;
            int currentPhase = 0;

            foreach (IRunPhase phase in runPhases)
            {
                // Stop once the phases after the completed phase are reached.
                if (indexOfCompletedPhase.HasValue && currentPhase > indexOfCompletedPhase)
                {
                    break;
                }

                Hold hold = phase as Hold;
                if (hold != null)
                {
                    totalTimeInSeconds += this.GetTransitionTime(ref lastTemperature, hold.Temperature.GetValueOrDefault(), instrumentHeatingCoolingSpeed);
                    totalTimeInSeconds += hold.Duration.GetValueOrDefault();
                }

                Dalsario.ObjectModel.Experiment.Run.Cycling cycling = phase as Dalsario.ObjectModel.Experiment.Run.Cycling;
                if (cycling != null)
                {
                    totalTimeInSeconds = this.CalculateCyclingEstimatedRunTime(
                        indexOfCompletedPhase, 
                        indexOfCompletedCycle, 
                        indexOfCompletedStep, 
                        cycling, 
                        currentPhase, 
                        totalTimeInSeconds, 
                        instrumentHeatingCoolingSpeed, 
                        instrumentAcquisitionTime, 
                        ref lastTemperature);
                }

                Melt melt = phase as Melt;
                if (melt != null)
                {
                    totalTimeInSeconds = this.CalculateMeltEstimatedRunTime(totalTimeInSeconds, melt, instrumentHeatingCoolingSpeed, instrumentAcquisitionTime, ref lastTemperature);
                }

                currentPhase += 1;
            }
            
            return totalTimeInSeconds;
        }

        /// <summary>
        /// Performs the calculation portion of the CalculateEstimatedRunTime function.
        /// </summary>
        /// <param name="timeInSeconds">The current run time in seconds.</param>
        /// <param name="melt">The melt curve phase to calculate with.</param>
        /// <param name="heatingCoolingSpeed">The heating and cooling speed of the machine in degrees Celsius/second.</param>
        /// <param name="acquisitionTime">The time in seconds that it takes to acquire data on the melt curve phase.</param>
        /// <param name="lastTemperature">The last temperature achieved.</param>
        /// <returns>The new estimated time in seconds.</returns>
        private long CalculateMeltEstimatedRunTime(long timeInSeconds, Melt melt, double heatingCoolingSpeed, double acquisitionTime, ref double lastTemperature)
        {
            timeInSeconds += this.GetTransitionTime(ref lastTemperature, melt.StartTemperature.GetValueOrDefault(), heatingCoolingSpeed);
            timeInSeconds += Dalsario.Process.Resources.ConstantValues.PremeltConditionTime;
            timeInSeconds += Convert.ToInt32(melt.Acquisitions.Count * acquisitionTime);

            double startTemperature = melt.StartTemperature.GetValueOrDefault();
            double endTemperature = melt.EndTemperature.GetValueOrDefault();
            double currentTemeprature = Math.Min(startTemperature, endTemperature);

            // If the temperature delta equals 0, then main loop will be an infinite loop. Use the absolute value to ensure the step is always advancing the temperature.
            double temperatureStep = System.Math.Abs(melt.TemperatureDelta.GetValueOrDefault());

            endTemperature = Math.Max(startTemperature, endTemperature);

            if (temperatureStep > 0)
            {
                while (currentTemeprature <= endTemperature)
                {
                    timeInSeconds += this.GetTransitionTime(ref lastTemperature, currentTemeprature, heatingCoolingSpeed);
                    timeInSeconds += Convert.ToInt32(melt.HoldFor.GetValueOrDefault());
                    timeInSeconds += Convert.ToInt32(melt.Acquisitions.Count * acquisitionTime);
                    
                    currentTemeprature += temperatureStep;
                }
            }

            return timeInSeconds;
        }

        /// <summary>
        /// Performs the calculation portion of the CalculateEstimatedRunTime function.
        /// </summary>
        /// <param name="indexOfCompletedPhase">The index of a phase that has already been completed.</param>
        /// <param name="indexOfCompletedCycle">The index of a cycle in the complete phase that has been completed.</param>
        /// <param name="indexOfCompletedStep">The index of a cycle step in the complete phase that has been completed.</param>
        /// <param name="cycling">The cycling phase to calculate with.</param>
        /// <param name="currentPhase">The current index of the cycling phase that is being calculated.</param>
        /// <param name="timeInSeconds">The current run time in seconds.</param>
        /// <param name="heatingCoolingSpeed">The heating and cooling speed of the machine in degrees Celsius/second.</param>
        /// <param name="acquisitionTime">The time in seconds that it takes to acquire data on the melt curve phase.</param>
        /// <param name="lastTemperature">The last temperature achieved.</param>
        /// <returns>The new estimated time in seconds.</returns>
        private long CalculateCyclingEstimatedRunTime(
                                                        int? indexOfCompletedPhase, 
                                                        int? indexOfCompletedCycle, 
                                                        int? indexOfCompletedStep, 
                                                        Dalsario.ObjectModel.Experiment.Run.Cycling cycling, 
                                                        int currentPhase, 
                                                        long timeInSeconds, 
                                                        double heatingCoolingSpeed, 
                                                        double acquisitionTime, 
                                                        ref double lastTemperature)
        {
            int currentCycle = 0;

            while (currentCycle < Convert.ToInt32(cycling.RepetitionCount))
            {
                // Stop once the cycles after the completed cycle are reached.
                if (indexOfCompletedPhase.HasValue && indexOfCompletedCycle.HasValue)
                {
                    if (currentPhase == indexOfCompletedPhase && currentCycle > indexOfCompletedCycle)
                    {
                        break;
                    }
                }

                int currentStep = 0;
                foreach (CycleStep cycleStep in cycling.CycleSteps)
                {
                    // Stop once the cycle steps after the completed step are reached.
                    if (indexOfCompletedPhase.HasValue && indexOfCompletedCycle.HasValue && indexOfCompletedStep.HasValue)
                    {
                        if (currentPhase == indexOfCompletedPhase && currentCycle == indexOfCompletedCycle && currentStep > indexOfCompletedStep)
                        {
                            break;
                        }
                    }

                    double temperature = cycleStep.Temperature.GetValueOrDefault();

                    if (Math.Abs(cycleStep.TouchdownTemperatureDelta - 0.0) > double.Epsilon && cycleStep.TouchdownCycleAmount > 0)
                    {
                        int numTouchdownCycles = cycleStep.TouchdownCycleAmount - 1;
                        numTouchdownCycles = Math.Min(currentCycle, numTouchdownCycles);
                        temperature = temperature + (cycleStep.TouchdownTemperatureDelta * numTouchdownCycles);
                    }

                    if (Math.Abs(cycleStep.LongRangeDurationDelta - 0.0) > double.Epsilon && cycleStep.LongRangeCycleAmount > 0)
                    {
                        int numLongRangeCycles = cycleStep.LongRangeCycleAmount - 1;
                        numLongRangeCycles = Math.Min(currentCycle, numLongRangeCycles);
                        timeInSeconds += Convert.ToInt32(cycleStep.LongRangeDurationDelta * numLongRangeCycles);
                    }

                    timeInSeconds += this.GetTransitionTime(ref lastTemperature, temperature, heatingCoolingSpeed);
                    timeInSeconds += cycleStep.Duration.GetValueOrDefault();
                    timeInSeconds += Convert.ToInt32(cycleStep.Acquisitions.Count * acquisitionTime);

                    currentStep += 1;
                }

                currentCycle += 1;
            }

            return timeInSeconds;
        }
        
        /// <summary>
        /// Check if the given run profile has at least one acquisition
        /// </summary>
        /// <param name="runPhases">The run phases of the current run protocol.</param>
        /// <returns>True if the run profile has acquisition otherwise false.</returns>
        public bool RunHasAcquisitions(IList<IRunPhase> runPhases)
        {
            foreach (IRunPhase runPhase in runPhases)
            {
                Melt melt = runPhase as Melt;
                if (melt != null && melt.Acquisitions.Count > 0)
                {
                    return true;
                }

                Dalsario.ObjectModel.Experiment.Run.Cycling cycling = runPhase as Dalsario.ObjectModel.Experiment.Run.Cycling;
                if (cycling != null)
                {
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        if (cycleStep.Acquisitions.Count > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            
            return false;
        }
        /// <summary>
        /// Check if the given tubes have at least one acquisition settings per auto gain target
        /// </summary>
        /// <param name="targets">this parameter holds list of targets assigned to the test</param>
        /// <param name="tubes">this parameter hold list of tube containing pointid and autogain setting</param>
        ///  <returns> return true  otherwise false.</returns>
        public bool RunHasTubesPerAutogainTarget(IList<Target> targets, IList<Tube> tubes)
        {
            foreach (var target in targets)
            {
                bool gainSettingFound = false;
                bool autoGainNotCalculated = false;
              foreach (var tube in tubes)
              {
                  foreach (var info in tube.AcquisitionInformations.Where(info => info.Target == target))
                  {
                      autoGainNotCalculated = true;
                      if ((info.Acquisition.GainSettings.GainMethod == GainMethod.FixedGain) || (info.SelectedForAutoGain == true) || (info.Acquisition.AcquisitionPointID == target.AcquisitionPointId) || (info.Acquisition.AcquisitionOrigin != AcquisitionOrigin.Cycling && info.Acquisition.AcquisitionOrigin != AcquisitionOrigin.None))
                      {
                          gainSettingFound = true;
                          break;
                      }
                  }

                  if (gainSettingFound == true)
                      break;
              }
              if (gainSettingFound == false && autoGainNotCalculated == true)
              {
                  return false;
              }
            }
            return true;
        }
        /// <summary>
        /// Calculates the estimated time that the provided instrument will require to transition the specified temperatures.
        /// </summary>
        /// <param name="startTemperature">The starting temperature.</param>
        /// <param name="endTemperature">The ending temperature.</param>
        /// <param name="heatingOrCoolingSpeed">The speed of the instrument's heating or cooling. 
        /// It is always assumed that this value will be a positive value.</param>
        /// <returns>The estimated time in seconds to transition to the temperature.</returns>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "AB: Its fine.")]
        public int GetTransitionTime(ref double startTemperature, double endTemperature, double heatingOrCoolingSpeed)
        {
            double tempToTransition = Math.Abs(startTemperature - endTemperature);
            double transitionTime = tempToTransition / heatingOrCoolingSpeed;
            startTemperature = endTemperature;
            return Convert.ToInt32(transitionTime);
        }
        #endregion
    }
}
