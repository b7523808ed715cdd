using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The SelectedTargetChangedEventArgument class.
    /// </summary>
    public class SelectedTargetChangedEventArgument
    {
        #region Fields

        /// <summary>
        /// The target is fixed at construction and has no setter, so the subscribers all see the
        /// same target.
        /// </summary>
        private readonly Target target;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedTargetChangedEventArgument" /> class.
        /// </summary>
        /// <param name="target">The target.</param>
        public SelectedTargetChangedEventArgument(Target target)
        {
            // A null target is stored as is; nothing here rejects it.
            this.target = target;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the target.
        /// </summary>
        /// <value>The target.</value>
        public Target Target
        {
            get { return this.target; }
        }

        #endregion
    }
}
