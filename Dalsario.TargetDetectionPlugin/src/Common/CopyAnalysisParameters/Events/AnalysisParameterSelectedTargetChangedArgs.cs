/*
 * Read-only payload for the selected-target event. It holds the id of the analysis controller that
 * raised the event and the chosen target. The constructor does not check the target, so it may be
 * null. Subscribers compare the id with their own controller's UniqueId to ignore events from
 * other analyses.
 */
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Events
{
    public class AnalysisParameterSelectedTargetChangedArgs
    {
        private readonly int _analysisControllerId;
        private readonly Dalsario.ObjectModel.Experiment.Target _selectedTarget;

        public AnalysisParameterSelectedTargetChangedArgs(int analysisControllerId, Dalsario.ObjectModel.Experiment.Target selectedTarget)
        {
            _analysisControllerId = analysisControllerId;
            _selectedTarget = selectedTarget;
        }

        public int AnalysisControllerId
        {
            get
            {
                return _analysisControllerId;
            }
        }

        public Dalsario.ObjectModel.Experiment.Target SelectedTarget
        {
            get
            {
                return _selectedTarget;
            }
        }
    } 
}
