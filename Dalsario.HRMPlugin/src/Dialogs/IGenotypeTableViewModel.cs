using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interface of view model for <see cref="GenotypeTableView"/>.
    /// </summary>
    public interface IGenotypeTableViewModel : IViewModel
    {
        /// <summary>
        /// Creates menu items with tubes.
        /// </summary>
        /// <param name="genotype">The genotype.</param>
        void CreateMenuItemsWithTubes(Genotype genotype);
    }
}
