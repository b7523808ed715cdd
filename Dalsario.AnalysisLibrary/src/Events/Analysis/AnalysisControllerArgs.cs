using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    /// <summary>
    /// Payload naming which analysis controller raised a change and which property triggered it.
    /// </summary>
    public partial class AnalysisControllerArgs
    {
        private readonly int _analysisControllerId;
        private readonly string _triggeredPropertyName;
        private readonly Target _target;

        public AnalysisControllerArgs(int analysisControllerId, string triggeredPropertyName, Target target)
        {
            _analysisControllerId = analysisControllerId;
            _triggeredPropertyName = triggeredPropertyName;
            _target = target;
        }

        /// <summary>
        /// For changes that concern no single target; Target is then null.
        /// </summary>
        public AnalysisControllerArgs(int analysisControllerId, string triggeredPropertyName)
            : this(analysisControllerId, triggeredPropertyName, null)
        {            
        }

        /// <summary>
        /// This can be useful in cases where you want to base the behavior of the subscriber
        /// on which AnalysisController triggered the event.
        /// </summary>
        public int AnalysisControllerId
        {
            get { return _analysisControllerId; }
        }

        /// <summary>
        /// Lets subscribers react only to the property they care about.
        /// </summary>
        public string TriggeredPropertyName { get { return _triggeredPropertyName; } }

        public Target Target
        {
            get { return _target; }
        }
    }
}
