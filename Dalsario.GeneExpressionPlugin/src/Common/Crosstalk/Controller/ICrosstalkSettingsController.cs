using System.Collections.Generic;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller
{
    /// <summary>
    /// Edits the crosstalk settings of an analysis.
    /// </summary>
    public interface ICrosstalkSettingsController
    {
        /// <summary>
        /// Selects or deselects <paramref name="tube"/> in <paramref name="activeCrosstalkTubesPair"/>.
        /// </summary>
        void SetTubeSelection(CrosstalkTubesPair activeCrosstalkTubesPair, Tube tube, bool state);

        /// <summary>
        /// The order of the arguments matters, so origin to affected is not the same pair as
        /// affected to origin.
        /// </summary>
        bool CrosstalkToCompensateExists(Channel origin, Channel affected);
        void AddCrosstalkToCompensate(Channel origin, Channel affected);
        void RemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair);
        /// <summary>
        /// True when the channel is acquired in more than one step.
        /// </summary>
        bool IsAcquiredMoreThanOnce(Channel channel);

        int Id { get; }

        CrosstalkSettings CrosstalkSettings { get; }
        /// <summary>
        /// Reference tube pairs and NTC tube pairs are returned as separate lists.
        /// </summary>
        IList<CrosstalkTubesPair> GetReferenceTubesPairs();
        IList<CrosstalkTubesPair> GetNTCTubesPairs();

        void SetCrosstalkReference(CrosstalkReference crosstalkReference);
        void SetCompensationLimit(CompensationLimit compensationLimit);
        void SetCompensationFactors(CoefficientFactors coefficientFactors);
        /// <summary>
        /// Removes the loaded factors. After this, HasLoadedCompensationFactor returns false.
        /// </summary>
        void UnloadCompensationFactors();

        CrosstalkReference GetCrosstalkReference();
        CompensationLimit GetCompensationLimit();
        bool HasLoadedCompensationFactor();

        IList<Channel> GetChannels();

        IList<Tube> GetTubes();
    }
}
