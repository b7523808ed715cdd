/*
 * Pairs one tube with its normalized fluorescence curve, which is the unit passed to the per-tube
 * threshold calculation. The class does no validation, so either property stays null until it is
 * assigned.
 */
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel
{
    public class TargetTubeResult
    {
        private FluorescenceCurve _normalizedFluorescenceCurve;

        private Tube _tube;

        public FluorescenceCurve NormalizedFluorescenceCurve
        {
            get
            {
                return _normalizedFluorescenceCurve;
            }
            set
            {
                _normalizedFluorescenceCurve = value;
            }
        }

        public Tube Tube
        {
            get
            {
                return _tube;
            }
            set
            {
                _tube = value;
            }
        }
    }
}
