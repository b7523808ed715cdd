namespace Dalsario.Process.Dialogs.SampleEditor
{
    /// <summary>
    /// The names of the properties of the sample details view model, raised in its change notifications.
    /// </summary>
    public static class BaseMemberNames
    {
        public const string AcquisitionHaveChanges = "AcquisitionsHaveChanges";
        public const string CellsInOneColumnSelected = "CellsInOneColumnSelected";
        public const string HasValidationErrors = "HasValidationErrors";
        public const string IsAutoNamingEnabled = "IsAutoNamingEnabled";
        public const string IsCellSelected = "IsCellSelected";
        public const string PossibleTargetsForAcq = "PossibleTargetsForAcq";
        public const string SampleGroups = "SampleGroups";
        public const string SelectedAcquisition = "SelectedAcquisition";
        public const string SelectedSampleInTube = "SelectedSampleInTube";
        public const string SelectedTarget = "SelectedTarget";
        public const string SelectedText = "SelectedText";
        public const string TubeDetails = "TubeDetails";
    }

    /// <summary>
    /// The names of the properties of a tube row (<see cref="TubeDetails"/>).
    /// </summary>
    public static class TubeDetailsMemberNames
    {
        public const string Name = "Name";
        public const string SampleType = "SampleType";
    }

    /// <summary>
    /// The names of the properties of a tube.
    /// </summary>
    public static class TubeMemberNames
    {
        public const string Color = "Color";
        public const string CurveStyle = "CurveStyle";
        public const string SampleType = "SampleType";
    }

    /// <summary>
    /// The names of the properties of a sample.
    /// </summary>
    public static class SampleMemberNames
    {
        public const string Name = "Name";
        public const string SampleType = "SampleType";
        public const string Concentration = "Concentration";
        public const string PlateConcentration = "PlateConcentration";
    }

    /// <summary>
    /// The names of the properties of a target.
    /// </summary>
    public static class TargetMemberNames
    {
        public const string ConcentrationUnit = "ConcentrationUnit";
    }

    /// <summary>
    /// The names of the properties of an acquisition information (ends of the paths the grid sets).
    /// </summary>
    public static class AcquisitionInformationMemberNames
    {
        public const string Concentration = "Concentration";
        public const string Name = "Name";
        public const string Target = "Target";
    }

    /// <summary>
    /// The names of the properties of a run.
    /// </summary>
    public static class RunMemberNames
    {
        public const string IndividualAutoGain = "IndividualAutoGain";
        public const string WellArrangement = "WellArrangement";
    }

    /// <summary>
    /// The names of the properties of an experiment.
    /// </summary>
    public static class ExperimentMemberNames
    {
        public const string ExperimentStatus = "ExperimentStatus";
    }

    /// <summary>
    /// The parts of the check values the sample table's audit trail entries are written with,
    /// so that a repeated change of the same cell is written once.
    /// </summary>
    public static class QPCRDesignUiResource
    {
        public const string AuditTrailSample_Entries = "Sample ";
        public const string AuditTrailTarget_Entries = "Target ";
        public const string AuditTrailSampleType_NameChanged = ": name changed";
        public const string AuditTrailSampleType_SampleTypeChanged = ": sample type changed";
        public const string AuditTrailSampleType_SampleGroupAdded = ": sample group added";
        public const string AuditTrailSampleType_ToSample = ") of sample ";
        public const string AuditTrailSampleType_TargetChanged = ": target changed";
        public const string AuditTrailSampleType_ConcentrationChanged = ": concentration unit changed";
    }
}
