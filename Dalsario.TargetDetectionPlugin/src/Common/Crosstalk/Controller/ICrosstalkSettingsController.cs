/*
 * Controller for crosstalk settings. It manages pairs of origin and affected channels to
 * compensate, tube selection within reference and NTC tube pairs, the reference mode, the
 * compensation limit, and the loading and unloading of compensation factors. It also lists the
 * channels and tubes involved.
 */
using System.Collections.Generic;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller
{
    public interface ICrosstalkSettingsController
    {
        /// <summary>
        /// Checks whether the given ordered pair of origin and affected channels is already
        /// present, which lets a caller avoid adding the same pair twice.
        /// </summary>
        bool CrosstalkToCompensateExists(Channel origin, Channel affected);
        void AddCrosstalkToCompensate(Channel origin, Channel affected);
        /// <summary>
        /// Removal takes a CrosstalkPair object while addition takes two channels, so callers have
        /// to hold the pair instance in order to remove it.
        /// </summary>
        void RemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair);
        bool IsAcquiredMoreThanOnce(Channel channel);

        /// <summary>
        /// Sets or clears the selection of one tube within the given tube pair, according to state.
        /// </summary>
        void SetTubeSelection(CrosstalkTubesPair activeCrosstalkTubesPair, Tube tube, bool state);

        int Id { get; }

        CrosstalkSettings CrosstalkSettings { get; }
        IList<CrosstalkTubesPair> GetReferenceTubesPairs();
        IList<CrosstalkTubesPair> GetNTCTubesPairs();

        #region getters and setters
        void SetCrosstalkReference(CrosstalkReference crosstalkReference);
        void SetCompensationLimit(CompensationLimit compensationLimit);
        void SetCompensationFactors(CoefficientFactors coefficientFactors);
        /// <summary>
        /// Pairs with SetCompensationFactors and HasLoadedCompensationFactor, which reports whether
        /// factors are currently loaded.
        /// </summary>
        void UnloadCompensationFactors();

        CrosstalkReference GetCrosstalkReference();
        CompensationLimit GetCompensationLimit();
        bool HasLoadedCompensationFactor();

        IList<Channel> GetChannels();

        IList<Tube> GetTubes();
        #endregion
    }
}
