namespace Dalsario
{
    /// <summary>
    /// Values are const, so callers compile them in and must be rebuilt after a change.
    /// </summary>
    public static class EnvironmentGroups
    {
        /// <summary>
        /// Environments that are always loaded for default configurations
        /// </summary>
        public const string Standard = "StandardEnvironments";
    }
}
