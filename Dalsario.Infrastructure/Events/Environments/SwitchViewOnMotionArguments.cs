namespace Dalsario.Infrastructure.Events.Environments
{
    using Dalsario.Infrastructure.DataTypes;

    /// <summary>
    /// Payload of the <see cref="SwitchViewOnMotionEvent"/>: the orientation and direction of the swipe.
    /// </summary>
    public class SwitchViewOnMotionArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwitchViewOnMotionArguments"/> class.
        /// </summary>
        /// <param name="swipeOrientation">The orientation of the swipe.</param>
        /// <param name="swipeDirection">The direction of the swipe.</param>
        public SwitchViewOnMotionArguments(MotionSwipeOrientation swipeOrientation, MotionSwipeDirection swipeDirection)
        {
            this.SwipeOrientation = swipeOrientation;
            this.SwipeDirection = swipeDirection;
        }

        /// <summary>
        /// Gets the orientation of the swipe.
        /// </summary>
        public MotionSwipeOrientation SwipeOrientation { get; private set; }

        /// <summary>
        /// Gets the direction of the swipe.
        /// </summary>
        public MotionSwipeDirection SwipeDirection { get; private set; }
    }
}
