using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// The view of the analysis parameters of a target: filter data, normalization, Cq and melt peak settings.
    /// </summary>
    public interface IAnalysisParametersView : IView
    {
    }
}
