/*
 * Specializes the compensated tube pair for a Target key and supplies its cloning.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class TargetTubesPair : CompensatedTubesPair<Target>
    {
        public TargetTubesPair(Target key)
            : base(key)
        {
        }
    
        public TargetTubesPair(Target key, IEnumerable<CompensatedTube> tubes)
            : base(key, tubes)
        {
        }

        /// <summary>
        /// Deep-clones each tube but reuses the same Target key, so the clone and the original
        /// share that key object.
        /// </summary>
        public override CompensatedTubesPair<Target> DeepClone()
        {
            var clonedTubes = new List<CompensatedTube>();

            this.Tubes.ForEach(x => clonedTubes.Add(x.DeepClone()));

            return new TargetTubesPair(this.Key, clonedTubes);
        }

        /// <summary>
        /// No separate persistence handling exists here; it returns the same result as DeepClone.
        /// </summary>
        public override CompensatedTubesPair<Target> DeepCloneWithoutPersistenceInformation()
        {
            return DeepClone();
        }
    }
}
