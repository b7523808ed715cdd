/*
 * Binds a Channel key to its tubes and supplies the two cloning members that the abstract base
 * requires.
 */
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    /// <summary>
    /// CTubesPairModel
    /// </summary>
    [System.Serializable]
    public class ChannelTubesPair : CompensatedTubesPair<Channel>
    {
        #region Construction & Destruction
        public ChannelTubesPair(Channel key)
            : base(key)
        {
        }

        public ChannelTubesPair(Channel key, IEnumerable<CompensatedTube> tubes)
            : base(key, tubes)
        {
        }
        #endregion
        /// <summary>
        /// Builds a new pair with the same Key and a list of copies made by each tube's own
        /// DeepClone, so the clone holds new tube objects.
        /// </summary>
        public override CompensatedTubesPair<Channel> DeepClone()
        {
            var clonedTubes = new List<CompensatedTube>();
            Tubes.ForEach(x => clonedTubes.Add(x.DeepClone()));
            return new ChannelTubesPair(Key, clonedTubes);
        }

        /// <summary>
        /// Returns exactly what DeepClone returns, so both clone kinds give the same result here.
        /// </summary>
        public override CompensatedTubesPair<Channel> DeepCloneWithoutPersistenceInformation()
        {
            return DeepClone();
        }
    }
}
