/*
 * Defines an event published through the event aggregator when the target selected for analysis
 * parameters changes, with a payload class that pairs that target with the integer id of an
 * analysis controller. The payload is set once in its constructor and exposed through read-only
 * properties.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Events
{
    #region Using

    #endregion

    public class AnalysisParameterSelectedTargetChanged : EventAggregatorEventBase<AnalysisParameterSelectedTargetChangedArgs>
    {
        #region Constructors

        #endregion

        #region Methods

        #endregion
    }

    #region Events

    /// <summary>
    /// Carries the controller id alongside the target, so a handler can match it against its own
    /// controller and ignore selections made for others.
    /// </summary>
    public class AnalysisParameterSelectedTargetChangedArgs
    {
        #region Private Fields

        private readonly int _analysisControllerId;
        private readonly Dalsario.ObjectModel.Experiment.Target _selectedTarget;

        #endregion

        #region Constructors

        public AnalysisParameterSelectedTargetChangedArgs(int analysisControllerId, Dalsario.ObjectModel.Experiment.Target selectedTarget)
        {
            this._analysisControllerId = analysisControllerId;
            this._selectedTarget = selectedTarget;
        }

        #endregion

        #region Properties

        public int AnalysisControllerId
        {
            get
            {
                return this._analysisControllerId;
            }
        }

        public Dalsario.ObjectModel.Experiment.Target SelectedTarget
        {
            get
            {
                return this._selectedTarget;
            }
        }

        #endregion
    }

    #endregion
}
