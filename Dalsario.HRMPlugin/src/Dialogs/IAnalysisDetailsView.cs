using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the HRM analysis details: the two graphs, the results table and the genotype table (<see cref="AnalysisDetailsViewModel"/>).
    /// </summary>
    public interface IAnalysisDetailsView : IView
    {
    }
}
