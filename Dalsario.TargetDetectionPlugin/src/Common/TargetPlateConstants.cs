namespace Dalsario.TargetDetectionPlugin.Common
{
    /// <summary>
    /// The labware a plate file (.qdef) may name and the carriers of the cycler they map to.
    /// </summary>
    public static class TargetPlateConstants
    {
        /// <summary>
        /// Labware type of a plate.
        /// </summary>
        public const string Plate = "Plate";

        /// <summary>
        /// Labware type of a rotor.
        /// </summary>
        public const string Rotor = "Rotor";

        /// <summary>
        /// Material number of the 36-tube rotor.
        /// </summary>
        public const string Rotor36Rotor = "9018900";

        /// <summary>
        /// Material number of the 37-tube rotor.
        /// </summary>
        public const string Make37Rotor = "9018901";

        /// <summary>
        /// Material number of the 72-tube rotor.
        /// </summary>
        public const string Rotor72Rotor = "9018903";

        /// <summary>
        /// Carrier name of the 36-tube rotor.
        /// </summary>
        public const string Universal36RotorName = "Rotor-Gene 36";

        /// <summary>
        /// Carrier name of the 37-tube rotor.
        /// </summary>
        public const string Universal37RotorName = "Rotor-Gene 37";

        /// <summary>
        /// Carrier name of the 72-tube rotor.
        /// </summary>
        public const string Universal72RotorName = "Rotor-Gene 72";

        /// <summary>
        /// Carrier name of the swinging rotor for plates.
        /// </summary>
        public const string EpSDrySwingingRotorPlate = "Swinging Rotor Plate";
    }
}
