using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// The view of the results table of the tubes of an analysis; each plug-in derives its own.
    /// </summary>
    public interface IResultsTablesTubesView : IView
    {
    }
}
