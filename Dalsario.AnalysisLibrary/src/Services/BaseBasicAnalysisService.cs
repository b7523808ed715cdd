/*
 * Builds lookups over the tubes of an experiment's first run, skipping tubes whose sample type is
 * NotInUse. TubeTargetMapping groups those tubes under each target that one of their cycling
 * acquisitions measures. GetMappedNormalizedTubes pairs each such tube with a new NormalizedTube
 * wrapper. Neither method changes the experiment.
 */
#define CODE_ANALYSIS

namespace Dalsario.AnalysisLibrary.Services
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using DataTypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Enums;
    using System.Collections.ObjectModel;
    
    /// <summary>
    ///     Implementation of a basic service or ViewModel.
    /// </summary>
    public abstract class BaseBasicAnalysisService
    {
        /// <summary>
        ///     Maps each target to the tubes whose virtual acquisitions measure it.
        /// </summary>
        /// <param name="experiment">experiment to measure on </param> 
        /// <returns>The tubes of the first run, grouped by target.</returns>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        public virtual Dictionary<Target, ObservableCollection<Tube>> TubeTargetMapping(Experiment experiment)
        {
            Dictionary<Target, ObservableCollection<Tube>> targetDictionary = new Dictionary<Target, ObservableCollection<Tube>>();
            // Only the first run is read; tubes of later runs are ignored.
            ObservableCollection<Tube> AllTubes = experiment.Runs[0].Tubes;
            foreach (var tube in AllTubes.Where(t => t.Sample.SampleType != SampleType.NotInUse))
            {
                ObservableCollection<AcquisitionInformation> AcqInfos = tube.AcquisitionInformations;
                // Acquisitions of any other origin are skipped, and a tube is added once per
                // matching acquisition. For example, a tube with cycling acquisitions on targets A
                // and B appears in both lists, and it appears twice under A if two of its cycling
                // acquisitions name A.
                foreach (var info in AcqInfos.Where(a => a.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling))
                {
                    // The list is created the first time a target is seen, so targets with no
                    // cycling acquisition in any used tube never become keys.
                    if (targetDictionary.ContainsKey(info.Target) == false)
                    {
                        targetDictionary.Add(info.Target, new ObservableCollection<Tube>());
                    }
                    targetDictionary[info.Target].Add(tube);
                }

            }

            return targetDictionary;
        }

        /// <summary>
        /// Gets the mapped normalized tubes.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns></returns>
        protected Dictionary<Tube, NormalizedTube> GetMappedNormalizedTubes(Experiment experiment)
        {
            var mappedTubes = new Dictionary<Tube, NormalizedTube>();

            var AllTubes = experiment.Runs[0].Tubes;
            foreach (var tube in AllTubes.Where(t => t.Sample.SampleType != SampleType.NotInUse))
            {
                // Only Tube is set here; any further normalized data is left for later steps.
                var nTube = new NormalizedTube { Tube = tube };
                // Add throws if the same tube occurs twice in the run's collection.
                mappedTubes.Add(tube, nTube);
            }
            return mappedTubes;

        }
       
        
    }
}
