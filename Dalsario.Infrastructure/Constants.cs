namespace Dalsario.Infrastructure
{
    /// <summary>
    /// Constant texts shared by the Dalsario parts.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// A single space, used to join a name and its number.
        /// </summary>
        public const string SpaceString = " ";
    }
}
