/*
 * Groups the temperature steps of one cycle under a single step. It passes this step's
 * cancellation token source and skip requests on to each child step it holds.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Device.VALRIFEN.Steps
{
    public class CycleStep : Step
    {
        private CancellationTokenSource _runExecutionCancellationTokenSource;
        private List<TemperatureStep> _temperatureSteps;

        public CycleStep()
        {
            TemperatureSteps = new List<TemperatureStep>();
        }

        public override CancellationTokenSource RunExecutionCancellationTokenSource
        {
            get { return _runExecutionCancellationTokenSource; }
            set
            {
                _runExecutionCancellationTokenSource = value;
                // The null-conditional guard allows TemperatureSteps to be null. Only the steps in
                // the list at the time of assignment receive the source, so steps added later keep
                // their own.
                TemperatureSteps?.ForEach(step => { step.RunExecutionCancellationTokenSource = value; });
            }
        }

        [SuppressMessage(
                "Microsoft.Usage",
                "CA2227:CollectionPropertiesShouldBeReadOnly",
                Justification = "MR: This behaviour has been verified and will not be changed.")]
        public List<TemperatureStep> TemperatureSteps
        {
            get { return _temperatureSteps; }
            set { _temperatureSteps = value; }
        }

        public override void Skip()
        {
            base.Skip();
            TemperatureSteps.ForEach(
                    step =>
                    {
                        // Completed steps keep their completed state; only unfinished ones are
                        // skipped.
                        if (!step.IsCompleted)
                            step.Skip();
                    });
        }

        /// <summary>
        /// Left empty: a cycle has no finishing work of its own beyond its child steps.
        /// </summary>
        protected override void FinalizeStep()
        {
        }
    }
}
