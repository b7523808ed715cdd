namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums
{
    /// <summary>
    /// Which tubes give the reference curves of a crosstalk compensation.
    /// </summary>
    public enum CrosstalkReference
    {
        /// <summary>
        /// Every tube in use is a reference tube; the curves that stay below the affected channel's level are taken.
        /// </summary>
        DynamicCrosstalkReference,

        /// <summary>
        /// Only the selected color control tubes are reference tubes.
        /// </summary>
        UseColorControlTubes,
    }
}
