/*
 * Holds a melt's temperature steps, temperature delta and melt type. It adds no commands of its
 * own and does nothing on finalize.
 */
using System.Threading;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.VALRIFEN.Utility;
using Microsoft.Practices.ObjectBuilder2;

namespace Device.VALRIFEN.Steps
{
    public class MeltStep : Step
    {
        private CancellationTokenSource _runExecutionCancellationToken;

        public MeltStep()
        {
            TemperatureSteps = new ProgressQueue<TemperatureStep>();
        }

        public override CancellationTokenSource RunExecutionCancellationTokenSource
        {
            get { return _runExecutionCancellationToken; }
            set
            {
                _runExecutionCancellationToken = value;
                // Only the temperature steps already in the queue receive the token source; steps
                // added after this assignment do not get it.
                TemperatureSteps?.ForEach(step => step.RunExecutionCancellationTokenSource = value);
            }
        }

        public ProgressQueue<TemperatureStep> TemperatureSteps { get; set; }
        public double MeltTemperatureDelta { get; set; }

        public MeltType MeltType { get; set; }

        protected override void FinalizeStep()
        {
        }
    }
}
