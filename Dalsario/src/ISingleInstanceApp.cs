namespace Dalsario
{
    using System.Windows;

    /// <summary>
    /// Receives the command-line arguments passed on from a later launch of the program.
    /// </summary>
    public interface ISingleInstanceApp
    {
        /// <summary>
        /// Signals the external command line arguments.
        /// </summary>
        /// <param name="commandLineArgs">The command line args.</param>
        /// <returns>display status is Normal or not</returns> 
        bool SignalExternalCommandLineArgs(string[] commandLineArgs);
    }
}
