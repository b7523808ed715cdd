using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.Common.DataTypes;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.ContainerObject;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// Interface for services that render the curves.
    /// </summary>
    public interface IPlotService
    {
        /// <summary>
        /// Creates the image.
        /// </summary>
        /// <param name="curves">The curves.</param>
        /// <param name="region">The region.</param>
        /// <param name="curveDataType">Type of the curve data.</param>
        /// <param name="genotype">The genotype.</param>
        /// <returns>
        /// The byte array representation of a PNG image.
        /// </returns>
        byte[] CreateImage(ObservableCollection<CurveData> curves, NormalizationRegionContainer region, CurveDataType curveDataType, Genotype genotype);

        /// <summary>
        /// Fills the curves per target and genotype collection.
        /// </summary>
        /// <param name="targetTubesFluorescences">The target tubes fluorescences with genotypes.</param>
        /// <param name="targetsGenotypesCurveData">The targets genotypes curve data.</param>
        void FillCurvesPerTargetAndGenotypeCollection(ObservableCollection<TargetTubesFluorescenceGenotype> targetTubesFluorescences, ObservableCollection<TargetGenotypeCurveData> targetsGenotypesCurveData);

        /// <summary>
        /// Gets the tubes raw curves collection.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="tubes">The tubes.</param>
        /// <param name="curves">The curves.</param>
        void FillCurvesPerTargetCollection(Experiment experiment, IEnumerable<Tube> tubes, IDictionary<Target, ObservableCollection<CurveData>> curves);

        /// <summary>
        /// Fills the curves per target collection.
        /// </summary>
        /// <param name="targetTubesFluorescences">ObservableCollection{TargetTubesFluorescence}</param>
        /// <param name="curves">IDictionary{Target,ObservableCollection{CurveData}}</param>
        void FillCurvesPerTargetCollection(ObservableCollection<TargetTubesFluorescence> targetTubesFluorescences, IDictionary<Target, ObservableCollection<CurveData>> curves);
    }
}
