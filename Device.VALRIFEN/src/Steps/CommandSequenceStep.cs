using Device.VALRIFEN.Commands;

namespace Device.VALRIFEN.Steps
{
    /// <summary>
    /// A step that only sends the given commands in their order, e.g. to prepare the cycler for a run
    /// or to stop it after one.
    /// </summary>
    public class CommandSequenceStep : Step
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandSequenceStep"/> class.
        /// </summary>
        /// <param name="commands">The commands, in the order they are sent.</param>
        public CommandSequenceStep(params CommandBase[] commands)
        {
            this.Generated = true;
            this.CommandsQueue.AddRange(commands);
        }

        /// <summary>
        /// Nothing to finalize.
        /// </summary>
        protected override void FinalizeStep()
        {
        }
    }
}
