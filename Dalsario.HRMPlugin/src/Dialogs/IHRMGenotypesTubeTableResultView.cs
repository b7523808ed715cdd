using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interface of HRMPlugin tube table result view.
    /// </summary>
    public interface IHRMGenotypesTubeTableResultView : IView
    {
        /// <summary>
        /// Reloads the columns.
        /// </summary>
        /// <param name="acquisitions">The acquisitions.</param>
        void ReloadColumns(List<Acquisition> acquisitions);
    }
}
