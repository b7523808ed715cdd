using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interface of view model for <see cref="HRMGenotypesTubeTableResultView"/>
    /// </summary>
    public interface IHRMGenotypesTubeTableResultViewModel : IViewModel
    {
        /// <summary>
        /// Gets the acquisitions.
        /// </summary>
        /// <returns>List of acquisitions.</returns>
        List<Acquisition> GetAcquisitions();

        /// <summary>
        /// Reloads the tube results.
        /// </summary>
        void ReloadTubeResult();

        /// <summary>
        /// Gets or sets a value indicating whether [all tubes selected].
        /// </summary>
        /// <value>
        /// <c>true</c> if [all tubes selected]; otherwise, <c>false</c>.
        /// </value>
        bool? AllTubesSelected { get; set; }

        /// <summary>
        /// Gets the experiment.
        /// </summary>
        /// <value>
        /// The experiment.
        /// </value>
        Experiment Experiment { get; }

        /// <summary>
        /// Gets a value indicating whether [is sample group column visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is sample group column visible]; otherwise, <c>false</c>.
        /// </value>
        bool IsSampleGroupColumnVisible { get; }
    }
}
