namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    ///     This class represents a combination of tubes containing the autofluroscence information comprising a unused dye and
    ///     other used dye combination.
    /// </summary>
    [Serializable]
    public class TargetTubesPair : CompensatedTubesPair<Target>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="TargetTubesPair" /> class.
        /// </summary>
        /// <param name="key">
        ///     The key.
        /// </param>
        public TargetTubesPair(Target key)
            : base(key)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="TargetTubesPair" /> class.
        /// </summary>
        /// <param name="key">
        ///     The key.
        /// </param>
        /// <param name="tubes">
        ///     The tubes.
        /// </param>
        public TargetTubesPair(Target key, IEnumerable<CompensatedTube> tubes)
            : base(key, tubes)
        {
        }

        /// <summary>
        ///     Creates a copy of this pair with deep copies of its compensated tubes.
        /// </summary>
        /// <returns>
        ///     The cloned pair.
        /// </returns>
        public override CompensatedTubesPair<Target> DeepClone()
        {
            var clonedTubes = new List<CompensatedTube>();
            // ForEach is the Enterprise Library extension for IEnumerable. Each tube is
            // deep-cloned, while the Target key is shared with the original.
            this.Tubes.ForEach(x => clonedTubes.Add(x.DeepClone()));
            return new TargetTubesPair(this.Key, clonedTubes);
        }

        /// <summary>
        /// No separate persistence data is stripped here; this is the same as DeepClone.
        /// </summary>
        public override CompensatedTubesPair<Target> DeepCloneWithoutPersistenceInformation()
        {
            return this.DeepClone();
        }
    }
}
