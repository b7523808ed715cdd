using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// UpdateRunDetails and UpdateSampleDetails fill collections supplied by the caller instead of
    /// returning new ones, so any view bound to those collections sees the change.
    /// </summary>
    public interface IImportQdefFileService
    {
        /// <summary>
        /// Updates the run details.
        /// </summary>
        /// <param name="selectedQDefFile"></param>
        /// <param name="runDetails"></param>
        void UpdateRunDetails(PlateFile selectedQDefFile, ObservableCollection<QIAgilityRunDetails> runDetails);

        /// <summary>
        /// Updates the sample details.
        /// </summary>
        /// <param name="tubes"></param>
        /// <param name="selectedQDefFile"></param>
        /// <param name="sampleDetails"></param>
        void UpdateSampleDetails(ObservableCollection<Tube> tubes, PlateFile selectedQDefFile, ObservableCollection<QIAgilitySampleDetails> sampleDetails);

        /// <summary>
        /// Performs the compatibility check.
        /// </summary>
        /// <param name="qdefFile">The QDEF file.</param>
        /// <param name="experimentReactionVolume">The experiment reaction volume.</param>
        /// <returns></returns>
        bool PerformCompatibilityCheck(PlateFile qdefFile, double? experimentReactionVolume);

        /// <summary>
        /// Informs the about rotor type changing.
        /// </summary>
        /// <param name="materialNumber">The material number.</param>
        /// <param name="labwareType">Type of the labware.</param>
        /// <param name="experimentCarrier">The experiment carrier.</param>
        /// <returns></returns>
        bool InformAboutRotorTypeChanging(string materialNumber, string labwareType, string experimentCarrier);

        /// <summary>
        /// Gets the selected reaction volume.
        /// </summary>
        /// <param name="qdefFile">The QDEF file.</param>
        /// <returns></returns>
        double GetSelectedReactionVolume(PlateFile qdefFile);
    }
}
