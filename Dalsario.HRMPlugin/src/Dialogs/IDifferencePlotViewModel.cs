using System.Collections.ObjectModel;
using Dalsario.Common.Interfaces;
using Dalsario.Common.ViewModel;
using Dalsario.HRMPlugin.DataTypes;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interface of ViewModel for DifferencePlot view.
    /// </summary>
    public interface IDifferencePlotViewModel : IPluginExtensionViewModel, IControlledViewModel
    {
        /// <summary>
        /// Gets the selectable genotypes.
        /// </summary>
        /// <value>
        /// The selectable genotypes.
        /// </value>
        ObservableCollection<SelectableGenotype> SelectableGenotypes { get; }

        /// <summary>
        /// Gets or sets the selected genotype.
        /// </summary>
        /// <value>
        /// The selected genotype.
        /// </value>
        SelectableGenotype SelectedGenotype { get; set; }

        /// <summary>
        /// Gets the name of the selected genotype.
        /// </summary>
        /// <value>
        /// The name of the selected genotype.
        /// </value>
        string SelectedGenotypeName { get; }
    }
}
