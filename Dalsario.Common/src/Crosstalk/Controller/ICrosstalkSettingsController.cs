/*
 * Declares the controller behind crosstalk settings, which exposes a CrosstalkSettings object and
 * an id. It manages the origin/affected channel pairs to compensate and reports channels that are
 * acquired more than once. It hands out reference and NTC tube pairs and toggles tube selection
 * within a given pair. It also holds the reference mode, the compensation limit and the loaded
 * compensation factors, with getters for the available channels and tubes.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.Common.Crosstalk.Controller
{
    public interface ICrosstalkSettingsController
    {
        int Id { get; }
        CrosstalkSettings CrosstalkSettings { get; }

        bool CrosstalkToCompensateExists(Channel origin, Channel affected);
        void AddCrosstalkToCompensate(Channel origin, Channel affected);
        void RemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair);
        bool IsAcquiredMoreThanOnce(Channel channel);
        IList<CrosstalkTubesPair> GetReferenceTubesPairs();
        IList<CrosstalkTubesPair> GetNTCTubesPairs();
        void SetTubeSelection(CrosstalkTubesPair activeCrosstalkTubesPair, Tube tube, bool state);
        void SetCrosstalkReference(CrosstalkReference crosstalkReference);
        void SetCompensationLimit(CompensationLimit compensationLimit);
        void SetCompensationFactors(CoefficientFactors coefficientFactors);
        void UnloadCompensationFactors();
        CrosstalkReference GetCrosstalkReference();
        CompensationLimit GetCompensationLimit();
        bool HasLoadedCompensationFactor();
        IList<Channel> GetChannels();
        IList<Tube> GetTubes();
    }
}
