using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the genotype table of the selected target (<see cref="GenotypeTableViewModel"/>).
    /// </summary>
    public interface IGenotypeTableView : IView
    {
    }
}
