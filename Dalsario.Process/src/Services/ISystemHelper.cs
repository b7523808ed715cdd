namespace Dalsario.Process.Services
{
    /// <summary>
    /// The SystemHelper interface
    /// </summary>
    public interface ISystemHelper
    {
        /// <summary>
        /// EnableSystemSleep 
        /// </summary>
        void EnableSystemSleep();

        /// <summary>
        /// DisableSystemSleep
        /// </summary>
        void DisableSystemSleep();
    }
}
