using System.ComponentModel.DataAnnotations;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Represents the type of the melt curve.
    /// </summary>
    public enum MeltType
    {
        /// <summary>
        /// No melt.
        /// </summary>
        None,

        /// <summary>
        /// Simple melt.
        /// </summary>
        [Display(Name = "Melt")]
        Melt,

        /// <summary>
        /// High-resolution melt.
        /// </summary>
        [Display(Name = "HRM")]
        HRM,

        /// <summary>
        /// Hybridization -> melt.
        /// </summary>
        [Display(Name = "Hybridization")]
        Hybrid,

        /// <summary>
        /// Hybridization -> HRM.
        /// </summary>
        [Display(Name = "HRM Hybridization")]
        HRMHybrid
    }
}
