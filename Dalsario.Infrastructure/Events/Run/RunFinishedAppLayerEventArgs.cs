namespace Dalsario.Infrastructure.Events.Run
{
    using Dalsario.Infrastructure.DataTypes;

    /// <summary>
    /// Payload of the <see cref="RunFinishedEvent"/>: the run controller and how the run ended.
    /// </summary>
    public class RunFinishedAppLayerEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunFinishedAppLayerEventArgs"/> class.
        /// </summary>
        /// <param name="runControllerUniqueId">The unique id of the run controller.</param>
        /// <param name="runFinishedType">How the run ended.</param>
        public RunFinishedAppLayerEventArgs(int runControllerUniqueId, RunFinishedTypeAppLayer runFinishedType)
        {
            this.RunControllerUniqueId = runControllerUniqueId;
            this.RunFinishedType = runFinishedType;
        }

        /// <summary>
        /// Gets the unique id of the run controller.
        /// </summary>
        public int RunControllerUniqueId { get; private set; }

        /// <summary>
        /// Gets how the run ended.
        /// </summary>
        public RunFinishedTypeAppLayer RunFinishedType { get; private set; }
    }
}
