namespace Dalsario.ObjectModel.Resources
{
    /// <summary>
    /// Names of the object model's properties, passed to the property changed notification, and
    /// the type names of the run phases.
    /// </summary>
    public static class Constants
    {
        /// <summary>Name of the Tubes property.</summary>
        public const string Tubes = "Tubes";

        /// <summary>Name of the WellArrangement property.</summary>
        public const string WellArrangement = "WellArrangement";

        /// <summary>Name of the IsWellArrangementActive property.</summary>
        public const string IsWellArrangementActive = "IsWellArrangementActive";

        /// <summary>Name of the IndividualAutoGain property.</summary>
        public const string IndividualAutoGain = "IndividualAutoGain";

        /// <summary>Name of the Cycler property.</summary>
        public const string Cycler = "Cycler";

        /// <summary>Name of the StartTime property.</summary>
        public const string StartTime = "StartTime";

        /// <summary>Name of the EndTime property.</summary>
        public const string EndTime = "EndTime";

        /// <summary>Name of the OperatorName property.</summary>
        public const string OperatorName = "OperatorName";

        /// <summary>Name of the RunId property.</summary>
        public const string RunId = "RunId";

        /// <summary>Name of the AppliedGainValues property.</summary>
        public const string AppliedGainValues = "AppliedGainValues";

        /// <summary>Name of the RunProgress property.</summary>
        public const string RunProgress = "RunProgress";

        /// <summary>Name of the AcquisitionTimeStamps property.</summary>
        public const string AcquisitionTimeStamps = "AcquisitionTimeStamps";

        /// <summary>Name of the MeasuredAmbientTemp property.</summary>
        public const string MeasuredAmbientTemp = "MeasuredAmbientTemp";

        /// <summary>Name of the MeasuredChamberTemp property.</summary>
        public const string MeasuredChamberTemp = "MeasuredChamberTemp";

        /// <summary>Name of the MeasuredTubeTemp property.</summary>
        public const string MeasuredTubeTemp = "MeasuredTubeTemp";

        /// <summary>Name of the MeasuredFilteredTubeTemperature property.</summary>
        public const string MeasuredFilteredTubeTemperature = "MeasuredFilteredTubeTemperature";

        /// <summary>Name of the MeasuredTempTimestamps property.</summary>
        public const string MeasuredTempTimestamps = "MeasuredTempTimestamps";

        /// <summary>Name of the ExperimentRunWithVersion property.</summary>
        public const string ExperimentRunWithVersion = "ExperimentRunWithVersion";

        /// <summary>Name of the IsReactionVolumeChangedByUser property.</summary>
        public const string IsReactionVolumeChangedBy_User = "IsReactionVolumeChangedByUser";

        /// <summary>Name of the AutogainTemperature property.</summary>
        public const string AutogainTemperature = "AutogainTemperature";

        /// <summary>Name of the RunPhases property.</summary>
        public const string RunPhases = "RunPhases";

        /// <summary>The property name the change of RunProfile.Carrier is reported under (the experiment controller listens for "SelectedCarrier").</summary>
        public const string Carrier = "SelectedCarrier";

        /// <summary>Name of the ReactionVolume property.</summary>
        public const string ReactionVolume = "ReactionVolume";

        /// <summary>Name of the PathOfImportedFile property.</summary>
        public const string PathOfImportedFile = "PathOfImportedFile";

        /// <summary>Name of the AutogainTimepoint property.</summary>
        public const string AutogainTimepoint = "AutogainTimepoint";

        /// <summary>Name of the Duration property.</summary>
        public const string Duration = "Duration";

        /// <summary>Name of the Temperature property.</summary>
        public const string Temperature = "Temperature";

        /// <summary>Name of the IndexOfSkippedCycle property.</summary>
        public const string IndexOfSkippedCycle = "IndexOfSkippedCycle";

        /// <summary>Name of the IndexOfSkippedStep property.</summary>
        public const string IndexOfSkippedStep = "IndexOfSkippedStep";

        /// <summary>Name of the WasPhaseSkipped property.</summary>
        public const string WasPhaseSkipped = "WasPhaseSkipped";

        /// <summary>Name of the MeltType property.</summary>
        public const string MeltType = "MeltType";

        /// <summary>Name of the StartTemperature property.</summary>
        public const string StartTemperature = "StartTemperature";

        /// <summary>Name of the EndTemperature property.</summary>
        public const string EndTemperature = "EndTemperature";

        /// <summary>Name of the TemperatureDelta property.</summary>
        public const string TemperatureDelta = "TemperatureDelta";

        /// <summary>Name of the HoldFor property.</summary>
        public const string HoldFor = "HoldFor";

        /// <summary>Name of the Acquisitions property.</summary>
        public const string Acquisitions = "Acquisitions";

        /// <summary>Phase type text of a hold.</summary>
        public const string RunPhase_Type_Hold = "Hold";

        /// <summary>Phase type text of a melt.</summary>
        public const string RunPhase_Type_Melt = "Melt";
    }
}
