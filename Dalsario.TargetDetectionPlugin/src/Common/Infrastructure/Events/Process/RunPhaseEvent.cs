using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process
{

    /// <summary>
    /// Indicates that a RunPhase is being deleted.
    /// </summary>
    public class RunPhaseDeleteEvent : EventAggregatorEventBase<RunPhaseDeleteEventArgument>
    {
    }


    /// <summary>
    /// Event argument for RunPhaseDeleteEvent. Contains the run phase being deleted
    /// </summary>
    public class RunPhaseDeleteEventArgument
    {
        /// <summary>
        /// Readonly, so the phase stays fixed once the event is built and every subscriber sees the
        /// same one.
        /// </summary>
        private readonly IRunPhaseViewModel _runPhase;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhaseDeleteEventArgument"/> class.
        /// </summary>
        /// <param name="runPhase">The run phase.</param>
        public RunPhaseDeleteEventArgument(IRunPhaseViewModel runPhase)
        {
            // No null check is made, so RunPhase returns exactly what the publisher passed, null
            // included.
            _runPhase = runPhase;
        }

        /// <summary>
        /// Gets the run phase.
        /// </summary>
        /// <value>
        /// The run phase.
        /// </value>
        public IRunPhaseViewModel RunPhase
        {
            get { return _runPhase; }
        }
    }
}
