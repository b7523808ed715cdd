/*
 * Groups one target with the list of its per-tube results. The auto-threshold code checks this
 * list for emptiness and then iterates over it. The class does no validation, and both properties
 * stay null until they are set.
 */
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel
{
    public class TargetResult
    {
        private Target _target;

        private IList<TargetTubeResult> _tubeResults;

        public Target Target
        {
            get
            {
                return _target;
            }
            set
            {
                _target = value;
            }
        }

        public IList<TargetTubeResult> TubeResults
        {
            get
            {
                return _tubeResults;
            }
            set
            {
                _tubeResults = value;
            }
        }
    }
}
