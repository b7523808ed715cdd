namespace Dalsario.Infrastructure.Interfaces.RunProfile
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// View model of the content of a run phase (a cycle, a hold, a melt, ...), which may repeat its
    /// steps.
    /// </summary>
    public interface IRepetitionPhaseViewModel : IViewModel
    {
        /// <summary>
        /// Gets a value indicating whether the phase repeats its steps.
        /// </summary>
        bool HasRepetitions { get; }

        /// <summary>
        /// Gets or sets how often the steps are repeated; <c>null</c> while not entered.
        /// </summary>
        int? RepetitionCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the phase can be edited.
        /// </summary>
        bool IsEditable { get; set; }
    }
}
