namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// View model of the drawer of an analysis screen.
    /// </summary>
    public interface IAnalysisScreenDrawerViewModel : IViewModel
    {
    }
}
