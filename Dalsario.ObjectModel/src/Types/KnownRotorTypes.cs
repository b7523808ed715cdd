namespace Dalsario.ObjectModel.Types
{
    /// <summary>
    /// The carriers (rotors) known by name, as a run profile's carrier names them.
    /// </summary>
    public static class KnownRotorTypes
    {
        /// <summary>The rotor with 36 wells.</summary>
        public const string Rotor36_1ML = "Rotor-Gene 36";

        /// <summary>The rotor with 72 wells.</summary>
        public const string Rotor72_015ML = "Rotor-Gene 72";

        /// <summary>The other carrier with 72 wells.</summary>
        public const string Rotor72_2ML = "VALRIFENCarrier";

        /// <summary>The rotor disc with 100 wells.</summary>
        public const string Rotor100_2ML = "Rotor-Disc 100";
    }
}
