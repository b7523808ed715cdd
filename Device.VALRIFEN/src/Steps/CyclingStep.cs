/*
 * Holds the cycles of a cycling phase in a ProgressQueue. Like CycleStep one level down, it passes
 * the cancellation token source and skip requests on to each cycle, which in turn passes them to
 * its temperature steps.
 */
using System.Threading;
using Device.VALRIFEN.Utility;
using Microsoft.Practices.ObjectBuilder2;

namespace Device.VALRIFEN.Steps
{
    public class CyclingStep : Step
    {
        private CancellationTokenSource _runExecutionCancellationTokenSource;

        public CyclingStep()
        {
            CycleSteps = new ProgressQueue<CycleStep>();
        }

        public override CancellationTokenSource RunExecutionCancellationTokenSource
        {
            get { return _runExecutionCancellationTokenSource; }
            set
            {
                _runExecutionCancellationTokenSource = value;
                // Only the cycles queued at the time of assignment receive the source.
                CycleSteps?.ForEach(step => { step.RunExecutionCancellationTokenSource = value; });
            }
        }

        public ProgressQueue<CycleStep> CycleSteps { get; set; }

        public override void Skip()
        {
            base.Skip();
            CycleSteps.ForEach(
                    step =>
                    {
                        // Completed cycles are left as they are; each remaining cycle also skips
                        // its own unfinished temperature steps.
                        if (!step.IsCompleted)
                            step.Skip();
                    });
        }

        protected override void FinalizeStep()
        {
        }
    }
}
