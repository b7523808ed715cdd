namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums
{
    /// <summary>
    /// How the limit of a crosstalk compensation is set.
    /// </summary>
    public enum CompensationLimit
    {
        /// <summary>
        /// The limit is found from the curves.
        /// </summary>
        Automatically,

        /// <summary>
        /// The limit is the level of the no-template-control tubes.
        /// </summary>
        BasedOnNTC,
    }
}
