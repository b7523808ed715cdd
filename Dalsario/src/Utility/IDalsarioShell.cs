namespace Dalsario.Utility
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Interface for the IDalsarioShell.
    /// </summary>
    public interface IDalsarioShell : IShell
    {
        /// <summary>
        /// Any holder of this interface can set the flag, not only the shell.
        /// </summary>
        bool IsReadyForAutomationFixture { get; set; }
    }
}
