namespace Dalsario.Infrastructure.DataTypes
{
    /// <summary>
    /// How a run ended, as the application layer reports it.
    /// </summary>
    public enum RunFinishedTypeAppLayer
    {
        /// <summary>The run ended normally.</summary>
        Completed,

        /// <summary>The run was aborted by the user.</summary>
        Aborted,

        /// <summary>The run ended with an error of the cycler.</summary>
        Error
    }
}
