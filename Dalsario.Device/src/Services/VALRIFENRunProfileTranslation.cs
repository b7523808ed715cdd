/*
 * Converts an application run profile and its experiment tubes into the device controller's run
 * profile. The public translation method walks the run phases in their input order and maps
 * cycling, hold and melt phases to device objects, converting each acquisition and its gain
 * settings through the private converters. For every auto-gain acquisition it records which tube
 * positions the device should read in the result's AutogainTubesPerAcquisition dictionary. Melt
 * entries are built from entries already in that dictionary, so cycling phases placed before a
 * melt in RunPhases shape the melt's tube list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using Dalsario.Device.Resources;
using Dalsario.Infrastructure;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using AutoGainSettings = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.AutoGainSettings;
using Channel = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.Channel;
using Cycling = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.Cycling;
using CycleStep = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.CycleStep;
using DeviceControllerAcquisition = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.Acquisition;
using FixedGainSettings = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.FixedGainSettings;
using Hold = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.Hold;
using ITranslatedRunProfile = Device.ApplicationInterface.ObjectModel.ITranslatedRunProfile;
using Melt = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.Melt;
using MeltGainSettings = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.MeltGainSettings;
using MeltType = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.MeltType;
using DeviceTranslatedRunProfile = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.TranslatedRunProfile;

namespace Dalsario.Device.Services
{
	/// <summary>
	///     This service is responsible to translate an object itemizing all runsteps in the inserted RunProfile object and to put these parameter into an iterable object for the DeviceController
	/// </summary>
	public class VALRIFENRunProfileTranslation : IRGQAdapter
	{

        /// <summary>
        /// Used only to turn the profile's carrier into CarrierSize through GetWellCount.
        /// </summary>
        private IGetRotorSizeService _rotorSizeService;

		public VALRIFENRunProfileTranslation(IGetRotorSizeService rotorSizeService)
		{
            _rotorSizeService = rotorSizeService;
		}

        #region Function TranslateDalsarioRunProfileToDeviceController

		/// <summary>
		///     Dalsario / Device Controller Translation of RunProfile
		/// </summary>
		/// <param name="runProfileDalsario">instance of RunProfile object (Dalsario)</param>
		/// <param name="tubes">Tube Observable Collection obtained from the experiment</param>
		public ITranslatedRunProfile TranslateDalsarioRunProfileToDeviceController(RunProfile runProfileDalsario, ObservableCollection<Tube> tubes)
		{
            // Missing ReactionVolume becomes 0. The dictionary starts empty and is filled by both
            // the cycling and the melt branches below, in phase order.
            var devCtrlRunProfile = new DeviceTranslatedRunProfile
												 {
                                                     AutogainTubesPerAcquisition = new Dictionary<DeviceControllerAcquisition, List<List<int>>>(),
												     AutogainTemperature = runProfileDalsario.AutogainTemperature,
												     Carrier = runProfileDalsario.Carrier,
												     CarrierSize = _rotorSizeService.GetWellCount(runProfileDalsario.Carrier),
                                                     ReactionVolume = runProfileDalsario.ReactionVolume.GetValueOrDefault()
												 };

			// Only BeforeRun maps to start; every other timepoint value maps to end.
			devCtrlRunProfile.AutogainTimepoint = runProfileDalsario.AutogainTimepoint == AutogainTimepoint.BeforeRun
				                                      ? global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile.AutogainTimepoint.start
				                                      : global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile.AutogainTimepoint.end;

			// Each phase is tested against the three phase types in turn and added to the result
			// in input order. A phase of none of these types adds nothing.
			runProfileDalsario.RunPhases.ForEach(phase =>
				{
                	
                 	//Cycling
					var cyclingPhase = phase as Dalsario.ObjectModel.Experiment.Run.Cycling;


					if (cyclingPhase != null)
					{
						// A null RepetitionCount becomes 0 cycles.
						var cycling = new Cycling
														 {
															 RepetitionCount = cyclingPhase.RepetitionCount.GetValueOrDefault()
														 };

						//Cycle Steps
						cyclingPhase.CycleSteps.ForEach((step) =>
															 {
																 // A null Duration becomes 0.
																 var iterationStep = new CycleStep
																						 {
																							 Duration = step.Duration.GetValueOrDefault()
																						 };

																 //LongRangeCycleAmount
																 if (step.LongRangeCycleAmount > 0)
																 	iterationStep.LongRangeCycleAmount = step.LongRangeCycleAmount - 1;

																 // The long-range amount above is passed on reduced
																 // by one, so 5 becomes 4. A value of 0 or less
																 // leaves the device property at its default.
																 iterationStep.LongRangeDurationDelta = step.LongRangeDurationDelta;

                                                                 //Temperature
																 iterationStep.Temperature = step.Temperature.GetValueOrDefault();

																 //TouchdownCycleAmount
																 if (step.TouchdownCycleAmount > 0)
																 	iterationStep.TouchdownCycleAmount = step.TouchdownCycleAmount - 1;
 
																 // Touchdown amounts are reduced by one in the same
																 // way, so 3 becomes 2. Values of 0 or less are not
																 // copied.
																 iterationStep.TouchdownTemperatureDelta = step.TouchdownTemperatureDelta;

																 //Acquisitions for this step
																 step.Acquisitions.ForEach((acquisition) =>
                                                                 {
                                                                     // Each call builds a new device acquisition, and
                                                                     // that object becomes the dictionary key below.
                                                                     var devAcquisition = TranslateDalsarioAcquisitionToDeviceController(acquisition);

                                                                     iterationStep.Acquisitions.Add(devAcquisition);

																	 // Only auto-gain acquisitions get a tube list. The
																	 // test reads the application acquisition's settings,
																	 // not the translated ones.
																	 if(acquisition.GainSettings.GainMethod == GainMethod.AutoGain)
																	 {
																	     var tubesPerAcquisition = DetermineCyclingAutoGainTubesPerAcquisition(acquisition, tubes);
																		 // Dictionary.Add throws ArgumentException if the
																		 // same device acquisition is already a key; each
																		 // call to TranslateDalsarioAcquisitionToDeviceController
																		 // creates a new object, so keys normally differ
																		 // unless the acquisition type overrides equality.
																		 devCtrlRunProfile.AutogainTubesPerAcquisition.Add(devAcquisition, tubesPerAcquisition);
																	 }
                                                                 });

																 // The step is added only after all its acquisitions
																 // have been translated.
																 cycling.CycleSteps.Add(iterationStep);
															 });

						//Cycling Steps
						devCtrlRunProfile.RunPhases.Add(cycling);
					}

					//Hold
					var holdPhase = phase as Dalsario.ObjectModel.Experiment.Run.Hold;
					// Null duration or temperature becomes 0.
					if (holdPhase != null)
					{
						var holdStep = new Hold
										   {
											   Duration = holdPhase.Duration.GetValueOrDefault(),
											   Temperature = holdPhase.Temperature.GetValueOrDefault()
										   };
						devCtrlRunProfile.RunPhases.Add(holdStep);
					}

					//Melt
					var meltPhase = phase as Dalsario.ObjectModel.Experiment.Run.Melt;
					if (meltPhase != null)
					{
						// Any missing melt value becomes 0.
						var meltStep = new Melt
										   {
											   TemperatureDelta = meltPhase.TemperatureDelta.GetValueOrDefault(),
											   StartTemperature = meltPhase.StartTemperature.GetValueOrDefault(),
											   EndTemperature = meltPhase.EndTemperature.GetValueOrDefault(),
											   HoldFor = meltPhase.HoldFor.GetValueOrDefault()
										   };

						//MeltType
						switch (meltPhase.MeltType)
						{
							// A melt type not listed here leaves meltStep.MeltType at its default
							// value.
							case Dalsario.ObjectModel.Experiment.Run.MeltType.None:
								meltStep.MeltType = MeltType.One;
								break;
							case Dalsario.ObjectModel.Experiment.Run.MeltType.Melt:
								meltStep.MeltType = MeltType.Two;
								break;
							case Dalsario.ObjectModel.Experiment.Run.MeltType.HRM:
								meltStep.MeltType = MeltType.Three;
								break;
                            case Dalsario.ObjectModel.Experiment.Run.MeltType.Hybrid:
								meltStep.MeltType = MeltType.Four;
								break;
							case Dalsario.ObjectModel.Experiment.Run.MeltType.HRMHybrid:
								meltStep.MeltType = MeltType.Five;
								break;
						}

						meltPhase.Acquisitions.ForEach((acquisition) =>
						{
							var devAcquisition = TranslateDalsarioAcquisitionToDeviceController(acquisition);
							meltStep.Acquisitions.Add(devAcquisition);

							if(acquisition.GainSettings.GainMethod == GainMethod.AutoGain)
							{
								// Unlike the cycling case, this receives the translated
								// acquisition and the dictionary built so far. It reuses tubes
								// from earlier acquisitions on the same channel.
								var tubesPerAcquisition = DetermineMeltAutoGainTubesPerAcquisition(devAcquisition, tubes, devCtrlRunProfile.AutogainTubesPerAcquisition);
								// The tube list is added only after it has been computed, so this
								// acquisition is not among the keys that were searched.
								devCtrlRunProfile.AutogainTubesPerAcquisition.Add(devAcquisition, tubesPerAcquisition);
							}
						});

						devCtrlRunProfile.RunPhases.Add(meltStep);
					}
				});
			return devCtrlRunProfile;
		}
        #endregion


        #region DetermineCyclingAutoGainTubesPerAcquisition

        /// <summary>
        /// determine tubes to read during the measurement for auto gain
        /// 
        /// for cycling:
        /// this should be only the tubes which have the acquisition aquired directyl
        /// </summary>
        private List<List<int>> DetermineCyclingAutoGainTubesPerAcquisition(Acquisition acquisition, IEnumerable<Tube> tubes)
        {
            // Inner lists are grouped by target; if no tube matches, the result is an empty outer
            // list.
            var autogainTubesPerAcquisition = new List<List<int>>();

            var tubesPerAcquisition = new Dictionary<Target, List<int>>();
            foreach (var tube in tubes)
            {
                foreach (var acquisitionInfo in tube.AcquisitionInformations)
                {
                    // Acquisitions are compared with ==, which is reference equality unless
                    // Acquisition overloads it, so a tube must point at this exact acquisition.
                    if (acquisitionInfo.SelectedForAutoGain && acquisitionInfo.Acquisition == acquisition)
                    {
                        if (!tubesPerAcquisition.ContainsKey(acquisitionInfo.Target))
                            tubesPerAcquisition.Add(acquisitionInfo.Target, new List<int>());
                        // Example: tubes 1 and 2 selected for target A and tube 3 for target B
                        // give {A: [1, 2], B: [3]}. A tube with two matching entries for one
                        // target is listed twice.
                        tubesPerAcquisition[acquisitionInfo.Target].Add(tube.Position);
                    }
                }
            }
            // The result, [[1, 2], [3]] in the example, has its lists in the dictionary's
            // enumeration order.
            tubesPerAcquisition.Values.ForEach((tubesPerTarget) => autogainTubesPerAcquisition.Add(tubesPerTarget));

            return autogainTubesPerAcquisition;
        }

        /// <summary>
        /// Builds a single sorted tube list for a melt auto-gain acquisition. It uses a fallback
        /// chain: tubes from earlier auto-gain acquisitions on the same detector and emitter, else
        /// all non-template-control tubes, else every tube.
        /// </summary>
        private List<List<int>> DetermineMeltAutoGainTubesPerAcquisition(
                                                                            DeviceControllerAcquisition acquisition, 
                                                                            ObservableCollection<Tube> tubes,
                                                                            Dictionary<DeviceControllerAcquisition, List<List<int>>> dictionary)
        {
            var autogainTubesPerAcquisition = new List<List<int>>();
            // The SortedSet removes duplicates and sorts ascending, so a position used by several
            // targets or acquisitions appears once.
            var meltTubes = new SortedSet<int>();

            dictionary.Keys.ForEach(
                dictionaryAcquisition =>
                {
                    // Channels match by detector and emitter, not by name or acquisition point.
                    if (acquisition.Channel.HasSameDetectorAndEmitter(dictionaryAcquisition.Channel))
                    {
                        // Example: earlier matching entries [[3, 1], [5]] and [[1, 7]] give
                        // meltTubes {1, 3, 5, 7}.
                        var lists = dictionary[dictionaryAcquisition];
                        lists.ForEach(targetList =>
                        {
                            targetList.ForEach(target =>
                            {
                                meltTubes.Add(target);
                            });
                        });
                    }
                });
            // if no tubes fitting to the acquisition:
            if (meltTubes.Count() == 0)
            {
                // First fallback, used when no earlier acquisition shares the channel, such as a
                // melt with no preceding cycling auto-gain on that channel.
                tubes.ForEach(tube =>
                {
                    // Each tube's Sample is read here, so every tube needs a Sample when this
                    // branch runs.
                    if(tube.Sample.SampleType != SampleType.NonTemplateControl)
                    {
                        meltTubes.Add(tube.Position);
                    }
                });
            }
            // if there is still no tube:
            if (meltTubes.Count == 0)
            {
                // Last fallback, used when every tube is a non-template control. If tubes is
                // empty, the set stays empty.
                tubes.ForEach(tube =>
                {
                    meltTubes.Add(tube.Position);
                });
            }
            // The result always holds exactly one inner list, which may be empty, unlike the
            // per-target lists from cycling.
            autogainTubesPerAcquisition.Add(meltTubes.ToList());

            return autogainTubesPerAcquisition;

        }

        #endregion

        #region Converter functions for Dalsario & Device Controller Classes

        /// <summary>
        ///     Converts a dalsario acquisition into a device controller acquisition
        /// </summary>
        /// <param name="acquisition">Acquisition of the run step (dalsario)</param>
        /// <returns>Acquisition of the device controller</returns>
        private DeviceControllerAcquisition TranslateDalsarioAcquisitionToDeviceController(Acquisition acquisition)
		{
			// Detector and emitter ids are cast to int. A new Channel is created, so the device
			// acquisition shares no channel object with the source.
			var devCtrlAcquisition = new DeviceControllerAcquisition
									  {
										  AcquisitionPointID = acquisition.AcquisitionPointID,
										  Name = acquisition.Name,
										  Channel = new Channel
														{
															Name = acquisition.Channel.Name,
															DetectorId = (int)acquisition.Channel.DetectorId,
															EmitterId = (int)acquisition.Channel.EmitterId
														},
										  GainSettings = TranslateDalsarioGainSettingsToDevice(acquisition.GainSettings)
									  };

			return devCtrlAcquisition;
		}

		/// <summary>
		///     Translates the gains settings from dalsario to the device type.
		/// </summary>
		private global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile.AbstractGainSettings TranslateDalsarioGainSettingsToDevice(AbstractGainSettings gainSettings)
		{
			// The type checks run in this order and the first match wins: melt, then auto, then
			// fixed.
			var meltGainSetting = gainSettings as Dalsario.ObjectModel.Experiment.Run.MeltGainSettings;
			if (meltGainSetting != null)
			{
				return new MeltGainSettings {
				                            	GainMethod = (global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile.GainMethod)meltGainSetting.GainMethod,
				                            	MaxFluorescence = meltGainSetting.MaxFluorescence
				                            };
			}

			var autoGainSetting = gainSettings as Dalsario.ObjectModel.Experiment.Run.AutoGainSettings;
			if (autoGainSetting != null)
			{
				// All four auto-gain limits are copied unchanged, with no range check.
				var settings = new AutoGainSettings {
				                               	GainMethod = (global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile.GainMethod)autoGainSetting.GainMethod,
				                               	MinFluorescence = autoGainSetting.MinFluorescence,
				                               	MaxFluorescence = autoGainSetting.MaxFluorescence,
				                               	MinGain = autoGainSetting.MinGain,
				                               	MaxGain = autoGainSetting.MaxGain,
				                               };

				return settings;
			}

			var fixedGainSetting = gainSettings as Dalsario.ObjectModel.Experiment.Run.FixedGainSettings;
			if (fixedGainSetting != null)
			{
				// A null GainValue becomes 0.
				return new FixedGainSettings {
				                             	GainMethod = (global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile.GainMethod)fixedGainSetting.GainMethod, 
												GainValue = fixedGainSetting.GainValue.GetValueOrDefault()
				                             };
			}

			// Gain settings that are null or of any other type produce null on the device
			// acquisition.
			return null;
		}

		#endregion
	}
}
