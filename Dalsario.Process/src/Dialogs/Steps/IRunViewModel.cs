namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    
    /// <summary>
    /// The IRunViewModel interface.
    /// </summary>
    public interface IRunViewModel : IStepViewModel
    {
        /// <summary>
        /// Gets a value indicating whether IsAutogainActive.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        bool IsAutogainActive { get; }
    }
}
